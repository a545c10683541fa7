/*
 * Declares four read-only LocalString texts for scheduled scan settings in the section
 * "ScheduleScanSettings": the scans label and a Silent mode option, each with a description.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// typeof(ScheduleScanSettings).Name gives "ScheduleScanSettings" as the section string.
    /// </summary>
    public static class ScheduleScanSettings 
    {
        public static readonly LocalString ScheduledScans = new LocalString
        {
            Key = "ScheduledScans",
            DefaultValue = "Scans",
            Section = typeof(ScheduleScanSettings).Name,
        };

        public static readonly LocalString ScheduledScansDescription = new LocalString
        {
            Key = "ScheduledScansDescription",
            DefaultValue = "Scheduled Scans allow you to check a computer for malware infections fully automated in repeated intervals",
            Section = typeof(ScheduleScanSettings).Name,
        };

        public static readonly LocalString DisableScansGameMode = new LocalString
        {
            Key = "DisableScansGameMode",
            DefaultValue = "Don't start scans in Silent mode",
            Section = typeof(ScheduleScanSettings).Name,
        };

        /// <summary>
        /// This default starts with a single space. The matching text in Notifications has none,
        /// and the two live under different sections and keys.
        /// </summary>
        public static readonly LocalString DisableScansGameModeDescription = new LocalString
        {
            Key = "DisableScansGameModeDescription",
            DefaultValue = " Prevents interruptions in resource intensive games.",
            Section = typeof(ScheduleScanSettings).Name,
        };
    }
}
