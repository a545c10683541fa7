using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Texts of the computers grid: its buttons and column menu, and the issue texts, whose keys are
    /// the issue names (IssueStatus members), so the issue filter finds them by name.
    /// </summary>
    public static class GridMainControl
    {
        /// <summary>
        /// Deploy to ColumnsAutoWidth are plain control texts that no filter looks up.
        /// </summary>
        public static readonly LocalString Deploy = new LocalString { Key = "Deploy", DefaultValue = "Deploy", Section = typeof(GridMainControl).Name };
        public static readonly LocalString Scan = new LocalString { Key = "Scan", DefaultValue = "Scan", Section = typeof(GridMainControl).Name };
        public static readonly LocalString ColumnsCustomWidth = new LocalString { Key = "ColumnsCustomWidth", DefaultValue = "Custom column widths", Section = typeof(GridMainControl).Name };
        public static readonly LocalString ColumnsAutoWidth = new LocalString { Key = "ColumnsAutoWidth", DefaultValue = "Fit columns to the grid", Section = typeof(GridMainControl).Name };
        /// <summary>
        /// From here on each Key must be an IssueStatus member name, because the issue filter finds
        /// the text by name. The same keys exist in ReportGridMainControl under its own section, so
        /// an added or renamed issue needs both.
        /// </summary>
        public static readonly LocalString Unknown = new LocalString { Key = "Unknown", DefaultValue = "Unknown", Section = typeof(GridMainControl).Name };
        public static readonly LocalString ExpiredLicense = new LocalString { Key = "ExpiredLicense", DefaultValue = "Expired license", Section = typeof(GridMainControl).Name };
        public static readonly LocalString NotManaged = new LocalString { Key = "NotManaged", DefaultValue = "Not managed", Section = typeof(GridMainControl).Name };
        public static readonly LocalString EnableProtection = new LocalString { Key = "EnableProtection", DefaultValue = "Enable protection", Section = typeof(GridMainControl).Name };
        /// <summary>
        /// The key keeps the member name although the text reads differently; MapReachedLicense is
        /// the same.
        /// </summary>
        public static readonly LocalString ScanRequired = new LocalString { Key = "ScanRequired", DefaultValue = "Never scanned", Section = typeof(GridMainControl).Name };
        public static readonly LocalString NeverUpdated = new LocalString { Key = "NeverUpdated", DefaultValue = "Never updated", Section = typeof(GridMainControl).Name };
        public static readonly LocalString InvalidLicense = new LocalString { Key = "InvalidLicense", DefaultValue = "Invalid license", Section = typeof(GridMainControl).Name };
        public static readonly LocalString New = new LocalString { Key = "New", DefaultValue = "New", Section = typeof(GridMainControl).Name };
        public static readonly LocalString MapReachedLicense = new LocalString { Key = "MapReachedLicense", DefaultValue = "Mapping limit", Section = typeof(GridMainControl).Name };
        public static readonly LocalString TrialLicense = new LocalString { Key = "TrialLicense", DefaultValue = "Trial license", Section = typeof(GridMainControl).Name };
    }
}
