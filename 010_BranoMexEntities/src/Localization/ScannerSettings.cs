/*
 * Declares the texts for the scanner settings as read-only static LocalString fields in the
 * section "ScannerSettings". There are four options: PUP detection, performance impact, what
 * happens on scan completion, and registry policy detection. Each one has a label with no leading
 * spaces and a matching "...Description" entry whose key is the field name plus that suffix.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// typeof(ScannerSettings).Name supplies "ScannerSettings" as the section of each entry.
    /// </summary>
    public static class ScannerSettings 
    {
        public static readonly LocalString DetectPUPs = new LocalString
        {
            Key = "DetectPUPs",
            DefaultValue = "Detect Potentially Unwanted Programs (PUPs)",
            Section = typeof(ScannerSettings).Name,
        };

        public static readonly LocalString DetectPUPsDescription = new LocalString
        {
            Key = "DetectPUPsDescription",
            DefaultValue = "PUPs are programs that are not dangerous by defition, but are usually unwanted by most users as they display ads or manipulate browsers.",
            Section = typeof(ScannerSettings).Name,
        };

        /// <summary>
        /// Default label text for the performance option; its description names the two choices,
        /// all cores or two cores kept free.
        /// </summary>
        public static readonly LocalString ScanPerformance = new LocalString
        {
            Key = "ScanPerformance",
            DefaultValue = "Performance impact",
            Section = typeof(ScannerSettings).Name,
        };

        public static readonly LocalString ScanPerformanceDescription = new LocalString
        {
            Key = "ScanPerformanceDescription",
            DefaultValue = "Define whether all CPU cores will be used with highest thread priority for best speed, or two CPU cores will be saved for improved multitasking.",
            Section = typeof(ScannerSettings).Name,
        };

        /// <summary>
        /// The key is spelled exactly like the field, ScanComletionSettings, so both must stay in
        /// step if either changes.
        /// </summary>
        public static readonly LocalString ScanComletionSettings = new LocalString
        {
            Key = "ScanComletionSettings",
            DefaultValue = "On scan completion",
            Section = typeof(ScannerSettings).Name,
        };

        public static readonly LocalString ScanComletionSettingsDescription = new LocalString
        {
            Key = "ScanComletionSettingsDescription",
            DefaultValue = "Findings handling on scan completion.",
            Section = typeof(ScannerSettings).Name,
        };

        /// <summary>
        /// Registry detection label, paired with the DetectRegistryDescription entry below it.
        /// </summary>
        public static readonly LocalString DetectRegistry = new LocalString
        {
            Key = "DetectRegistry",
            DefaultValue = "Detect registry policies settings",
            Section = typeof(ScannerSettings).Name,
        };

        public static readonly LocalString DetectRegistryDescription = new LocalString
        {
            Key = "DetectRegistryDescription",
            DefaultValue = "Setting to enable/disable registry setting detections.",
            Section = typeof(ScannerSettings).Name,
        };
    }
}
