/*
 * Holds the title and options of the dialog that sets what happens when a scan ends. Title,
 * ShutdownPc and WhenScanFinish are sectioned under ScanEndDialog, but the three detection options
 * are not.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class ScanEndDialog
    {
        public static readonly LocalString Title = new LocalString() { Key = "Title", DefaultValue = "On scan completion", Section = typeof(ScanEndDialog).Name };
        /// <summary>
        /// This entry and the next two take their Section from ScanScreen, so their section string
        /// is "ScanScreen" while they are read through ScanEndDialog.
        /// </summary>
        public static readonly LocalString DeleteDetectedSetting = new LocalString() { Key = "DeleteDetectedSetting", DefaultValue = "Automatically delete detections", Section = typeof(ScanScreen).Name };
        public static readonly LocalString QuarantineDetectedSetting = new LocalString() { Key = "QuarantineDetectedSetting", DefaultValue = "Automatically move detections to Quarantine", Section = typeof(ScanScreen).Name };
        public static readonly LocalString ReportDetectedSetting = new LocalString() { Key = "ReportDetectedSetting", DefaultValue = "Report only", Section = typeof(ScanScreen).Name };
        public static readonly LocalString ShutdownPc = new LocalString() { Key = "ShutdownPc", DefaultValue = "Shut down computer", Section = typeof(ScanEndDialog).Name };
        public static readonly LocalString WhenScanFinish = new LocalString() { Key = "WhenScanFinish", DefaultValue = "When scan finishes:", Section = typeof(ScanEndDialog).Name };
    }
}
