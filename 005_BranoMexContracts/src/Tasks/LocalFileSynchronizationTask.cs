using System;
using System.IO;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Task that synchronizes one file to other.
    /// </summary>
    public sealed class LocalFileSynchronizationTask : SynchronizedTask
    {
        /// <summary>
        /// Path to source file.
        /// </summary>
        public string SourceFilePath { get; private set; }


        /// <summary>
        /// Path to destination file.
        /// </summary>
        public string DestinationFilePath { get; private set; }


        /// <summary>
        /// Method to syncronize source file with another operation using global lock.
        /// </summary>
        private readonly Action<Action> _syncSourceFileAction;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="sourceFilePath">Path to source file.</param>
        /// <param name="destinationFilePath">Paths to destination files</param>
        /// <param name="syncSourceFileAction">Method to syncronize source file with another operation using global lock.</param>
        public LocalFileSynchronizationTask(string sourceFilePath, string destinationFilePath, Action<Action> syncSourceFileAction)
            : base(string.Format("Synchronization {0} with {1}", destinationFilePath, sourceFilePath))
        {
            // Copies one file over another when their size or last write time differ, inside this
            // task's write lock and the caller's lock on the source file.
            SourceFilePath = sourceFilePath;
            DestinationFilePath = destinationFilePath;
            _syncSourceFileAction = syncSourceFileAction;
        }


        /// <summary>
        /// Synchronizes files
        /// </summary>
        /// <param name="context">Context that contains the task logger, the task notifier, and flag that indicates if task should notify that progress was changed</param>
        public override void Execute(TaskContext context)
        {
            
            // Two locks nest here: this task's write lock outside and the shared lock around the
            // source file inside, so the source is not replaced mid-copy.
            TryExecuteSynchronizedAction(
                () => _syncSourceFileAction(() => this.DoCopyFile(context.Tools)),
                writeLock: true);
        }

        private void DoCopyFile(IApplicationTools tools)
        {
            // Overwrites the destination; the timestamps are then copied so that CompareFiles sees
            // both files as equal on the next check.
            File.Copy(SourceFilePath, DestinationFilePath, true);
            File.SetCreationTime(DestinationFilePath, File.GetCreationTime(SourceFilePath));
            File.SetLastWriteTime(DestinationFilePath, File.GetLastWriteTime(SourceFilePath));
            tools.LogDebug(Localization.UpdateService.FileCopied, SourceFilePath, DestinationFilePath);
        }

        private void MarshalReleaseComObject(object obj)
        {
            if (obj != null && System.Runtime.InteropServices.Marshal.IsComObject(obj))
            {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
            }
        }

        /// <summary>
        /// Reads ProductVersion from the destination treated as an MSI database; returns an empty
        /// string if the file is missing or cannot be read.
        /// </summary>
        public string GetFileVersion(IApplicationTools tools)
        {
            var version = string.Empty;
            if (!System.IO.File.Exists(DestinationFilePath))
            {
                return version;
            }

            WindowsInstaller.Installer installer = null;
            WindowsInstaller.Database db = null;
            WindowsInstaller.View view = null;
            WindowsInstaller.Record record = null;

            try
            {
                installer = new WindowsInstaller.Installer();
                // Mode 0 opens the database read-only.
                db = installer.OpenDatabase(DestinationFilePath, 0);
                view = db.OpenView("SELECT * FROM Property WHERE Property = 'ProductVersion'");
                view.Execute();
                record = view.Fetch();
                // Field 2 of the Property row is the value; the text "20" is put in front of it.
                version = "20" + record[2];
            }
            catch (Exception exception)
            {
                tools.LogException(exception);
                version = string.Empty;
            }
            finally
            {
                // Every COM object is released even on failure, because unreleased ones keep the
                // database file open.
                MarshalReleaseComObject(installer);
                MarshalReleaseComObject(db);
                MarshalReleaseComObject(view);
                MarshalReleaseComObject(record);
            }
            
            return version;
        }


        /// <summary>
        /// Checks if task needed.
        /// </summary>
        /// <returns>Flag that show if file synchronization task required.</returns>
        public bool CompareFiles(IApplicationTools tools)
        {
            // With no source there is nothing to copy, so no synchronization is needed.
            if (!File.Exists(SourceFilePath))
            {
                return false;
            }

            if (!File.Exists(DestinationFilePath))
            {
                return true; 
            }

            var source = new FileInfo(SourceFilePath);
            var destination = new FileInfo(DestinationFilePath);

            // Files count as equal when length and last write time match; contents are not
            // compared.
            var areEqual = source.Length == destination.Length && source.LastWriteTime == destination.LastWriteTime;

            if (areEqual)
            {
                tools.LogDebug(Localization.UpdateService.FilesAreEqual, SourceFilePath, DestinationFilePath);
            }
            return !areEqual;
        }
    }
}
