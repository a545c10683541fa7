/*
 * Groups fifteen EAM settings sections into one message body, with one property per section. Each
 * property reads through a private backing field and creates a default section when that field is
 * null, so reading through a property never returns null. The constructor creates twelve of the
 * sections up front; PasswordSettings, DefaultPermissions and ResellerSettings are created on
 * their first read instead. XmlSerializer reads every public property while writing, so a
 * serialized instance contains all fifteen sections, even those never touched.
 */
using System;
using System.Xml.Serialization;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.BBSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;

namespace BranoMex.Messages.Structures
{
    /// <summary>
    /// XmlRoot sets the element name only when this class is the document root; as a
    /// CommunicationMessage body it is written inside MessageBody and identified by its type name.
    /// </summary>
    [Serializable]
    [XmlRoot("EAMSettings")]
    public class EAMSettingsInfo
    {

        /// <summary>
        /// Sections are created here up front, although the getters below would create them anyway;
        /// a section read from XML replaces its default object through the setter.
        /// </summary>
        public EAMSettingsInfo()
        {
            _generalSettings = new GeneralSettings();
            _privacySettings = new PrivacySettings();
            _fileGuardSettings = new FileGuardSettings();
            _behaviorBlocker = new BehaviorBlockerSettings();
            _surfProtection = new SurfProtectionSettings();
            _automaticUpdates = new AutomaticUpdatesSettings();
            _updateSettings = new UpdateSettingsExternal();
            _notifications = new Notifications();
            _scannerSettings = new ScannerSettings();
            _scheduledScans = new ScheduledScansSettings();
            _emailNotification = new EmailNotificationExternal();
            _ruleTemplateSettings = new RuleTemplateSettings();
        }

        /// <summary>
        /// Only the property getters and setters use these fields, so a null field just means a
        /// default section will be created on the next read.
        /// </summary>
        private GeneralSettings _generalSettings;
        private PrivacySettings _privacySettings;
        private FileGuardSettings _fileGuardSettings;
        private BehaviorBlockerSettings _behaviorBlocker;
        private SurfProtectionSettings _surfProtection;
        private AutomaticUpdatesSettings _automaticUpdates;
        private UpdateSettingsExternal _updateSettings;
        private Notifications _notifications;
        private PasswordSettings _passwordSettings;
        private ScannerSettings _scannerSettings;
        private ScheduledScansSettings _scheduledScans;
        private EmailNotificationExternal _emailNotification;
        private DefaultPermissionSettings _defaultPermissionSettings;
        private ResellerSettingsExternal _resellerSettings;
        private RuleTemplateSettings _ruleTemplateSettings;

        [XmlElement("General")]
        public GeneralSettings General
        {
            // Assigning null is allowed, but the next read replaces it with a new GeneralSettings,
            // so a section cannot stay null; the other properties work the same way.
            get { return _generalSettings ?? (_generalSettings = new GeneralSettings()); }
            set { _generalSettings = value; }
        }

        [XmlElement("Privacy")]
        public PrivacySettings Privacy
        {
            get { return _privacySettings ?? (_privacySettings = new PrivacySettings()); }
            set { _privacySettings = value; }
        }

        [XmlElement("FileGuard")]
        public FileGuardSettings FileGuard
        {
            get { return _fileGuardSettings ?? (_fileGuardSettings = new FileGuardSettings()); }
            set { _fileGuardSettings = value; }
        }

        [XmlElement("BehaviorBlocker")]
        public BehaviorBlockerSettings BehaviorBlocker
        {
            get { return _behaviorBlocker ?? (_behaviorBlocker = new BehaviorBlockerSettings()); }
            set { _behaviorBlocker = value; }
        }

        [XmlElement("SurfProtection")]
        public SurfProtectionSettings SurfProtection
        {
            get { return _surfProtection ?? (_surfProtection = new SurfProtectionSettings()); }
            set { _surfProtection = value; }
        }

        [XmlElement("AutomaticUpdates")]
        public AutomaticUpdatesSettings AutomaticUpdates
        {
            get { return _automaticUpdates ?? (_automaticUpdates = new AutomaticUpdatesSettings()); }
            set { _automaticUpdates = value; }
        }

        /// <summary>
        /// The element name UpdateSet differs from the backing field name; changing it changes the
        /// wire format, and XML that uses the old name would leave this section at its default.
        /// </summary>
        [XmlElement("UpdateSet")]
        public UpdateSettingsExternal UpdateSet
        {
            get { return _updateSettings ?? (_updateSettings = new UpdateSettingsExternal()); }
            set { _updateSettings = value; }
        }

        [XmlElement("NotificationSettings")]
        public Notifications NotificationSettings
        {
            get { return _notifications ?? (_notifications = new Notifications()); }
            set { _notifications = value; }
        }

        [XmlElement("PasswordSettings")]
        public PasswordSettings PasswordSettings
        {
            // The constructor gives this field no default; the first read creates it, and
            // serialization performs such a read.
            get { return _passwordSettings ?? (_passwordSettings = new PasswordSettings()); }
            set { _passwordSettings = value; }
        }

        [XmlElement("ScannerSettings")]
        public ScannerSettings ScannerSettings
        {
            get { return _scannerSettings ?? (_scannerSettings = new ScannerSettings()); }
            set { _scannerSettings = value; }
        }

        [XmlElement("ScheduledScans")]
        public ScheduledScansSettings ScheduledScans
        {
            get { return _scheduledScans ?? (_scheduledScans = new ScheduledScansSettings()); }
            set { _scheduledScans = value; }
        }

        /// <summary>
        /// Enotification is the element name for the e-mail notification section held in
        /// _emailNotification.
        /// </summary>
        [XmlElement("Enotification")]
        public EmailNotificationExternal Enotification
        {
            get { return _emailNotification ?? (_emailNotification = new EmailNotificationExternal()); }
            set { _emailNotification = value; }
        }

        /// <summary>
        /// This property has no XmlElement attribute, so XmlSerializer uses its name,
        /// ResellerSettings, as the element name; like PasswordSettings, it is created on first
        /// read.
        /// </summary>
        public ResellerSettingsExternal ResellerSettings
        {
            get { return _resellerSettings ?? (_resellerSettings = new ResellerSettingsExternal()); }
            set { _resellerSettings = value; }
        }

        [XmlElement("DefaultPermissions")]
        public DefaultPermissionSettings DefaultPermissions
        {
            // Also created lazily: reading DefaultPermissions on a new instance allocates a
            // DefaultPermissionSettings.
            get { return _defaultPermissionSettings ?? (_defaultPermissionSettings = new DefaultPermissionSettings()); }
            set { _defaultPermissionSettings = value; }
        }

        [XmlElement("RuleTemplateSettings")]
        public RuleTemplateSettings RuleTemplateSettings
        {
            get { return _ruleTemplateSettings ?? (_ruleTemplateSettings = new RuleTemplateSettings()); }
            set { _ruleTemplateSettings = value; }
        }
    }
}
