/*
 * Writes entries to a named Windows event log and registers the entry's source under that log when
 * needed. Any failure is redirected to FileOutput.LogFail, together with an entry describing the
 * exception. The static Log builds a throwaway instance for each call, and severities are mapped
 * to three event log entry types.
 */
using System;
using System.Diagnostics;

namespace BranoMex.Log.Outputs
{
    public class WindowsEventLogOutput : ILogOutput
    {
        private readonly string _logName;

        protected WindowsEventLogOutput(string logName)
        {
            _logName = logName;
        }

        public void Write(LogEntry logEntry)
        {
            using (var eventLog = new EventLog())
            {
                try
                {
                    // A source is created only when the log does not exist and the source is not
                    // already registered.
                    if (!EventLog.Exists(_logName) && !EventLog.SourceExists(logEntry.Source))
                    {
                        EventLog.CreateEventSource(logEntry.Source, _logName);
                    }

                    eventLog.Log = _logName;
                    eventLog.Source = logEntry.Source;

                    eventLog.WriteEntry(logEntry.Message + Environment.NewLine + logEntry.Details, ConvertFrom(logEntry.Type));
                }
                catch (Exception exeption)
                {
                    FileOutput.LogFail(logEntry);
                    FileOutput.LogFail(LogEntry.Exception(() => logEntry.Source, exeption));
                }
                finally
                {
                    eventLog.Close();
                }
            }
        }

        public static void Log(LogEntry logEntry, string logName)
        {
            new WindowsEventLogOutput(logName).Write(logEntry);
        }

        private static EventLogEntryType ConvertFrom(LogEntryType logEntryType)
        {
            switch (logEntryType)
            {
                case LogEntryType.Error:
                case LogEntryType.Fatal:
                    return EventLogEntryType.Error;

                case LogEntryType.Warn:
                    return EventLogEntryType.Warning;

                case LogEntryType.Info:
                case LogEntryType.Trace:
                    return EventLogEntryType.Information;

                // Debug, Infection, SuccessAudit and any other kind are written as Information.
                default:
                    return EventLogEntryType.Information;
            }
        }
    }
}
