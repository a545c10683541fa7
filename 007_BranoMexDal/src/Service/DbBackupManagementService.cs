/*
 * Keeps database backups as zip files in the backup folder and schedules the recurring maintenance
 * jobs. On start it takes the Maintain wrapper and extension manager from DalManager's DalService
 * and deletes zips whose backup.info entry can't be read or is dated after now. It then schedules
 * a nightly log-database clear, a periodic backup of the Config, Logs and System databases, and a
 * nightly purge of backups older than the configured number of days. Each backup is identified by
 * the XML backup.info inside its zip, and GetBackupInfo records the zip path in OriginalFile so
 * RemoveBackup can delete that exact file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Common;
using BranoMex.Dal.DbManagers;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using Ionic.Zip;
using BranoMex.Log;
using System.Xml.Serialization;
using BranoMex.Dal.Localization;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Dal.Service
{
    using Dal = BranoMex.Dal.Localization.Dal;

    [ServiceId(ServiceId.DbBackupManagementService)]
    public sealed partial class DbBackupManagementService : ServerService, IDbBackupManagementService, IDisposable
    {
        /// <summary>
        /// Set in OnStart from the DalService; null before that.
        /// </summary>
        private DbExtensionManager _extensionManager;
        /// <summary>
        /// DalService.Maintain: it runs an action that receives a log list, and each scheduled job
        /// goes through it.
        /// </summary>
        private Action<Action<List<LogEntry>>> _maintain;
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private BackupServiceManager _backupServiceManager;
        /// <summary>
        /// Folder delegate passed on to each extension's BackupDb.
        /// </summary>
        private readonly Func<string> _getDbFolder;
        private const string ZipExt = "zip";

        public DbBackupManagementService(ServerTools tools, Func<string> getDbFolder) : base(tools)
        {
            _getDbFolder = getDbFolder;
        }
        /// <summary>
        /// Runs a full backup outside the service instance and writes every collected log entry to
        /// the dispatcher in the finally block, so the entries are emitted even if the backup
        /// throws.
        /// </summary>
        internal static void Backup(Func<string> getDbFolder, DbExtensionManager extensionManager, IApplicationTools tools)
        {
            var logs = new List<LogEntry>();

            try
            {
                try
                {
                    BackupDatabases(getDbFolder, extensionManager, tools, logs);
                }
                catch (Exception e)
                {
                    tools.LogException(e, Dal.DbBackupFailed);
                }
            }
            finally
            {
                foreach (var logEntry in logs)
                {
                    tools.Logger.LogOutputDispatcher.Log(logEntry);
                }
            }
        }

        /// <summary>
        /// Maps each zip to its BackupInfo where that info can't be read (value null) or its Time
        /// is after backupSinceTime; with DateTime.Now, a backup stamped 12:00 when it is 10:00 is
        /// counted as invalid.
        /// </summary>
        private Dictionary<FileInfo, BackupInfo> GetInvalidBackupList(DateTime backupSinceTime)
        {
            var result = new Dictionary<FileInfo, BackupInfo>();
            var directory = new DirectoryInfo(Paths.BackupFolder);
            if (!directory.Exists)
            {
                return result;
            }
            foreach (var file in directory.GetFiles($"*.{ZipExt}"))
            {
                var backupInfo = GetBackupInfo(file.FullName, Tools);
                if (backupInfo == null || backupInfo.Time > backupSinceTime)
                {
                    result.Add(file, backupInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Unreadable zips are dropped; a missing folder gives an empty list.
        /// </summary>
        public List<BackupInfo> GetBackupList()
        {
            var result = new List<BackupInfo>();
            var directory = new DirectoryInfo(Paths.BackupFolder);
            if (!directory.Exists)
            {
                return result;
            }

            result.AddRange(directory.GetFiles($"*.{ZipExt}").Select(r => GetBackupInfo(r.FullName, Tools)).Where(r => r != null));
            return result;
        }
        /// <summary>
        /// Returns null instead of throwing: both deserialization errors and zip errors are logged
        /// and swallowed.
        /// </summary>
        private static BackupInfo GetBackupInfo(string fileName, IApplicationTools tools)
        {
            BackupInfo result = null;
            try
            {
                using (var stream = UnZip(fileName, "backup.info"))
                {

                    // An empty stream means the entry was absent, so no deserialization is
                    // attempted and null is returned.
                    if (stream.Length > 0)
                    {
                        var serializer = new XmlSerializer(typeof(BackupInfo));
                        try
                        {
                            result = (BackupInfo)serializer.Deserialize(stream);
                        }
                        catch (InvalidOperationException e)
                        {
                            tools.LogException(e);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                tools.LogException(e);

            }
            // OriginalFile is set only on success, so callers can delete the same zip the info
            // came from.
            if (result != null)


                result.OriginalFile = fileName;

            return result;
        }

        /// <summary>
        /// Extracts one entry into memory; if the entry is missing, the null-conditional skips
        /// extraction and an empty stream is returned. The caller owns and disposes the stream.
        /// </summary>
        private static Stream UnZip(string zipFileName, string entryName)
        {
            var stream = new MemoryStream();
            using (var zipFile = new ZipFile(zipFileName))
            {
                zipFile[entryName]?.Extract(stream);
            }
            if (stream.Length > 0)
            {
                stream.Seek(0, SeekOrigin.Begin);
            }
            return stream;
        }

        /// <summary>
        /// A file that is already gone is a silent no-op; any failure is rethrown as a server error
        /// carrying the message.
        /// </summary>
        public void RemoveBackup(BackupInfo backupInfo)
        {
            try
            {
                if (!File.Exists(backupInfo.OriginalFile)) return;

                File.Delete(backupInfo.OriginalFile);

                Tools.LogInfo(Dal.BackupHasBeenDeleted, backupInfo);
            }
            catch (Exception e)
            {
                throw Tools.BuildServerError(Dal.BackupHasNotBeenDeleted, e.Message);
            }
        }

        /// <summary>
        /// Removes only backups strictly older than backupInfo.Time, so equal times are kept; the
        /// first failure stops the loop and is wrapped again.
        /// </summary>
        public void RemoveOldBackups(BackupInfo backupInfo)
        {
            try
            {
                var backupList = GetBackupList().Where(r => r.Time < backupInfo.Time).ToList();
                foreach (var backup in backupList)
                {
                    RemoveBackup(backup);
                }
            }
            catch (Exception e)
            {
                throw Tools.BuildServerError(Dal.BackupsHasNotBeenDeleted, e.Message);
            }
        }

        public void Dispose()
        {
            _backupServiceManager?.Dispose();
        }

        private void BackupDatabases(Func<string> getDbFolder, List<LogEntry> logs)
        {
            BackupDatabases(getDbFolder, _extensionManager, Tools, logs);
        }

        /// <summary>
        /// The extension is chosen by dbName, and its returned log entries are appended to the
        /// shared list.
        /// </summary>
        public static void BackupDatabase<T>(Func<string> getDbFolder, DbName dbName, BackupInfo backupInfo,DbExtensionManager extensionManager, List<LogEntry> logs) where T : DbVersionEntity
        {
            var extension = extensionManager.GetExtension(dbName);
            logs.AddRange(extension.BackupDb<T>(getDbFolder, backupInfo));
        }

        /// <summary>
        /// One BackupInfo made from a single timestamp is shared by all three databases. An
        /// exception stops the remaining databases and SaveBackup, and is logged rather than
        /// rethrown.
        /// </summary>
        private static void BackupDatabases(Func<string> getDbFolder, DbExtensionManager extensionManager, IApplicationTools tools, List<LogEntry> logs)
        {
            tools.LogInfo(Dal.DbBackupStarted);

            try
            {
                var currentDateTime = DateTime.Now;
                var backupInfo = BackupInfo.Create(currentDateTime);

                // Config
                BackupDatabase<Entities.Db.Config.DbVersion>(getDbFolder, DbName.Config, backupInfo, extensionManager, logs);

                // Log
                BackupDatabase<Entities.Db.Log.DbVersion>(getDbFolder, DbName.Logs, backupInfo, extensionManager, logs);

                // System
                BackupDatabase<Entities.Db.System.DbVersion>(getDbFolder, DbName.System, backupInfo, extensionManager, logs);

                // Reached only after all three databases were backed up.
                BackupServiceManager.SaveBackup(backupInfo);
                // Notification
                tools.LogInfo(Dal.DbBackupCompleted);
            }
            catch (Exception e)
            {
                tools.LogException(e, Dal.DbBackupFailed);
            }
        }

        /// <summary>
        /// Reads the LogDbSize config entry's string value as a 64-bit number.
        /// </summary>
        private static long GetLogDbMaxSize(IDbManagerExecutor executor)
        {
            var logEntry =
                executor.Execute(r => r.FirstOrDefault<ApplicationConfigEntry>(c => c.EntryTypeId == ApplicationConfigEntry.System.LogDbSize.EntryTypeId));

            return Convert.ToInt64(logEntry.EntryValue);
        }
        #region DbBackup

        /// <summary>
        /// The value is in days and may be fractional: "0.5" gives 12 hours.
        /// </summary>
        private static TimeSpan GetDbBackupInterval(IDbManagerExecutor executor)
        {
            var logEntry = executor.Execute(
                    r =>
                        r.FirstOrDefault<ApplicationConfigEntry>(c => c.EntryTypeId == ApplicationConfigEntry.System.DbBackupInterval.EntryTypeId));

            return TimeSpan.FromDays(Convert.ToDouble(logEntry.EntryValue));
        }

        /// <summary>
        /// Number of days a backup is kept, parsed as an int.
        /// </summary>
        private static int GetDbBackupKeepInterval(IDbManagerExecutor executor)
        {
            var logEntry = executor.Execute(r => r.FirstOrDefault<ApplicationConfigEntry>(c => c.EntryTypeId == ApplicationConfigEntry.System.KeepDbBackupDays.EntryTypeId));
            return Convert.ToInt32(logEntry.EntryValue);
        }

        #endregion DbBackup

        protected override void OnStart()
        {
            base.OnStart();

            #region Initialize
            // Assumes DalManager has started and that its DalService is the concrete DalService.
            var dalService = (DalService)ServiceDispatcher.GetService<DalManager>().DalService;
            _maintain = dalService.Maintain;
            _extensionManager = dalService.DbExtensionManager;
            _backupServiceManager = new BackupServiceManager(Tools);
            #endregion

            #region LogDbMaintenance
            // First run is derived from today at 22:00, then it repeats daily, clearing the log
            // database through Maintain.
            var logDbMaintenance = new BackupService(() => _maintain(ClearLogDb), DateTime.Today.AddHours(22).DateTimeToDueTimeSpan(), TimeSpan.FromDays(1));
            #endregion


            #region DBBackup

            var dbBackupInterval = GetDbBackupInterval(_extensionManager.GetExecutor(DbName.Config));
            // Used when no readable backup exists.
            var dueTime = new TimeSpan(0, 0, 0, 3);
            // Invalid zips are removed before the newest backup is chosen; a failed delete is
            // logged and the loop goes on.
            var invalidBackups = GetInvalidBackupList(DateTime.Now);
            foreach (var invalid in invalidBackups)
            {
                try
                {
                    File.Delete(invalid.Key.FullName);
                    Tools.LogWarning(Dal.InvalidBackupHasBeenDeleted, invalid.Key.FullName);
                }
                catch (Exception e)
                {
                    Tools.LogException(e);
                }
            }
            var backupInfo = GetBackupList().OrderBy(r => r.Time).LastOrDefault();
            if (backupInfo != null)
            {
                var diff = DateTime.Now - backupInfo.Time;
                // With a 1-day interval, a backup 30 hours old gives a 3-minute due time, and one
                // 6 hours old gives 18 hours. A negative difference also falls back to 3 minutes.
                if (diff >= dbBackupInterval || diff < TimeSpan.Zero)
                {
                    dueTime = TimeSpan.FromMinutes(3);
                }

                else
                {
                    dueTime = dbBackupInterval - diff;
                }
            }

            // Repeats every dbBackupInterval after the computed first due time.
            var dbBackup = new BackupService(() => _maintain(list => BackupDatabases(_getDbFolder, list)), dueTime, dbBackupInterval);
            // Purge job: first run derived from today at 23:00, then daily.
            var dbBackupDeleter = new BackupService(DeleteBackups, DateTime.Today.AddHours(23).DateTimeToDueTimeSpan(), TimeSpan.FromDays(1));

            #endregion

            // The manager owns these services and disposes them in Dispose or OnStop.
            _backupServiceManager.AddInstances(logDbMaintenance, dbBackup, dbBackupDeleter);
        }
        /// <summary>
        /// The keep interval is read on each run, so config changes apply; with 7 days, backups
        /// older than now minus 7 days are removed.
        /// </summary>
        private void DeleteBackups()
        {
            var config = _extensionManager.GetExecutor(DbName.Config);
            var backupTime = DateTime.Now.AddDays(-GetDbBackupKeepInterval(config));
            RemoveOldBackups(BackupInfo.Create(backupTime));
        }
        /// <summary>
        /// The manager is nulled after disposal, so a later Dispose call finds nothing to dispose
        /// again.
        /// </summary>
        protected override void OnStop()
        {
            _stopEvent.Set();

            _backupServiceManager?.Dispose();

            _backupServiceManager = null;

            _stopEvent.WaitOne(TimeSpan.FromSeconds(2));
        }
    }
}
