/*
 * Supplies the add, OK and Cancel labels of the scheduled scan list screen. Each entry is tagged
 * with Section "ScheduleScanListScreen". The OK label's key is "Ok", while its default text is the
 * uppercase "OK".
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class ScheduleScanListScreen
    {
        public static readonly LocalString AddScan = new LocalString { Key = "AddScan", DefaultValue = "Add scheduled scan", Section = typeof(ScheduleScanListScreen).Name };
        public static readonly LocalString Ok = new LocalString { Key = "Ok", DefaultValue = "OK", Section = typeof(ScheduleScanListScreen).Name };
        public static readonly LocalString Cancel = new LocalString { Key = "Cancel", DefaultValue = "Cancel", Section = typeof(ScheduleScanListScreen).Name };
    }
}
