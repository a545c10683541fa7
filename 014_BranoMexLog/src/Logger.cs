/*
 * Owns one LogOutputDispatcher created from the application name and default log name, and exposes
 * both through ILogger. Only the first Dispose call disposes the dispatcher, and with it every
 * disposable output.
 */
using System;

namespace BranoMex.Log
{
    public sealed class Logger : ILogger, IDisposable
    {
        private readonly string _applicationName;
        private bool _disposed;

        public LogOutputDispatcher LogOutputDispatcher { get; }

        public Logger(string applicationName, string defaultLogName)
        {
            _applicationName = applicationName;
            LogOutputDispatcher = new LogOutputDispatcher(applicationName, defaultLogName);
        }

        public string GetApplicationName()
        {
            return _applicationName;
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                LogOutputDispatcher?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
