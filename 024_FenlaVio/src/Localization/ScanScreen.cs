/*
 * Default English texts for a scan screen: the names of three scan types, each with a matching
 * comment, plus scan progress and button texts. It also holds labels for the selected computer
 * count, Local Admin and scan completion. All entries are static readonly LocalString values in
 * the section named after the class, with keys equal to their field names.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
    public static class ScanScreen
    {
        /// <summary>
        /// Each scan type name here has a matching entry below with the same name plus a Comment
        /// suffix.
        /// </summary>
        public static readonly LocalString QuickScan = new LocalString { Key = "QuickScan", DefaultValue = "Quick scan", Section = typeof(ScanScreen).Name };
        public static readonly LocalString MalwareScan = new LocalString { Key = "MalwareScan", DefaultValue = "Malware scan", Section = typeof(ScanScreen).Name };
        public static readonly LocalString CustomScan = new LocalString { Key = "CustomScan", DefaultValue = "Custom scan", Section = typeof(ScanScreen).Name };

        public static readonly LocalString QuickScanComment = new LocalString { Key = "QuickScanComment", DefaultValue = "Scans all active programs and checks for Malware traces.", Section = typeof(ScanScreen).Name };
        public static readonly LocalString MalwareScanComment = new LocalString { Key = "MalwareScanComment", DefaultValue = "Scan all places that Malware typically infects.", Section = typeof(ScanScreen).Name };
        public static readonly LocalString CustomScanComment = new LocalString { Key = "CustomScanComment", DefaultValue = "Configure your own scan settings.", Section = typeof(ScanScreen).Name };

        public static readonly LocalString StartingScan = new LocalString { Key = "StartingScan", DefaultValue = "Starting scan", Section = typeof(ScanScreen).Name };
        public static readonly LocalString Scanning = new LocalString { Key = "Scanning", DefaultValue = "Scanning", Section = typeof(ScanScreen).Name };
        /// <summary>
        /// Scan has the same key and default as the Scan entry in CustomScanScreen, but the Section
        /// differs, so the two are separate entries.
        /// </summary>
        public static readonly LocalString Scan = new LocalString { Key = "Scan", DefaultValue = "Scan", Section = typeof(ScanScreen).Name };

        public static readonly LocalString ComputersHelpText = new LocalString { Key = "ComputersHelpText", DefaultValue = "Number of selected computers to scan", Section = typeof(ScanScreen).Name };
        /// <summary>
        /// Same default text as the computer-count labels in ChangeLicenseScreen and
        /// CustomScanScreen, kept here under its own key, SelectedComputersCount.
        /// </summary>
        public static readonly LocalString SelectedComputersCount = new LocalString { Key = "SelectedComputersCount", DefaultValue = "Nr. of selected computers:", Section = typeof(ScanScreen).Name };
        public static readonly LocalString LocalAdmin = new LocalString { Key = "LocalAdmin", DefaultValue = "Local Admin", Section = typeof(ScanScreen).Name };
        public static readonly LocalString OnScanCompletion = new LocalString { Key = "OnScanCompletion", DefaultValue = "On scan completion", Section = typeof(ScanScreen).Name };
    }
}
