using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Texts of the report grid; the issue texts have the IssueStatus member names as keys, so the
    /// report filter finds them by name.
    /// </summary>
    public static class ReportGridMainControl
    {
        /// <summary>
        /// Not an issue name; the report grid shows it when it has no rows.
        /// </summary>
        public static readonly LocalString NoDataFound = new LocalString { Key = "NoDataFound", DefaultValue = "No data found", Section = typeof(ReportGridMainControl).Name };
        /// <summary>
        /// These match the GridMainControl issue entries but sit in this class's section, so they
        /// are translated separately. Every IssueStatus member needs an entry here as well.
        /// </summary>
        public static readonly LocalString Unknown = new LocalString { Key = "Unknown", DefaultValue = "Unknown", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString ExpiredLicense = new LocalString { Key = "ExpiredLicense", DefaultValue = "Expired license", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString NotManaged = new LocalString { Key = "NotManaged", DefaultValue = "Not managed", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString EnableProtection = new LocalString { Key = "EnableProtection", DefaultValue = "Enable protection", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString ScanRequired = new LocalString { Key = "ScanRequired", DefaultValue = "Never scanned", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString NeverUpdated = new LocalString { Key = "NeverUpdated", DefaultValue = "Never updated", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString InvalidLicense = new LocalString { Key = "InvalidLicense", DefaultValue = "Invalid license", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString New = new LocalString { Key = "New", DefaultValue = "New", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString MapReachedLicense = new LocalString { Key = "MapReachedLicense", DefaultValue = "Mapping limit", Section = typeof(ReportGridMainControl).Name };
        public static readonly LocalString TrialLicense = new LocalString { Key = "TrialLicense", DefaultValue = "Trial license", Section = typeof(ReportGridMainControl).Name };
    }
}
