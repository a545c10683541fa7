/*
 * Holds one complete settings document, read from and written to XML, with one property per
 * settings section such as general, privacy, file guard, scanning, exclusions and updates. Each
 * section getter creates a default instance when its backing field is null. Callers and the
 * serializer can therefore read any section without null checks, and assigning null resets that
 * section to defaults on the next read. SetManagedObjectTrue gathers the items of four list-valued
 * parts of the sections and marks each one as managed.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.BBSettings;
using BranoMex.Entities.Localization;
using RuleTemplateSettings = BranoMex.Entities.Communication.ComputerSettings.RuleTemplateSettings;
using GeneralSettings = BranoMex.Entities.Communication.ComputerSettings.GeneralSettings;
using PrivacySettings = BranoMex.Entities.Communication.ComputerSettings.PrivacySettings;
using SurfProtectionSettings = BranoMex.Entities.Communication.ComputerSettings.SurfProtectionSettings;
using Notifications = BranoMex.Entities.Communication.ComputerSettings.Notifications;
using PasswordSettings = BranoMex.Entities.Communication.ComputerSettings.PasswordSettings;
using ScannerSettings = BranoMex.Entities.Communication.ComputerSettings.ScannerSettings;
using BehaviorBlockerSettings = BranoMex.Entities.Communication.ComputerSettings.BBSettings.BehaviorBlockerSettings;

namespace BranoMex.Entities
{
	/// <summary>
	/// The root element name is used exactly as written, and XmlSerializer rejects XML whose root
	/// element does not match this spelling.
	/// </summary>
	[XmlRoot("EAMSetings")]
	[Serializable]
	public class SettingsDataEntryInternal
	{
		#region Fields
		/// <summary>
		/// The constructor fills most of these backing fields. The getters create the remaining
		/// ones, and any that were set to null, on first read.
		/// </summary>
		private GeneralSettings _generalSettings;
		private PrivacySettings _privacySettings;
		private FileGuardSettings2 _fileGuardSettings;
		private BehaviorBlockerSettings _behaviorBlocker;
		private SurfProtectionSettings _surfProtection;
		private UpdateSettingsInternal _updateSettings;		
		private Notifications _notifications;
		private ExclusionSettings _exclusionSettings;
		private PasswordSettings _passwordSettings;
		private ScannerSettings _scannerSettings;
		private ScheduledScansSettings _scheduledScans;
		private EmailNotificationInternal _emailNotification;
		private ResellerSettingsInternal _resellerSettings;
		private RuleTemplateSettings _ruleTemplateSettings;
		#endregion
		#region Properties
		/// <summary>
		/// Every section property follows one pattern. XmlElement fixes the element name, the two
		/// localized attributes give a resource type plus header and description keys, and the
		/// getter lazily creates a default, so it never returns null.
		/// </summary>
		[XmlElement("General")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "GeneralHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "GeneralDescription")]
		public GeneralSettings General { get { return _generalSettings ?? (_generalSettings = new GeneralSettings()); } set { _generalSettings = value; } }
		[XmlElement("Privacy")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "PrivacyHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "PrivacyDescription")]
		public PrivacySettings Privacy { get { return _privacySettings ?? (_privacySettings = new PrivacySettings()); } set { _privacySettings = value; } }
		[XmlElement("SurfProtection")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "SurfProtectionHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "SurfProtectionDescription")]
		public SurfProtectionSettings SurfProtection { get { return _surfProtection ?? (_surfProtection = new SurfProtectionSettings()); } set { _surfProtection = value; } }
		[XmlElement("FileGuard")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "FileGuardHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "FileGuardDescription")]
		public FileGuardSettings2 FileGuard { get { return _fileGuardSettings ?? (_fileGuardSettings = new FileGuardSettings2()); } set { _fileGuardSettings = value; } }
		[XmlElement("Enotification")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "EnotificationHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "EnotificationDescription")]
		public EmailNotificationInternal Enotification { get { return _emailNotification ?? (_emailNotification = new EmailNotificationInternal()); } set { _emailNotification = value; } }
		[XmlElement("BehaviorBlocker")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "BehaviorBlockerHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "BehaviorBlockerDescription")]
		public BehaviorBlockerSettings BehaviorBlocker { get { return _behaviorBlocker ?? (_behaviorBlocker = new BehaviorBlockerSettings()); } set { _behaviorBlocker = value; } }
		[XmlElement("ScannerSettings")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "ScannerSettingsHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "ScannerSettingsDescription")]
		public ScannerSettings ScannerSettings { get { return _scannerSettings ?? (_scannerSettings = new ScannerSettings()); } set { _scannerSettings = value; } }
		[XmlElement("ScheduledScans")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "ScheduledScanHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "ScheduledScanDescription")]
		public ScheduledScansSettings ScheduledScans { get { return _scheduledScans ?? (_scheduledScans = new ScheduledScansSettings()); } set { _scheduledScans = value; } }
		[XmlElement("NotificationSettings")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "NotificationHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "NotificationDescription")]
		
		public Notifications NotificationSettings { get { return _notifications ?? (_notifications = new Notifications()); } set { _notifications = value; } }

		[XmlElement("ExclusionSettings")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "ExclusionsHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "ExclusionsDescription")]
		public ExclusionSettings ExclusionSettings { get { return _exclusionSettings ?? (_exclusionSettings = new ExclusionSettings()); } set { _exclusionSettings = value; } }

		
		[XmlElement("PasswordSettings")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "PasswordHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "PasswordDescription")]
		public PasswordSettings PasswordSettings { get { return _passwordSettings ?? (_passwordSettings = new PasswordSettings()); } set { _passwordSettings = value; } }

		[XmlElement("UpdateSet")]
		[DisplayNameLocalized(typeof(PoliciesSettings), "UpdateSettingsHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "UpdateSettingsHeaderDescription")]
		public UpdateSettingsInternal UpdateSet { get { return _updateSettings ?? (_updateSettings = new UpdateSettingsInternal()); } set { _updateSettings = value; } }

		/// <summary>
		/// With no XmlElement attribute, XmlSerializer writes and reads this section under its
		/// property name, ResellerSettings.
		/// </summary>
		[DisplayNameLocalized(typeof(PoliciesSettings), "CustomCareHeader")]
		[DescriptionLocalized(typeof(PoliciesSettings), "CustomCareHeaderDescription")]
		public ResellerSettingsInternal ResellerSettings { get { return _resellerSettings ?? (_resellerSettings = new ResellerSettingsInternal()); } set { _resellerSettings = value; } }

		/// <summary>
		/// The localization type is written out in full because, in this file, the alias
		/// RuleTemplateSettings names the settings type and not the resource type.
		/// </summary>
		[DisplayNameLocalized(typeof(BranoMex.Entities.Localization.RuleTemplateSettings), "RuleTemplateHeader")]
		[DescriptionLocalized(typeof(BranoMex.Entities.Localization.RuleTemplateSettings), "RuleTemplateDescription")]
		public RuleTemplateSettings RuleTemplateSettings { get { return _ruleTemplateSettings ?? (_ruleTemplateSettings = new RuleTemplateSettings()); } set { _ruleTemplateSettings = value; } }
		#endregion

		/// <summary>
		/// Pre-creating the sections means a new instance already has defaults for any section
		/// missing from the XML. This includes the instance XmlSerializer builds with this
		/// constructor before filling in elements.
		/// </summary>
		public SettingsDataEntryInternal()
		{
			_generalSettings = new GeneralSettings();
			_privacySettings = new PrivacySettings();
			_fileGuardSettings = new FileGuardSettings2();
			_behaviorBlocker = new BehaviorBlockerSettings();
			_surfProtection = new SurfProtectionSettings();
			_updateSettings = new UpdateSettingsInternal();
			_notifications = new Notifications();
			_exclusionSettings = new ExclusionSettings();
			_scannerSettings = new ScannerSettings();
			_scheduledScans = new ScheduledScansSettings();
			_emailNotification = new EmailNotificationInternal();
			_ruleTemplateSettings = new RuleTemplateSettings();
		}

		/// <summary>
		/// Collects the scheduled scans, the surf-protection host entries and both exclusion lists
		/// into one IManaged list, then sets IsManaged on every item. A list that is null, for
		/// example after an xsi:nil fixup, is skipped instead of throwing.
		/// </summary>
		public void SetManagedObjectTrue()
		{
			var managedElements = new List<IManaged>();

			if (ScheduledScans?.ScheduledScans != null)
				managedElements.AddRange(ScheduledScans.ScheduledScans);

			if (SurfProtection?.HostEntries != null)
				managedElements.AddRange(SurfProtection.HostEntries);

			if (ExclusionSettings?.ExcludeMonitoringList != null)
				managedElements.AddRange(ExclusionSettings.ExcludeMonitoringList);

			if (ExclusionSettings?.ExcludeScanningList != null)
				managedElements.AddRange(ExclusionSettings.ExcludeScanningList);

			foreach (var managed in managedElements)
			{
				managed.IsManaged = true;
			}
		}
	}
}
