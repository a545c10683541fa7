/*
 * Declares the texts for the File Guard settings as read-only static LocalString fields. Each
 * field carries a key equal to its field name, an English default, and the class name as its
 * section. Unindented labels such as FileGuardActive, ExcludeMonitoring and ExcludeScanning start
 * a group. Labels with three leading spaces belong to the group above them. ScanFilesSpecificExt
 * has six leading spaces and so sits one step below OnlyScanFilesSpecificExt.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// typeof(FileGuardSettings).Name yields "FileGuardSettings", which becomes the Section of
    /// every entry here.
    /// </summary>
    public static class FileGuardSettings
    {
        /// <summary>
        /// Group head for the File Guard switch; the indented entries that follow belong to it.
        /// </summary>
        public static readonly LocalString FileGuardActive = new LocalString
        {
            Key = "FileGuardActive",
            DefaultValue = "File Guard",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString FileGuardActiveDescription = new LocalString
        {
            Key = "FileGuardActiveDescription",
            DefaultValue = "Enables File Guard",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// The three leading spaces mark this label as part of the File Guard group; they are kept
        /// verbatim in the default value.
        /// </summary>
        public static readonly LocalString ScanProtectionType = new LocalString
        {
            Key = "ScanProtectionType",
            DefaultValue = "   Scan level",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// The two string literals are constant, so the compiler joins them into one default text;
        /// the three level names appear only inside this text.
        /// </summary>
        public static readonly LocalString ScanProtectionTypeDescription = new LocalString
        {
            Key = "ScanProtectionTypeDescription",
            DefaultValue = "Choose between best performance and best protection: 'Default' - best speed, good detection of malware (recommended)," +
                "'Thorough' - slightly slower, scans files and programs at more occasions, 'Paranoid' - very slow, scans files at all thinkable occasions.",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// Labels for what to do with detections come in two kinds: malware here, and PUP in the
        /// next pair.
        /// </summary>
        public static readonly LocalString AlertActionsType = new LocalString
        {
            Key = "AlertActionsType",
            DefaultValue = "   Malware detections",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString AlertActionsTypeDescription = new LocalString
        {
            Key = "AlertActionsTypeDescription",
            DefaultValue = "Select what to do with detected dangerous Malware files.",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString Pup = new LocalString
        {
            Key = "Pup",
            DefaultValue = "   PUP detections",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString PupDescription = new LocalString
        {
            Key = "PupDescription",
            DefaultValue = "Select what to do with detected Potentially Unwanted Programs (PUPs).",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// One level of indentation; the extension list entry below it is indented one step
        /// further.
        /// </summary>
        public static readonly LocalString OnlyScanFilesSpecificExt = new LocalString
        {
            Key = "OnlyScanFilesSpecificExt",
            DefaultValue = "   Only scan files with specific extensions",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString OnlyScanFilesSpecificExtDescription = new LocalString
        {
            Key = "OnlyScanFilesSpecificExtDescription",
            DefaultValue = "When it is selected, the File Guard only scan files with extensions that are specified in the list",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// Six leading spaces, twice the usual three, place this label under
        /// OnlyScanFilesSpecificExt.
        /// </summary>
        public static readonly LocalString ScanFilesSpecificExt = new LocalString
        {
            Key = "ScanFilesSpecificExt",
            DefaultValue = "      Files with specific extensions",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString ScanFilesSpecificExtDescription = new LocalString
        {
            Key = "ScanFilesSpecificExtDescription",
            DefaultValue = "Specifies extensions to be scanned if only scan files with specific extensions is set",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// No leading spaces, so this starts a new group after the File Guard options.
        /// </summary>
        public static readonly LocalString ExcludeMonitoring = new LocalString
        {
            Key = "ExcludeMonitoring",
            DefaultValue = "Exclude from monitoring",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString ExcludeMonitoringDescription = new LocalString
        {
            Key = "ExcludeMonitoringDescription",
            DefaultValue = "Allows you to specify files or folders to exclude from real-time monitoring",
            Section = typeof(FileGuardSettings).Name,
        };

        /// <summary>
        /// A separate group with its own key pair, distinct from the monitoring exclusions above.
        /// </summary>
        public static readonly LocalString ExcludeScanning = new LocalString
        {
            Key = "ExcludeScanning",
            DefaultValue = "Exclude from scanning",
            Section = typeof(FileGuardSettings).Name,
        };

        public static readonly LocalString ExcludeScanningDescription = new LocalString
        {
            Key = "ExcludeScanningDescription",
            DefaultValue = "Allows you to specify files or folders to exclude from scanning",
            Section = typeof(FileGuardSettings).Name,
        };
    }
}
