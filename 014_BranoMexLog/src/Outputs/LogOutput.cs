/*
 * Turns any delegate into a log output by passing each entry straight to the writer supplied at
 * construction.
 */
using BranoMex.Common;
using System;

namespace BranoMex.Log.Outputs
{
    public sealed class LogOutput : ILogOutput
    {
        private readonly Action<LogEntry> _writer;

        public LogOutput(Action<LogEntry> writer)
        {
            Contract.NotNull(new { writer });
            _writer = writer;
        }

        public void Write(LogEntry logEntry)
        {
            _writer.Invoke(logEntry);
        }
    }
}
