/*
 * Coordinates access to three databases (logs, config, system) through executors that share one
 * reader-writer lock. Ordinary requests take the read lock, so they can run side by side, while
 * Maintain takes the write lock and shuts them out. The constructor builds the executors and an
 * extension manager over one shared configuration manager. It then makes sure each database
 * exists, optionally backs up when any of them needs migration, and migrates all three. Log
 * entries gathered during maintenance are dispatched only after the write lock has been released.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Dal.DbManagers;
using BranoMex.Dal.DbVersions;
using BranoMex.Dal.Localization;
using BranoMex.Dal.Service;
using BranoMex.Entities;
using BranoMex.Log;

namespace BranoMex.Dal
{
    public sealed class Dal
    {
        /// <summary>
        /// Supplies the logger for maintenance entries and is handed to migrations and backups.
        /// </summary>
        private readonly IApplicationTools _applicationTools;

        /// <summary>
        /// A thread holding the write lock in Maintain can still enter the read lock through an
        /// executor, because recursion is enabled.
        /// </summary>
        private readonly ReaderWriterLockSlim _locker;

        public IDbManagerExecutor LogExecutor { get; }

        public IDbManagerExecutor ConfigExecutor { get; }

        public IDbManagerExecutor SystemExecutor { get; }

        internal DbExtensionManager ExtensionManager { get; }

        /// <summary>
        /// Builds the executors over the configured databases, then creates or migrates the
        /// databases in getDbFolder. Recursion is allowed because a request may start another
        /// request, and maintenance runs requests, on the same thread.
        /// </summary>
        public Dal(IApplicationTools applicationTools, Func<string> getDbFolder, bool deleteExisting, bool backup)
        {
            _applicationTools = applicationTools;
            _locker = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);

            var configurationManager = new DbConfigurationManager(getDbFolder);
            // Each executor gets a factory rather than a manager, so every request builds and
            // disposes a fresh manager with ApplicationTools already set.
            LogExecutor = new Executor(() => new LogDbManager(configurationManager) { ApplicationTools = applicationTools }, DbName.Logs, ExecuteRequest);
            ConfigExecutor = new Executor(() => new ConfigDbManager(configurationManager) { ApplicationTools = applicationTools }, DbName.Config, ExecuteRequest);
            SystemExecutor = new Executor(() => new SystemDbManager(configurationManager) { ApplicationTools = applicationTools }, DbName.System, ExecuteRequest);
            // The extension manager gets these same executors, so database work done by extensions
            // also passes through ExecuteRequest and its read lock.
            ExtensionManager = new DbExtensionManager(applicationTools, configurationManager, new Dictionary<DbName, IDbManagerExecutor>
            {
                { DbName.Logs, LogExecutor },
                { DbName.Config, ConfigExecutor },
                { DbName.System, SystemExecutor }
            });

            // Must run last, because it uses ExtensionManager and the three executors created
            // above.
            InitializeDb(getDbFolder, deleteExisting, backup);
        }
        
        /// <summary>
        /// Runs action under the write lock, so no request runs at the same time. The action
        /// appends entries to the list instead of logging directly. If action throws, the lock is
        /// still released, the exception propagates and the collected entries are not logged.
        /// </summary>
        internal void Maintain(Action<List<LogEntry>> action)
        {
            var logEntries = new List<LogEntry>();
            _locker.EnterWriteLock();
            try
            {
                action(logEntries);
            }
            finally
            {
                _locker.ExitWriteLock();
            }

            foreach (var logEntry in logEntries)
            {
                _applicationTools.Logger.LogOutputDispatcher.Log(logEntry);
            }
        }

        /// <summary>
        /// Passed to every executor. Each request runs inside the read lock, so requests on several
        /// threads overlap but wait while Maintain holds the write lock.
        /// </summary>
        private void ExecuteRequest(Action action)
        {
            _locker.EnterReadLock();
            try
            {
                action();
            }
            finally
            {
                _locker.ExitReadLock();
            }
        }

        private void InitializeDb(Func<string> getDbFolder, bool deleteExisting, bool backup)
        {
            var migrationMap = new MigrationMap();

            // All three databases are made to exist first, so the backup check and migration below
            // have a database to open.
            ExtensionManager.GetExtension(DbName.Logs).EnsureDbExists(getDbFolder, deleteExisting);
            ExtensionManager.GetExtension(DbName.Config).EnsureDbExists(getDbFolder, deleteExisting);
            ExtensionManager.GetExtension(DbName.System).EnsureDbExists(getDbFolder, deleteExisting);

            // Backup runs before migration, so it captures each database as it was before
            // migration.
            if (backup)
            {
                DoBackup(migrationMap, getDbFolder);
            }

            // One delegate serves all three executors; each call receives that executor's own
            // manager, and the migration map decides what to apply to it.
            Action<IDbManager> dbAction = dbManager => migrationMap.Migrate(dbManager, _applicationTools);
            LogExecutor.Execute(dbAction);
            ConfigExecutor.Execute(dbAction);
            SystemExecutor.Execute(dbAction);
        }

        private void DoBackup(MigrationMap migrationMap, Func<string> getDbFolder)
        {
            // The || operators short-circuit. If the logs database needs migration, the config and
            // system databases are not queried and a backup still runs.
            var doBackup = LogExecutor.Execute(migrationMap.IsMigrationRequired);
            doBackup = doBackup || ConfigExecutor.Execute(migrationMap.IsMigrationRequired);
            doBackup = doBackup || SystemExecutor.Execute(migrationMap.IsMigrationRequired); 
            if (doBackup)
            {
                DbBackupManagementService.Backup(getDbFolder, ExtensionManager, _applicationTools);
            }
        }
    }
}
