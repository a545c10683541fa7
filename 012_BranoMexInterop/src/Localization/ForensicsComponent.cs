using BranoMex.Localization;

namespace BranoMex.Interop.Localization
{
    /// <summary>
    /// Display texts for the components that raise forensic events, one per member of
    /// ForensicsLogFolder.ForensicsComponent: the member name is the field name and the key.
    /// </summary>
    public static class ForensicsComponent
    {
        /// <summary>
        /// Key must equal both the field name and the ForensicsComponent member. Section is the
        /// class name, so all entries share one section.
        /// </summary>
        public static readonly LocalString None = new LocalString { Key = "None", DefaultValue = "None", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString Core = new LocalString { Key = "Core", DefaultValue = "Core", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString User = new LocalString { Key = "User", DefaultValue = "User", Section = typeof(ForensicsComponent).Name };
        /// <summary>
        /// Only DefaultValue differs from the key here; the key stays the member name.
        /// </summary>
        public static readonly LocalString OS = new LocalString { Key = "OS", DefaultValue = "Operating system", Section = typeof(ForensicsComponent).Name };
        /// <summary>
        /// The short keys stay exactly as written. Renaming one breaks the match with its member
        /// name.
        /// </summary>
        public static readonly LocalString FG = new LocalString { Key = "FG", DefaultValue = "File Guard", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString SP = new LocalString { Key = "SP", DefaultValue = "Surf Protection", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString BB = new LocalString { Key = "BB", DefaultValue = "Behavior Blocker", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString FW = new LocalString { Key = "FW", DefaultValue = "Firewall", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString Scanner = new LocalString { Key = "Scanner", DefaultValue = "Scanner", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString Updater = new LocalString { Key = "Updater", DefaultValue = "Updater", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString Scheduler = new LocalString { Key = "Scheduler", DefaultValue = "Scheduler", Section = typeof(ForensicsComponent).Name };
        public static readonly LocalString TraceRemover = new LocalString { Key = "TraceRemover", DefaultValue = "Trace remover", Section = typeof(ForensicsComponent).Name };
    }
}
