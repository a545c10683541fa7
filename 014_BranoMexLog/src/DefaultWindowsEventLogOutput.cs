/*
 * Sends entries to one fixed Windows event log through a single shared instance, which can only be
 * reached through the static Log method because the constructor is private.
 */
using BranoMex.Log.Outputs;

// ReSharper disable once CheckNamespace
namespace BranoMex.Log
{
    public sealed class DefaultWindowsEventLogOutput : WindowsEventLogOutput
    {
        private static readonly DefaultWindowsEventLogOutput instance = new DefaultWindowsEventLogOutput();

        // ReSharper disable once AssignNullToNotNullAttribute
        private DefaultWindowsEventLogOutput()
            : base("Ralnetro Enterprise Console Events")
        {
        }

        public static void Log(LogEntry logEntry)
        {
            instance.Write(logEntry);
        }
    }
}
