/*
 * Fans each log entry out to a list of outputs, starting with a file named after the application
 * in the logs folder. AttachOutput takes the write side of a reader-writer lock and Log takes the
 * read side, so several threads may write through the outputs at once but never while the list
 * changes. A failure in a single output is swallowed. Only when every output fails, or none exist,
 * does an emergency path retry the file and then fall back to the Windows event log.
 */
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Log.Outputs;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace BranoMex.Log
{
    public sealed class LogOutputDispatcher : IDisposable, ILogService
    {
        private readonly string _logName;
        private readonly List<ILogOutput> _outputs = new List<ILogOutput>();
        private readonly bool allowTrace;
        private readonly string _applicationName;
        private readonly FileOutput _defaultLogOutput;
        private readonly ReaderWriterLockSlim _locker;
        private bool _disposed;

        public LogOutputDispatcher(string applicationName, string defaultLogName)
        {
            _logName = defaultLogName;
            _applicationName = applicationName;
            string path = Paths.Combine(Paths.LogsFolder, $"{applicationName}.log");
            _defaultLogOutput = new FileOutput(path);
            // Recursion support lets a thread that already holds the lock enter it again, for
            // example an output that logs through this dispatcher while writing.
            _locker = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            AttachOutput(_defaultLogOutput);
            allowTrace = true;
        }

        public void AttachOutput(ILogOutput logOutput)
        {
            _locker.EnterWriteLock();
            try
            {
                _outputs.Add(logOutput);
            }
            finally
            {
                if (_locker.IsWriteLockHeld)
                    _locker.ExitWriteLock();
            }
        }

        public void Log(LogEntry logEntry)
        {
            if (logEntry == null)
                return;

            if (!allowTrace && logEntry.Type == LogEntryType.Trace)
            {
                return;
            }

            _locker.EnterReadLock();
            try
            {
                int outputsCount = _outputs.Count;
                if (outputsCount == 0)
                {
                    TryEmergencyLog(logEntry);
                    return;
                }

                int errCount = 0;
                foreach (var logOutput in _outputs)
                {
                    try
                    {
                        logOutput.Write(logEntry);
                    }
                    catch
                    {
                        errCount++;
                    }
                }

                // The emergency path runs only if every output threw: with three outputs and two
                // failures, errCount is 2 of 3 and nothing more happens. The default file output
                // is retried here even though it was already one of the failures.
                if (errCount == outputsCount)
                    // EMERGENCY
                    // an exception thrown in logger must not affect normal execution of program
                    TryEmergencyLog(logEntry);
            }
            finally
            {
                if (_locker.IsReadLockHeld)
                    _locker.ExitReadLock();
            }
        }

        private void TryEmergencyLog(LogEntry log)
        {
            Exception exception = null;
            try
            {
                _defaultLogOutput.Write(log);
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            // The entry goes to the event log named by the constructor's defaultLogName. The file
            // failure itself is reported as a Warn entry, under the application name, to the fixed
            // default event log.
            if (exception != null)
            {
                WindowsEventLogOutput.Log(log, _logName);
                DefaultWindowsEventLogOutput.Log(LogEntry.Exception(() => _applicationName, exception, LogEntryType.Warn));
            }
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                foreach (IDisposable disposableOutput in _outputs.OfType<IDisposable>())
                {
                    disposableOutput.Dispose();
                }

                _outputs?.Clear();
                _locker?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
