/*
 * Holds the reseller customization group: nullable switches named for disabling or hiding license,
 * purchase, news and management areas, plus replacement texts and URLs for purchase and news.
 * Every setter stores its value and sets the inherited IsChanged flag, and no setter checks its
 * value. ComputerSettingsConverter converts the group for the property editor.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using BranoMex.Entities.Localization;
using BranoMex.Common.Attributes;

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class ResellerSettingsExternal : BaseGroupSettings
    {
        /// <summary>
        /// Each field stays null until its property is set; the class has no constructor giving
        /// defaults.
        /// </summary>
        private bool? _disableLicenseExpiration;
        private bool? _hideReferralRewards;
        private bool? _hideLicenseKey;
        private bool? _disablePurchase;
        /// <summary>
        /// Free text and a URL stored as given; nothing here checks the URL's format or ties either
        /// value to DisablePurchase.
        /// </summary>
        private string _alternativePurchaseMessage;
        private string _alternativePurchaseUrl;
        private bool? _hideNewsArea;
        private string _alternativeNewsText;
        private string _alternativeNewsUrl;
        private bool? _hideEEKMaker;
        private bool? _hideCloudManagement;

        /// <summary>
        /// Null here and in the other bool? members leaves the switch unset, which is distinct from
        /// an explicit false.
        /// </summary>
        public bool? DisableLicenseExpiration
        {
            get { return _disableLicenseExpiration; }
            set
            {
                _disableLicenseExpiration = value;
                IsChanged = true;
            }
        }

        public bool? HideReferralRewards
        {
            get { return _hideReferralRewards; }
            set
            {
                _hideReferralRewards = value;
                IsChanged = true;
            }
        }

        public bool? HideLicenseKey
        {
            get { return _hideLicenseKey; }
            set
            {
                _hideLicenseKey = value;
                IsChanged = true;
            }
        }

        public bool? DisablePurchase
        {
            get { return _disablePurchase; }
            set
            {
                _disablePurchase = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string AlternativePurchaseMessage
        {
            get { return _alternativePurchaseMessage; }
            set
            {
                _alternativePurchaseMessage = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string AlternativePurchaseUrl
        {
            get { return _alternativePurchaseUrl; }
            set
            {
                _alternativePurchaseUrl = value;
                IsChanged = true;
            }
        }

        public bool? HideNewsArea
        {
            get { return _hideNewsArea; }
            set
            {
                _hideNewsArea = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// The XML element is named after the property, AlternativeNewsMessage, not after the
        /// _alternativeNewsText field, so renaming the field changes nothing in the serialized
        /// form.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string AlternativeNewsMessage
        {
            get { return _alternativeNewsText; }
            set
            {
                _alternativeNewsText = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string AlternativeNewsUrl
        {
            get { return _alternativeNewsUrl; }
            set
            {
                _alternativeNewsUrl = value;
                IsChanged = true;
            }
        }
        /// <summary>
        /// Marked IsNullable, like HideCloudManagement, so a null value is written as an element
        /// carrying xsi:nil rather than left out.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public bool? HideEEKMaker
        {
            get { return _hideEEKMaker; }
            set
            {
                _hideEEKMaker = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public bool? HideCloudManagement
        {
            get { return _hideCloudManagement; }
            set
            {
                _hideCloudManagement = value;
                IsChanged = true;
            }
        }
    }
}
