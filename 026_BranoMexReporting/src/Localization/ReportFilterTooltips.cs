/*
 * English fallbacks and lookup keys for four report filter button tooltips: reset to default, send
 * by email, save as PDF and delete the current filter. All four share one section named after the
 * class.
 */
using BranoMex.Localization;

namespace BranoMex.Reporting.Localization
{
    public static class ReportFilterTooltips
    {
        /// <summary>
        /// Keys here are literal strings that differ from the field names, so renaming a field does
        /// not change its key.
        /// </summary>
        public static readonly LocalString ResetButtonTooltip = new LocalString {
            Key = "ResetToDefaultFilter", DefaultValue = "Reset to default filter", Section = nameof(ReportFilterTooltips) };
        public static readonly LocalString EMailButtonTooltip = new LocalString {
            Key = "SentReportViaEmail", DefaultValue = "Send report via email", Section = nameof(ReportFilterTooltips) };
        public static readonly LocalString PDFButtonTooltip = new LocalString {
            Key = "SaveReportToPdf", DefaultValue = "Save report to PDF", Section = nameof(ReportFilterTooltips) };
        public static readonly LocalString DeleteButtonTooltip = new LocalString {
            Key = "DeleteCurrentFilter", DefaultValue = "Delete current filter", Section = nameof(ReportFilterTooltips) };
    }
}
