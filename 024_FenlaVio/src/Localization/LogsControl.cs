/*
 * Provides the "Logs" heading, the "Computer" label and the "Copy" action text for the logs view
 * as LocalString fields sectioned under this class name.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Logs View localized strings
    /// </summary>
    public static class LogsControl
    {
        public static readonly LocalString Logs = new LocalString()
        {
            Key = "Logs",
            DefaultValue = "Logs",
            Section = typeof(LogsControl).Name,
        };

        public static readonly LocalString Computer = new LocalString()
        {
            Key = "Computer",
            DefaultValue = "Computer",
            Section = typeof(LogsControl).Name,
        };

        public static readonly LocalString Copy = new LocalString
        {
            Key = "Copy",
            DefaultValue = "Copy",
            Section = typeof(LogsControl).Name
        };
    }
}
