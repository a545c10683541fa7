/*
 * Names the tabs of the settings view as LocalString fields sectioned under SettingsControl.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	public static class SettingsControl
	{
		/// <summary>
		/// The key says GeneralTab, but the default caption is "Options".
		/// </summary>
		public static readonly LocalString GeneralTab = new LocalString()
		{
			Key = "GeneralTab",
			DefaultValue = "Options",
			Section = typeof(SettingsControl).Name,
		};

		public static readonly LocalString DeployTab = new LocalString()
		{
			Key = "DeployTab",
			DefaultValue = "Deployment",
			Section = typeof(SettingsControl).Name,
		};

		public static readonly LocalString NotificationsTab = new LocalString()
		{
			Key = "NotificationsTab",
			DefaultValue = "Notifications",
			Section = typeof(SettingsControl).Name,
		};

		public static readonly LocalString LicensesTab = new LocalString()
		{
			Key = "LicensesTab",
			DefaultValue = "Licenses",
			Section = typeof(SettingsControl).Name,
		};

		/// <summary>
		/// This "Logs" caption is a separate entry from LogsControl.Logs, because its Section is
		/// "SettingsControl".
		/// </summary>
		public static readonly LocalString LogsTab = new LocalString()
		{
			Key = "LogsTab",
			DefaultValue = "Logs",
			Section = typeof(SettingsControl).Name,
		};

		public static readonly LocalString ManageJobsTab = new LocalString()
		{
			Key = "ManageJobsTab",
			DefaultValue = "Manage jobs",
			Section = typeof(SettingsControl).Name,
		};

		public static readonly LocalString SupportTab = new LocalString()
		{
			Key = "SupportTab",
			DefaultValue = "Support",
			Section = typeof(SettingsControl).Name,
		};
	}
}
