/*
 * Bundles the policy groups for a computer into one object that XmlSerializer reads and writes
 * under the root element EAMSetings. Each group is a property whose getter creates a default
 * instance when its field is null, so a getter never returns null, and assigning null only resets
 * that group to a fresh default on the next read. The constructor creates ten of the twelve groups
 * eagerly; the password and reseller groups come into being only on first read. Attributes supply
 * each group's XML element name and its heading and description for the editor.
 */
using System;
using System.ComponentModel;
using BranoMex.Common.Utility;
using BranoMex.Entities.Communication.ComputerSettings.BBSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Localization;

using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    /// <summary>
    /// The root element name EAMSetings must match exactly what stored documents use; changing its
    /// spelling stops them from loading.
    /// </summary>
    [Serializable]
    [XmlRoot("EAMSetings")]
    public class SettingsDataEntry
    {
        private GeneralSettings _generalSettings;
        private PrivacySettings _privacySettings;
        private FileGuardSettings _fileGuardSettings;
        /// <summary>
        /// Qualified with BBSettings because the Localization namespace imported above also has a
        /// BehaviorBlockerSettings type, and the plain name would be ambiguous.
        /// </summary>
        private BBSettings.BehaviorBlockerSettings _behaviorBlocker;
        private SurfProtectionSettings _surfProtection;
        private AutomaticUpdatesSettings _automaticUpdates;
        private UpdateSettingsExternal _updateSettings;
        private Notifications _notifications;
        private PasswordSettings _passwordSettings;
        private ScheduledScansSettings _scheduledScans;
        private EmailNotificationInternal _emailNotification;
        private ResellerSettingsExternal _resellerSettings;

        /// <summary>
        /// Only this group uses fixed English DisplayName and Description attributes; the others
        /// look up localized text from PoliciesSettings.
        /// </summary>
        [XmlElement("General")]
        [DisplayName("GENERAL")]
        [Description("General Settings")]
        public GeneralSettings General
        {
            get
            {
                // The first read after the field is null stores a new default group and returns
                // it, and later reads return that same instance.
                return _generalSettings ?? (_generalSettings = new GeneralSettings());
            }
            set { _generalSettings = value; }
        }

        [XmlElement("Privacy")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "PrivacyHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "PrivacyDescription")]
        public PrivacySettings Privacy
        {
            get
            {
                return _privacySettings ?? (_privacySettings = new PrivacySettings());
            }
            set { _privacySettings = value; }
        }

        [XmlElement("SurfProtection")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "SurfProtectionHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "SurfProtectionDescription")]
        public SurfProtectionSettings SurfProtection
        {
            get
            {
                return _surfProtection ?? (_surfProtection = new SurfProtectionSettings());
            }
            set { _surfProtection = value; }
        }


        [XmlElement("FileGuard")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "FileGuardHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "FileGuardDescription")]
        public FileGuardSettings FileGuard
        {
            get
            {
                return _fileGuardSettings ?? (_fileGuardSettings = new FileGuardSettings());
            }
            set { _fileGuardSettings = value; }
        }

        /// <summary>
        /// Holds the internal email notification type under the element Enotification, not the
        /// EmailNotificationExternal group from this namespace.
        /// </summary>
        [XmlElement("Enotification")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "EnotificationHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "EnotificationDescription")]
        public EmailNotificationInternal Enotification
        {
            get
            {
                return _emailNotification ?? (_emailNotification = new EmailNotificationInternal());
            }
            set { _emailNotification = value; }
        }

        [XmlElement("BehaviorBlocker")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "BehaviorBlockerHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "BehaviorBlockerDescription")]
        public BBSettings.BehaviorBlockerSettings BehaviorBlocker
        {
            get
            {
                return _behaviorBlocker ?? (_behaviorBlocker = new BBSettings.BehaviorBlockerSettings());
            }
            set { _behaviorBlocker = value; }
        }

        [XmlElement("ScheduledScans")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "ScheduledScanHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "ScheduledScanDescription")]
        public ScheduledScansSettings ScheduledScans
        {
            get { return _scheduledScans ?? (_scheduledScans = new ScheduledScansSettings()); }
            set { _scheduledScans = value; }
        }

        [XmlElement("NotificationSettings")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "NotificationHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "NotificationDescription")]
        public Notifications NotificationSettings
        {
            get
            {
               return _notifications ?? (_notifications = new Notifications());
            }

            set { _notifications = value; }
        }

        [XmlElement("PasswordSettings")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "PasswordHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "PasswordDescription")]
        public PasswordSettings PasswordSettings
        {
            get { return _passwordSettings ?? (_passwordSettings = new PasswordSettings());}
            set{ _passwordSettings = value;}
        }

        [XmlElement("AutomaticUpdates")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "AutomaticUpdatesHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "AutomaticUpdatesDescription")]
        public AutomaticUpdatesSettings AutomaticUpdates
        {
            get
            {
                return _automaticUpdates ?? (_automaticUpdates = new AutomaticUpdatesSettings());
            }
            set { _automaticUpdates = value; }
        }

        /// <summary>
        /// The element name UpdateSet differs from the group's type name; stored XML is matched by
        /// this element name.
        /// </summary>
        [XmlElement("UpdateSet")]
        [DisplayNameLocalized(typeof(PoliciesSettings), "UpdateSettingsHeader")]
        [DescriptionLocalized(typeof(PoliciesSettings), "UpdateSettingsHeaderDescription")]
        public UpdateSettingsExternal UpdateSet
        {
            get { return _updateSettings ?? (_updateSettings = new UpdateSettingsExternal()); }
            set { _updateSettings = value; }
        }

        /// <summary>
        /// Has no XmlElement attribute, so XmlSerializer uses the property name ResellerSettings as
        /// its element name.
        /// </summary>
        [DisplayNameLocalized(typeof (PoliciesSettings), "CustomCareHeader")]
        [DescriptionLocalized(typeof (PoliciesSettings), "CustomCareHeaderDescription")]
        public ResellerSettingsExternal ResellerSettings
        {
            get { return _resellerSettings ?? (_resellerSettings = new ResellerSettingsExternal()); }
            set { _resellerSettings = value; }
        }
        /// <summary>
        /// On deserialization XmlSerializer calls this constructor first, so groups missing from
        /// the XML keep these defaults, while groups present replace them through the setters.
        /// </summary>
        public SettingsDataEntry()
        {
            _generalSettings = new GeneralSettings();
            _privacySettings = new PrivacySettings();
            _fileGuardSettings = new FileGuardSettings();
            _behaviorBlocker = new BBSettings.BehaviorBlockerSettings();
            _surfProtection = new SurfProtectionSettings();
            _automaticUpdates = new AutomaticUpdatesSettings();
            _updateSettings = new UpdateSettingsExternal();
            _notifications = new Notifications();
            _scheduledScans = new ScheduledScansSettings();
            // PasswordSettings and ResellerSettings are not created here; their getters create
            // them on first read, which also happens when the object is serialized.
            _emailNotification = new EmailNotificationInternal();
        }

    }
}
