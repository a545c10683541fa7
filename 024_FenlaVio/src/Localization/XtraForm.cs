/*
 * Static LocalString entries for one localization section. Each entry's Section is the class name
 * "XtraForm", its Key names the entry, and its DefaultValue holds the text, which equals the key
 * for every entry except the sync tooltip.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	public static class XtraForm
	{
		public static readonly LocalString Clients = new LocalString
		{
			Key = "Clients",
			DefaultValue = "Clients",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Settings = new LocalString
		{
			Key = "Settings",
			DefaultValue = "Settings",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Policies = new LocalString
		{
			Key = "Policies",
			DefaultValue = "Policies",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Reports = new LocalString
		{
			Key = "Reports",
			DefaultValue = "Reports",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Restore = new LocalString
		{
			Key = "Restore",
			DefaultValue = "Restore",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Minimize = new LocalString
		{
			Key = "Minimize",
			DefaultValue = "Minimize",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Maximize = new LocalString
		{
			Key = "Maximize",
			DefaultValue = "Maximize",
			Section = (typeof(XtraForm).Name)
		};

		public static readonly LocalString Close = new LocalString
		{
			Key = "Close",
			DefaultValue = "Close",
			Section = (typeof(XtraForm).Name)
		};

		/// <summary>
		/// The default text contains a {0} composite-format placeholder, so whoever formats this
		/// entry must pass one argument; no other entry here takes arguments.
		/// </summary>
		public static readonly LocalString SyncTooltip = new LocalString
		{
			Key = "SyncTooltip",
			DefaultValue = "Next sync in {0}. Click to sync now",
			Section = (typeof(XtraForm).Name)
		};
	}
}
