using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Log;
using BranoMex.Log;

namespace BranoMex.Dal.DbManagers
{
    using Dal = BranoMex.Dal.Localization.Dal;

    /// <summary>
    /// Maintenance of a database that is not a file of this server (any type but SQLite): it is
    /// reached through its executor only, so it can be checked and cleared but not copied.
    /// </summary>
    public class DefaultDbManagerExtension : IDbManagerExtension
    {
        public DefaultDbManagerExtension(IApplicationTools tools, DbConfigurationManager configurationManager, IDbManagerExecutor executor)
        {
            Tools = tools;
            ConfigurationManager = configurationManager;
            Executor = executor;
        }

        protected IApplicationTools Tools { get; }

        protected DbConfigurationManager ConfigurationManager { get; }

        protected IDbManagerExecutor Executor { get; }

        protected DbName DbName => Executor.DbName;

        protected string LogSource()
        {
            return Tools.Logger.GetApplicationName();
        }

        /// <summary>
        /// The database must exist already; opening a connection proves it.
        /// </summary>
        public virtual void EnsureDbExists(Func<string> getRootFolder, bool deleteExistingFile)
        {
            Executor.Execute(dbManager => dbManager.Connection);
        }

        public virtual List<LogEntry> BackupDb<T>(Func<string> getRootFolder, BackupInfo backupInfo) where T : DbVersionEntity
        {
            return new List<LogEntry> { LogEntry.Warn(LogSource, Tools.GetString(Dal.SQLiteDbExpceted), DbName.ToString()) };
        }

        /// <summary>
        /// True while the database is no bigger than maxSize bytes.
        /// </summary>
        public bool CheckDbSize(Func<string> getRootFolder, long maxSize)
        {
            return GetDbSize(getRootFolder) <= maxSize;
        }

        /// <summary>
        /// The size is known only for database files; here it is 0.
        /// </summary>
        public virtual long GetDbSize(Func<string> getRootFolder)
        {
            return 0;
        }

        /// <summary>
        /// Deletes every log message.
        /// </summary>
        public void Clear(List<LogEntry> logEntries)
        {
            Executor.Execute(dbManager => dbManager.Truncate<LogMessage>());
            Shrink(logEntries);
            logEntries.Add(LogEntry.Info(LogSource, Tools.GetString(Dal.DbCleared, DbName)));
        }

        /// <summary>
        /// Deletes the oldest log messages in the share the database is bigger than desiredSize,
        /// e.g. logSize 150 and desiredSize 100 delete the oldest third.
        /// </summary>
        public void Clear(List<LogEntry> logEntries, long logSize, long desiredSize)
        {
            Executor.Execute(dbManager =>
            {
                int count = dbManager.GetCount<LogMessage>();
                int toDelete = (int)Math.Ceiling(count * (double)(logSize - desiredSize) / logSize);
                if (toDelete <= 0)
                {
                    return;
                }
                long lastId = dbManager.GetSortedItemList<LogMessage, long>(message => message.MessageId, false, toDelete).Last().MessageId;
                dbManager.Delete<LogMessage>(message => message.MessageId <= lastId);
            });
            Shrink(logEntries);
            logEntries.Add(LogEntry.Info(LogSource, Tools.GetString(Dal.DbCleared, DbName)));
        }

        /// <summary>
        /// Gives the space of deleted rows back; nothing to do here.
        /// </summary>
        protected virtual void Shrink(List<LogEntry> logEntries)
        {
        }

        public virtual void Restore(Func<string> getRootFolder, BackupInfo backupInfo)
        {
            Tools.LogWarning(Dal.SQLiteDbExpceted);
        }

        /// <summary>
        /// The stored version row, or null (with a log entry) when it can't be read.
        /// </summary>
        public T GetDbVersion<T>(List<LogEntry> logs) where T : DbVersionEntity
        {
            try
            {
                return Executor.Execute(dbManager => dbManager.FirstOrDefault<T>());
            }
            catch (Exception e)
            {
                logs.Add(LogEntry.Exception(LogSource, e, Tools.GetString(Dal.SQLiteDbManagerExtensionError, DbName, e.Message)));
                return null;
            }
        }
    }
}
