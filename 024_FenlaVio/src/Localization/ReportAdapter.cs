/*
 * Provides the generic error message for the report adapter under Section "ReportAdapter". The
 * text has no placeholders and contains a double space before "Data invalid."
 */
using BranoMex.Localization;
using BranoMex.Reporting;

namespace FenlaVio.Localization {
    public static class ReportAdapter {
        public static readonly LocalString GeneralErrorMessage =
            new LocalString {
                Key = "GeneralErrorMessage",
                DefaultValue = "An unexpected internal processing error occurred. Please contact the support team.  Data invalid.", Section = typeof( ReportAdapter ).Name
            };
    }
}
