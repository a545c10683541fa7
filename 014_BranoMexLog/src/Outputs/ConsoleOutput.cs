/*
 * Writes each formatted entry to the console in a colour chosen by its severity, then restores the
 * colour captured when the type was first initialised. The per-instance lock keeps the colour
 * change, write and restore together, so concurrent writers through the same instance cannot mix
 * colours; separate instances do not share the lock.
 */
using System;

namespace BranoMex.Log.Outputs
{
    public sealed class ConsoleOutput : ILogOutput
    {
        private static readonly ConsoleColor originalForeGroundColor = Console.ForegroundColor;
        private readonly IOutputFormatter _formatter;
        private readonly object _writerLock = new object();

        public ConsoleOutput()
        {
            _formatter = new DefaultOutputFormatter();
        }

        private static ConsoleColor GetForeColor(LogEntryType logEntryType)
        {
            switch (logEntryType)
            {
                case LogEntryType.Error:
                case LogEntryType.Fatal:
                    return ConsoleColor.Red;

                case LogEntryType.Warn:
                    return ConsoleColor.Yellow;

                case LogEntryType.Trace:
                    return ConsoleColor.White;

                case LogEntryType.Debug:
                    return ConsoleColor.Gray;

                case LogEntryType.Infection:
                    return ConsoleColor.DarkMagenta;

                // Info, SuccessAudit and any other kind keep the original colour.
                default:
                    return originalForeGroundColor;
            }
        }

        public void Write(LogEntry logEntry)
        {
            lock (_writerLock)
            {
                Console.ForegroundColor = GetForeColor(logEntry.Type);
                Console.WriteLine(_formatter.Format(logEntry));
                Console.ForegroundColor = originalForeGroundColor;
            }
        }
    }
}
