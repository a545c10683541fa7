/*
 * Lists default captions for a grid's context menu, covering column layout, actions such as
 * deploy, scan, update and uninstall, and active-job control. Every entry takes its Section from
 * typeof(MenuGridViewClass).Name, which yields MenuGridViewClass. Most captions are plain text,
 * but Disconnect and Uninstall carry a {0} slot, so whatever supplies their argument decides the
 * word shown after the verb.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
	public static class MenuGridViewClass
	{
		public static readonly LocalString BestFitColumns = new LocalString {Key= "BestFitColumns", DefaultValue = "Best fit columns", Section = typeof(MenuGridViewClass).Name};
        public static readonly LocalString Deploy = new LocalString { Key = "Deploy", DefaultValue = "Deploy", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString Scan = new LocalString { Key = "Scan", DefaultValue = "Scan", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString Update = new LocalString { Key = "Update", DefaultValue = "Update", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString Package = new LocalString { Key = "Package", DefaultValue = "Create Package", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString Quarantine = new LocalString { Key = "Quarantine", DefaultValue = "View Quarantine", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString License = new LocalString { Key = "License", DefaultValue = "Change License", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString Disconnect = new LocalString { Key = "Disconnect", DefaultValue = "Disconnnect {0}", Section = typeof(MenuGridViewClass).Name };
        /// <summary>
        /// With string.Format and the argument "Agent" this reads "Uninstall Agent". Calling
        /// string.Format on it without any argument throws a FormatException.
        /// </summary>
        public static readonly LocalString Uninstall = new LocalString { Key = "Uninstall", DefaultValue = "Uninstall {0}", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString Delete = new LocalString { Key = "Delete", DefaultValue = "Delete", Section = typeof(MenuGridViewClass).Name };
		public static readonly LocalString ShowHideGridColumns = new LocalString { Key = "ShowHideGridColumns", DefaultValue = "Select columns", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString ShowJob = new LocalString { Key = "ShowJob", DefaultValue = "Show active job", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString AbortJob = new LocalString { Key = "AbortJob", DefaultValue = "Abort active job", Section = typeof(MenuGridViewClass).Name };
        /// <summary>
        /// This entry and ResetEAMSettings share the EAM part of their keys, but neither default
        /// text contains it.
        /// </summary>
        public static readonly LocalString ViewEAMSettings = new LocalString { Key = "ViewEAMSettings", DefaultValue = "Show settings", Section = typeof(MenuGridViewClass).Name };
        public static readonly LocalString ResetEAMSettings = new LocalString { Key = "ResetEAMSettings", DefaultValue = "Reset settings to group policy defaults", Section = typeof(MenuGridViewClass).Name };
        /// <summary>
        /// The last menu entry's default text names the log it opens, unlike the shorter key-style
        /// captions above it.
        /// </summary>
        public static readonly LocalString ShowForensicsLog = new LocalString { Key = "ShowForensicsLog", DefaultValue = "View forensics log", Section = typeof(MenuGridViewClass).Name };
    }
}
