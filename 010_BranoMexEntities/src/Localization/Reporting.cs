/*
 * Report-related LocalString values keyed by their field names, with Section set to Reporting;
 * some are format strings and others are plain words.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    public static class Reporting
    {
        /// <summary>
        /// Has four placeholders, {0} to {3}, so string.Format on it needs at least four arguments.
        /// </summary>
        public static readonly LocalString AdminManageReportSuject = new LocalString
        {
            Key = "AdminManageReportSuject",
            DefaultValue = "{0} {1} for {2} [{3}]",
            Section = typeof(Reporting).Name
        };
        /// <summary>
        /// One placeholder, {0}; formatting it with "Admin Report" gives "Please find the full
        /// Admin Report in the attached PDF file."
        /// </summary>
        public static readonly LocalString AdminManageReportBody = new LocalString
        {
            Key = "AdminManageReportBody",
            DefaultValue = "Please find the full {0} in the attached PDF file.",
            Section = typeof(Reporting).Name
        };
        public static readonly LocalString AdminReport = new LocalString
        {
            Key = "AdminReport",
            DefaultValue = "Admin Report",
            Section = typeof(Reporting).Name
        };
        public static readonly LocalString ManagementReport = new LocalString
        {
            Key = "ManagementReport",
            DefaultValue = "Management Report",
            Section = typeof(Reporting).Name
        };
        /// <summary>
        /// Plain words for the report period, through ReportYear; none of them has placeholders.
        /// </summary>
        public static readonly LocalString ReportDaily = new LocalString
        {
            Key = "ReportDaily",
            DefaultValue = "Daily",
            Section = typeof(Reporting).Name
        };
        public static readonly LocalString ReportWeekly = new LocalString
        {
            Key = "ReportWeekly",
            DefaultValue = "Weekly",
            Section = typeof(Reporting).Name
        };
        public static readonly LocalString ReportMonthly = new LocalString
        {
            Key = "ReportMonthly",
            DefaultValue = "Monthly",
            Section = typeof(Reporting).Name
        };
        /// <summary>
        /// Lookups must use this field name as written, ReportQuater, since ReturnLocalized matches
        /// field names.
        /// </summary>
        public static readonly LocalString ReportQuater = new LocalString
        {
            Key = "ReportQuater",
            DefaultValue = "Quarterly",
            Section = typeof(Reporting).Name
        };
        public static readonly LocalString ReportYear = new LocalString
        {
            Key = "ReportYear",
            DefaultValue = "Annual",
            Section = typeof(Reporting).Name
        };
    }
}
