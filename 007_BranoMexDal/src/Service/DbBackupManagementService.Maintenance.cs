using System.Collections.Generic;
using BranoMex.Entities;
using BranoMex.Log;

namespace BranoMex.Dal.Service
{
    /// <summary>
    /// The log database cleanup that OnStart schedules, and the backup on request.
    /// </summary>
    public sealed partial class DbBackupManagementService
    {
        /// <summary>
        /// Backs up all three databases now, while every other request waits.
        /// </summary>
        public void Backup()
        {
            _maintain(list => BackupDatabases(_getDbFolder, list));
        }

        /// <summary>
        /// Prunes the oldest log messages once the log database is bigger than the configured
        /// LogDbSize, which counts tens of kilobytes.
        /// </summary>
        private void ClearLogDb(List<LogEntry> logEntries)
        {
            var extension = _extensionManager.GetExtension(DbName.Logs);
            var maxSize = GetLogDbMaxSize(_extensionManager.GetExecutor(DbName.Config)) * 10 * 1024;
            if (!extension.CheckDbSize(_getDbFolder, maxSize))
            {
                extension.Clear(logEntries, extension.GetDbSize(_getDbFolder), maxSize);
            }
        }
    }
}
