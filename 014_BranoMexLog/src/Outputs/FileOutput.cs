/*
 * Writes entries to a text file through a StreamOutput and prepares the file on construction. A
 * bare file name is placed in the logs folder, the folder and file are created if absent, and a
 * file larger than StreamOutput.MAXIMUM_LOG_SIZE is backed up and cleared before the stream opens.
 * The static LogFail writes single entries to a per-source fails file and, if that throws, to the
 * Windows event log, whose own write failures fall back to LogFail.
 */
using BranoMex.Common;
using System;
using System.IO;

namespace BranoMex.Log.Outputs
{
    public sealed class FileOutput : ILogOutput, IDisposable
    {
        private const string FAIL_LOG_FILE_NAME = "{0}.fails.log";

        private readonly StreamOutput _streamOutput;
        private bool _disposed;

        public FileOutput(string fileName)
        {
            // An IOException during setup is swallowed and leaves _streamOutput null; Write then
            // throws, and LogOutputDispatcher counts that as a failed output.
            try
            {
                Contract.NotNull(new { fileName });

                if (string.IsNullOrEmpty(Path.GetDirectoryName(fileName)))
                {
                    fileName = Paths.Combine(Paths.LogsFolder, fileName);
                }

                EnsurePathExists(fileName);
                // The file is created before the size check, so the check runs against an existing
                // file.
                CreateFileWhenNotExists(fileName);
                BackupAndClearTextFile(fileName);

                _streamOutput = new StreamOutput(fileName);
            }
            catch (IOException)
            {
            }
        }

        private static void BackupAndClearTextFile(string fileName)
        {
            if (Paths.IsFileSizeBigger(fileName, StreamOutput.MAXIMUM_LOG_SIZE))
            {
                Paths.BackupAndClearFileIgnoreExceptions(fileName);
            }
        }

        private static void EnsurePathExists(string path)
        {
            string directoryPath = Path.GetDirectoryName(path);
            if (directoryPath == null)
                return;

            if (!Directory.Exists(directoryPath))
            {
                Directory.CreateDirectory(directoryPath);
            }
        }


        private static void CreateFileWhenNotExists(string filename)
        {
            if (!File.Exists(filename))
            {
                var newFileStream = File.Create(filename);
                newFileStream.Close();
            }
        }

        public static void LogFail(LogEntry logEntry)
        {
            try
            {
                string path = Paths.Combine(Paths.LogsFolder, string.Format(FAIL_LOG_FILE_NAME, logEntry.Source));

                EnsurePathExists(path);

                // A fresh stream is opened and disposed for each entry, so nothing stays open
                // between failures.
                using (var output = new StreamOutput(path))
                {
                    output.Write(logEntry);
                }
            }
            catch (Exception exception)
            {
                WindowsEventLogOutput.Log(logEntry, "Ralnetro Enterprise Console Events");
                WindowsEventLogOutput.Log(LogEntry.Exception(() => logEntry.Source, exception, LogEntryType.Warn),
                    "Ralnetro Enterprise Console Events");
            }
        }

        public override bool Equals(object obj)
        {
            return obj != null && Equals(obj as FileOutput);
        }

        private bool Equals(FileOutput other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            // Two outputs are equal when their StreamOutputs compare equal. Two outputs whose
            // setup failed both hold null and so compare equal, which matches their shared hash of
            // 0.
            return Equals(other._streamOutput, _streamOutput);
        }

        public override int GetHashCode()
        {
            return _streamOutput != null ? _streamOutput.GetHashCode() : 0;
        }

        public void Write(LogEntry logEntry)
        {
            _streamOutput.Write(logEntry);
        }

        private void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                _streamOutput?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }
}
