/*
 * Holds the two localizable button texts of the jobs view dialog, each tagged with Section
 * "JobsViewDialog" from typeof(JobsViewDialog).Name.
 */
using BranoMex.Localization;
using BranoMex.Reporting;

namespace FenlaVio.Localization
{
    public static class JobsViewDialog
    {
        public static readonly LocalString Show =
            new LocalString
            {
                Key = "Show",
                DefaultValue = "Show jobs",
                Section = typeof(JobsViewDialog).Name
            };

        /// <summary>
        /// Neither text has a placeholder, so it can be shown without formatting.
        /// </summary>
        public static readonly LocalString Restart =
            new LocalString
            {
                Key = "Restart",
                DefaultValue = "Restart jobs",
                Section = typeof(JobsViewDialog).Name
            };
    }
}
