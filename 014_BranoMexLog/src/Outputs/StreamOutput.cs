/*
 * Appends formatted log entries to a file, one line per entry, flushing after each write. A timer
 * fires once a day. If the file has grown past the size limit, it closes the writer and stream,
 * calls Paths to back up and clear the file, and reopens it. Writes and this rotation take the
 * same write lock, so no entry reaches a stream that is mid-rotation.
 */
using BranoMex.Common;
using System;
using System.IO;
using System.Threading;

namespace BranoMex.Log.Outputs
{
    public sealed class StreamOutput : ILogOutput, IDisposable
    {
        /// <summary>
        /// 10 * 1024 * 1024 = 10,485,760 bytes, the threshold passed to the daily size check.
        /// </summary>
        public const int MAXIMUM_LOG_SIZE = 10 * 1024 * 1024; // 10 Megabytes

        private readonly ReaderWriterLockSlim _locker = new ReaderWriterLockSlim();
        private readonly string _fileName;
        private readonly IOutputFormatter _formatter;
        private readonly Timer _timer;
        private readonly TimeSpan _timeToBackup = TimeSpan.FromDays(1);
        private FileStream _fileStream;
        private StreamWriter _streamWriter;
        private bool _disposed;

        public StreamOutput(string fileName)
        {
            _fileName = fileName;
            _formatter = new DefaultOutputFormatter();

            CreateStream();

            // The first check runs one day after construction and then daily, so the file can
            // exceed the limit until the next tick.
            _timer = new Timer(_ => CheckLogSizeAndCreateBackup(), null, _timeToBackup, _timeToBackup);
        }

        private void CreateStream()
        {
            // FileShare.Read lets others read the log while this handle keeps writing.
            _fileStream = new FileStream(_fileName, FileMode.Append, FileAccess.Write, FileShare.Read);
            _fileStream.Seek(0, SeekOrigin.End);
            _streamWriter = new StreamWriter(_fileStream);
        }

        public void Write(LogEntry logEntry)
        {
            _locker.EnterWriteLock();

            try
            {
                _streamWriter?.WriteLine(_formatter.Format(logEntry));
                _streamWriter?.Flush();
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        private void CheckLogSizeAndCreateBackup()
        {
            // The size is checked before taking the lock, so writers are not blocked when no
            // rotation is needed.
            if (!Paths.IsFileSizeBigger(_fileName, MAXIMUM_LOG_SIZE))
                return;

            _locker.EnterWriteLock();

            try
            {
                // Both are closed first so this instance's own write handle is released before the
                // file is backed up and cleared.
                _streamWriter?.Close();
                _fileStream?.Close();

                Paths.BackupAndClearFileIgnoreExceptions(_fileName);

                CreateStream();
            }
            catch (IOException)
            {
                // The closed writer stays, so later writes throw and the dispatcher falls back to
                // its emergency log.
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                _timer?.Dispose();
                _locker?.Dispose();
                _streamWriter?.Dispose();
                _fileStream?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
