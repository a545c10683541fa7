using BranoMex.Entities.Localization;
using BehaviorBlockerSettings = BranoMex.Entities.Communication.ComputerSettings.BBSettings.BehaviorBlockerSettings;

namespace BranoMex.Entities.Communication.ComputerSettings.UI
{
	/// <summary>
	/// The settings as the console edits them. AutoMapperService maps it to and from
	/// SettingsDataEntryInternal: General, SurfProtection and UpdateSet go through resolvers (the
	/// privacy options live in General here), every other section is copied by name.
	/// </summary>
	public class SettingsDataEntryUI
	{
		/// <summary>
		/// A field stays null until its getter or setter runs. Assigning null makes the next read
		/// create a fresh, empty section.
		/// </summary>
		private AdvancedSettingsUI _generalSettings;
		private SurfProtectionSettingsUI _surfProtection;
		private FileGuardSettings2 _fileGuardSettings;
		private EmailNotificationInternal _emailNotification;
		private BehaviorBlockerSettings _behaviorBlocker;
		private ScannerSettings _scannerSettings;
		private ScheduledScansSettings _scheduledScans;
		private Notifications _notifications;
		private ExclusionSettings _exclusionSettings;
		private PasswordSettings _passwordSettings;
		private UpdateSettingsUI _updateSettings;
		private ResellerSettingsInternal _resellerSettings;
		private RuleTemplateSettings _ruleTemplateSettings;

		/// <summary>
		/// Like SettingsDataEntryInternal, every getter creates its section when it is null, so the
		/// reflection in SettingsExtensions always finds an object to walk into.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.AdvancedSettingsUI), "Header")]
		[DescriptionLocalized(typeof(Localization.AdvancedSettingsUI), "HeaderDescription")]
		public AdvancedSettingsUI General { get { return _generalSettings ?? (_generalSettings = new AdvancedSettingsUI()); } set { _generalSettings = value; } }

		/// <summary>
		/// This section has its own UI type, so a resolver maps it rather than a copy by name. The
		/// same holds for General and UpdateSet.
		/// </summary>
		[DisplayNameLocalized(typeof(PoliciesSettings), "SurfProtectionHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "SurfProtectionDescription")]
		public SurfProtectionSettingsUI SurfProtection { get { return _surfProtection ?? (_surfProtection = new SurfProtectionSettingsUI()); } set { _surfProtection = value; } }

		/// <summary>
		/// A section copied by name must keep the property name SettingsDataEntryInternal uses.
		/// Renaming one here stops it being copied.
		/// </summary>
		[DisplayNameLocalized(typeof(PoliciesSettings), "FileGuardHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "FileGuardDescription")]
		public FileGuardSettings2 FileGuard { get { return _fileGuardSettings ?? (_fileGuardSettings = new FileGuardSettings2()); } set { _fileGuardSettings = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "EnotificationHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "EnotificationDescription")]
		public EmailNotificationInternal Enotification { get { return _emailNotification ?? (_emailNotification = new EmailNotificationInternal()); } set { _emailNotification = value; } }

		/// <summary>
		/// The alias at the top of the file decides that this is the BBSettings type.
		/// </summary>
		[DisplayNameLocalized(typeof(PoliciesSettings), "BehaviorBlockerHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "BehaviorBlockerDescription")]
		public BehaviorBlockerSettings BehaviorBlocker { get { return _behaviorBlocker ?? (_behaviorBlocker = new BehaviorBlockerSettings()); } set { _behaviorBlocker = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "ScannerSettingsHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "ScannerSettingsDescription")]
		public ScannerSettings ScannerSettings { get { return _scannerSettings ?? (_scannerSettings = new ScannerSettings()); } set { _scannerSettings = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "ScheduledScanHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "ScheduledScanDescription")]
		public ScheduledScansSettings ScheduledScans { get { return _scheduledScans ?? (_scheduledScans = new ScheduledScansSettings()); } set { _scheduledScans = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "NotificationHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "NotificationDescription")]
		public Notifications NotificationSettings { get { return _notifications ?? (_notifications = new Notifications()); } set { _notifications = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "ExclusionsHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "ExclusionsDescription")]
		public ExclusionSettings ExclusionSettings { get { return _exclusionSettings ?? (_exclusionSettings = new ExclusionSettings()); } set { _exclusionSettings = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "PasswordHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "PasswordDescription")]
		public PasswordSettings PasswordSettings { get { return _passwordSettings ?? (_passwordSettings = new PasswordSettings()); } set { _passwordSettings = value; } }

		[DisplayNameLocalized(typeof(PoliciesSettings), "UpdateSettingsHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "UpdateSettingsHeaderDescription")]
		public UpdateSettingsUI UpdateSet { get { return _updateSettings ?? (_updateSettings = new UpdateSettingsUI()); } set { _updateSettings = value; } }

		/// <summary>
		/// The display texts use the CustomCare keys for the reseller section.
		/// </summary>
		[DisplayNameLocalized(typeof(PoliciesSettings), "CustomCareHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "CustomCareHeaderDescription")]
		public ResellerSettingsInternal ResellerSettings { get { return _resellerSettings ?? (_resellerSettings = new ResellerSettingsInternal()); } set { _resellerSettings = value; } }

		/// <summary>
		/// Localization. is written out because in this namespace the bare name
		/// RuleTemplateSettings means the section type. The same applies to AdvancedSettingsUI on
		/// General.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.RuleTemplateSettings), "RuleTemplateHeader")]
		[DescriptionLocalized(typeof(Localization.RuleTemplateSettings), "RuleTemplateDescription")]
		public RuleTemplateSettings RuleTemplateSettings { get { return _ruleTemplateSettings ?? (_ruleTemplateSettings = new RuleTemplateSettings()); } set { _ruleTemplateSettings = value; } }
	}
}
