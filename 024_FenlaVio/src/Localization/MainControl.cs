/*
 * Holds the captions of the main view's four sections as LocalString fields under the MainControl
 * section.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class MainControl
    {
        /// <summary>
        /// The default values are written in capitals, so they show in upper case unless the text
        /// is changed.
        /// </summary>
        public static readonly LocalString Status = new LocalString()
        {
            Key = "Status",
            DefaultValue = "STATUS",
            Section = typeof(MainControl).Name,
        };
        public static readonly LocalString Policies = new LocalString()
        {
            Key = "Policies",
            DefaultValue = "POLICIES",
            Section = typeof(MainControl).Name,
        };
        public static readonly LocalString Reports = new LocalString()
        {
            Key = "Reports",
            DefaultValue = "REPORTS",
            Section = typeof(MainControl).Name,
        };
        public static readonly LocalString Settings = new LocalString()
        {
            Key = "Settings",
            DefaultValue = "SETTINGS",
            Section = typeof(MainControl).Name,
        };
    }
}
