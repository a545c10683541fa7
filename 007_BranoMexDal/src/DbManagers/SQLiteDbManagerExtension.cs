using System;
using System.Collections.Generic;
using System.IO;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Dal.Service;
using BranoMex.Entities;
using BranoMex.Log;
using Ionic.Zip;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Dal.DbManagers
{
    using Dal = BranoMex.Dal.Localization.Dal;

    /// <summary>
    /// Maintenance of a SQLite database: one file in the database folder, created, copied into
    /// backups, restored from them and shrunk as a file.
    /// </summary>
    public sealed class SQLiteDbManagerExtension : DefaultDbManagerExtension
    {
        public SQLiteDbManagerExtension(IApplicationTools tools, DbConfigurationManager configurationManager, IDbManagerExecutor executor)
            : base(tools, configurationManager, executor)
        {
        }

        /// <summary>
        /// The database's file in the folder: pelvevoConfig.db3, pelvevoLogs.db3 or
        /// pelvevoSystem.db3.
        /// </summary>
        public static string GetDbFullPath(Func<string> getDbFolder, DbName dbName)
        {
            switch (dbName)
            {
                case DbName.Config:
                    return Path.Combine(getDbFolder(), Paths.CONFIG_DB);
                case DbName.Logs:
                    return Path.Combine(getDbFolder(), Paths.LOGS_DB);
                case DbName.System:
                    return Path.Combine(getDbFolder(), Paths.SYSTEM_DB);
                default:
                    throw new ArgumentOutOfRangeException(nameof(dbName), dbName, null);
            }
        }

        /// <summary>
        /// Creates the folder and, by opening it, the empty database file.
        /// </summary>
        public override void EnsureDbExists(Func<string> getRootFolder, bool deleteExistingFile)
        {
            var dbPath = GetDbFullPath(getRootFolder, DbName);
            Directory.CreateDirectory(Path.GetDirectoryName(dbPath));
            if (deleteExistingFile && File.Exists(dbPath))
            {
                File.Delete(dbPath);
            }
            Tools.LogInfo(Dal.ConnectionString, DbName, dbPath);
            base.EnsureDbExists(getRootFolder, deleteExistingFile);
        }

        /// <summary>
        /// Copies the file into the backup's folder and records the database and its version in
        /// backupInfo. A database whose version can't be read is not copied.
        /// </summary>
        public override List<LogEntry> BackupDb<T>(Func<string> getRootFolder, BackupInfo backupInfo)
        {
            var logs = new List<LogEntry>();
            var dbPath = GetDbFullPath(getRootFolder, DbName);
            if (!File.Exists(dbPath))
            {
                logs.Add(LogEntry.Warn(LogSource, Tools.GetString(Dal.DatabaseFileHasNotBeenFound, DbName)));
                return logs;
            }

            var version = GetDbVersion<T>(logs);
            if (version == null)
            {
                logs.Add(LogEntry.Warn(LogSource, Tools.GetString(Dal.DatabaseBackUpHasBeenCancelled, DbName)));
                return logs;
            }

            var backupFolder = BackupServiceManager.GetBackupFolder(backupInfo);
            Directory.CreateDirectory(backupFolder);
            File.Copy(dbPath, Path.Combine(backupFolder, Path.GetFileName(dbPath)), true);
            backupInfo.DbBackups.Add(new DbInfo { DbName = DbName, Version = version.Value });
            logs.Add(LogEntry.Info(LogSource, Tools.GetString(Dal.DatabaseHasBeenBackedUp, DbName)));
            return logs;
        }

        public override long GetDbSize(Func<string> getRootFolder)
        {
            return new FileInfo(GetDbFullPath(getRootFolder, DbName)).Length;
        }

        /// <summary>
        /// VACUUM rewrites the file without the deleted rows; it needs free disk space as big as
        /// the database.
        /// </summary>
        protected override void Shrink(List<LogEntry> logEntries)
        {
            try
            {
                Executor.Execute(dbManager =>
                {
                    var command = dbManager.Connection.CreateCommand();
                    command.CommandText = "VACUUM";
                    command.ExecuteNonQuery();
                });
            }
            catch (Exception e)
            {
                logEntries.Add(LogEntry.Exception(LogSource, e, Tools.GetString(Dal.DbShrinkFailed)));
            }
        }

        /// <summary>
        /// Replaces the database file with its copy in the backup archive backupInfo.OriginalFile.
        /// </summary>
        public override void Restore(Func<string> getRootFolder, BackupInfo backupInfo)
        {
            var dbPath = GetDbFullPath(getRootFolder, DbName);
            using (var zipFile = new ZipFile(backupInfo.OriginalFile))
            {
                var entry = zipFile[Path.GetFileName(dbPath)];
                if (entry == null)
                {
                    Tools.LogWarning(Dal.DatabaseFileHasNotBeenFound, DbName);
                    return;
                }
                using (var stream = File.Create(dbPath))
                {
                    entry.Extract(stream);
                }
            }
            Tools.LogInfo(Dal.DatabaseHasBeenRestored, DbName);
        }
    }
}
