/*
 * Holds the file guard policy group: activation, protection, alert and PUP codes, an extension
 * filter and a list of white entries. Each setter stores its value and sets the inherited
 * IsChanged flag, and ComputerSettingsConverter handles conversion for the editor.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class FileGuardSettings : BaseGroupSettings
    {
        private bool? _fileGuardActive;

        /// <summary>
        /// These three codes are stored as raw nullable ints with no range check.
        /// </summary>
        private int? _scanProtectionType;
        private int? _alertActionsType;
        private int? _pup;
        private bool? _onlyScanSpecificExt;

        /// <summary>
        /// Extensions separated by comma
        /// </summary>
        private string _scanSpecificExt;
        private List<WhiteEntry> _whiteEntries;

        public bool? FileGuardActive
        {
            get { return _fileGuardActive; }
            set
            {
                _fileGuardActive = value;
                IsChanged = true;
            }
        }

        public int? ScanProtectionType
        {
            get { return _scanProtectionType; }
            set
            {
                _scanProtectionType = value;
                IsChanged = true;
            }
        }

        public int? AlertActionsType
        {
            get { return _alertActionsType; }
            set
            {
                _alertActionsType = value;
                IsChanged = true;
            }
        }

        public int? Pup
        {
            get { return _pup; }
            set
            {
                _pup = value;
                IsChanged = true;
            }
        }

        public bool? OnlyScanFilesSpecificExt
        {
            get { return _onlyScanSpecificExt; }
            set
            {
                _onlyScanSpecificExt = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Kept as one comma separated string, such as exe,dll; this class neither splits nor
        /// checks it.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string ScanFilesSpecificExt
        {
            get { return _scanSpecificExt; }
            set
            {
                _scanSpecificExt = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// List of Trusted actions
        /// </summary>
        [XmlArray(ElementName = "WhiteList", IsNullable = true)]
        public List<WhiteEntry> WhiteList
        {
            get { return _whiteEntries; }
            set
            {
                // Only assigning a new list raises IsChanged; adding or removing entries on the
                // list the getter returns leaves the flag as it was. The field starts as null, and
                // a null list is written as a nil WhiteList element.
                _whiteEntries = value;
                IsChanged = true;
            }
        }
    }
}
