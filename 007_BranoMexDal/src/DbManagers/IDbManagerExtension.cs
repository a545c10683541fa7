/*
 * Contract for per-database maintenance: creating the database file, backing it up with a
 * BackupInfo, checking its size, trimming log entries, restoring, and reading its version record.
 * Each method takes a delegate that returns the root folder rather than a fixed path.
 */
using System;
using System.Collections.Generic;
using BranoMex.Log;
using BranoMex.Entities;
using BranoMex.Contracts.Server;
using BLToolkit.EditableObjects;
using BranoMex.Entities.Db.Config;
using BranoMex.Contracts.Dal;


namespace BranoMex.Dal.DbManagers
{
    public interface IDbManagerExtension
    {
        void EnsureDbExists(Func<string> getRootFolder, bool deleteExistingFile);
        /// <summary>
        /// T picks the version entity type stored in that database; the returned log entries are
        /// left for the caller to dispatch.
        /// </summary>
        List<LogEntry> BackupDb<T>(Func<string> getRootFolder, BackupInfo backupInfo) where T : DbVersionEntity;
        bool CheckDbSize(Func<string> getRootFolder, long maxSize);
        long GetDbSize(Func<string> getRootFolder);
        void Clear(List<LogEntry> logEntries);
        void Clear(List<LogEntry> logEntries,long logSize,long desiredSize);
        void Restore(Func<string> getRootFolder, BackupInfo backupInfo);
        T GetDbVersion<T>(List<LogEntry> logs) where T : DbVersionEntity;
    }
}
