/*
 * Renders an entry as one text by substituting FormatKeys placeholders into a fixed template of
 * time, type and message. Multi-line messages are indented so continuation lines sit under the
 * first.
 */
using System;
using System.Globalization;
using System.Text;

namespace BranoMex.Log.Outputs
{
    public sealed class DefaultOutputFormatter : IOutputFormatter
    {
        public static readonly string FormatString = $"{FormatKeys.Time}: {FormatKeys.Type} - {FormatKeys.Message}";

        private readonly DateTimeFormatInfo _timeFormat = DateTimeFormatInfo.InvariantInfo;

        private static string GetMessageString(string message)
        {
            var builder = new StringBuilder();
            // Message must be non-null. Lines after the first get 29 leading spaces, so "a" +
            // NewLine + "b" becomes "a", NewLine, 29 spaces, "b". Only Environment.NewLine splits
            // lines.
            string[] lines = message.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            for (int i = 0, count = lines.Length; i < count; i++)
            {
                string s = lines[i];
                if (i > 0)
                {
                    builder.Append(' ', 29);
                }

                builder.Append(s);
                if (i != count - 1)
                {
                    builder.Append(Environment.NewLine);
                }
            }

            return builder.ToString();
        }

        private static string GetTypeString(LogEntry logEntry)
        {
            switch (logEntry.Type)
            {
                case LogEntryType.Error:
                    return "Error";

                case LogEntryType.Fatal:
                    return "Fatal";

                // Info and Warn get a trailing space to match the five-character labels; Infection
                // is longer, and SuccessAudit falls to the default.
                case LogEntryType.Info:
                    return "Info ";

                case LogEntryType.Trace:
                    return "Trace";

                case LogEntryType.Warn:
                    return "Warn ";

                case LogEntryType.Debug:
                    return "Debug";

                case LogEntryType.Infection:
                    return "Infection";

                default:
                    return "<NAN>";
            }
        }

        private static string GetLoggerString(LogEntry logEntry)
        {
            return logEntry.Source;
        }

        public string Format(LogEntry logEntry)
        {
            var builder = new StringBuilder(FormatString);
            // OwnerType is replaced before Owner because "%Owner" is a prefix of "%OwnerType"; the
            // reverse order would leave the owner value followed by "Type". Message goes last so
            // placeholder text inside a message stays literal. Time uses the invariant general
            // pattern MM/dd/yyyy HH:mm:ss.
            builder
                .Replace(FormatKeys.Type, GetTypeString(logEntry))
                .Replace(FormatKeys.Time, logEntry.Time.ToString(_timeFormat))
                .Replace(FormatKeys.OwnerType, Convert.ToString(logEntry.OwnerType))
                .Replace(FormatKeys.Owner, Convert.ToString(logEntry.Owner))
                .Replace(FormatKeys.Source, GetLoggerString(logEntry))
                .Replace(FormatKeys.Message, GetMessageString(logEntry.Message));
            return builder.ToString();
        }
    }
}
