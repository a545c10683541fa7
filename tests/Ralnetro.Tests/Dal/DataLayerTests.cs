/*
 * Each test starts the data layer on its own fresh temp database folder and gathers every log
 * message, so migration counts can be compared between starts. Start builds a new DalManager on
 * that same folder every time, so a second call reopens the databases the first one created and
 * migrated. The helpers read tables, stored versions and configuration values through the
 * per-database executors. The backup test lowers the stored config version so that a start with
 * backup saves all three databases and a restore brings back an earlier value. Dispose deletes the
 * temp folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using BranoMex.Common;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Dal.DbManagers;
using BranoMex.Dal.Service;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.Log.Outputs;
using Xunit;

namespace Ralnetro.Tests.Dal
{
    /// <summary>
    /// The data layer as the server starts it: DalManager on a database folder, the three SQLite
    /// databases under it (connection strings from the test assembly's App.config).
    /// </summary>
    public sealed class DataLayerTests : IDisposable
    {
        /// <summary>
        /// The database folder sits under a temp directory named with a new GUID, so each test
        /// instance has its own databases and Dispose can delete that parent with everything in it.
        /// </summary>
        private readonly string _dbFolder = Path.Combine(Path.GetTempPath(), "RalnetroDal" + Guid.NewGuid().ToString("N"), Paths.DB_FOLDER_NAME);
        private readonly ServerTools _tools;
        private readonly List<string> _messages = new List<string>();

        public DataLayerTests()
        {
            BLToolkit.MonoRuntime.Register();
            _tools = new ServerTools(new ManualResetEvent(false), "LORDEMEXServer");
            // The lock guards the shared list, which the logger appends to and MigrationMessages
            // counts.
            _tools.Logger.LogOutputDispatcher.AttachOutput(new LogOutput(entry =>
            {
                lock (_messages)
                {
                    _messages.Add(entry.Message);
                }
            }));
        }

        public void Dispose()
        {
            _tools.Dispose();
            // GetDirectoryName gives the GUID directory, so the recursive delete removes the
            // database folder along with it.
            Directory.Delete(Path.GetDirectoryName(_dbFolder), true);
        }

        /// <summary>
        /// Every call opens the same folder again. A test that calls Start twice therefore reads on
        /// the second start what the first one wrote to the database files.
        /// </summary>
        private IDalService Start(bool backup = false)
        {
            var dalManager = new DalManager(_tools, () => _dbFolder, false, backup);
            dalManager.Start();
            return dalManager.DalService;
        }

        /// <summary>
        /// Null messages are skipped. Comparing the count before and after a start shows whether
        /// that start applied any migration.
        /// </summary>
        private int MigrationMessages()
        {
            lock (_messages)
            {
                return _messages.Count(message => message != null && message.StartsWith("Db migration: Applying"));
            }
        }

        /// <summary>
        /// Any name other than Config or Logs falls through to the system executor.
        /// </summary>
        private static IDbManagerExecutor GetExecutor(IDalService dalService, DbName dbName)
        {
            switch (dbName)
            {
                case DbName.Config:
                    return dalService.ConfigDbExecutor;
                case DbName.Logs:
                    return dalService.LogDbExecutor;
                default:
                    return dalService.SystemDbExecutor;
            }
        }

        /// <summary>
        /// The query runs inside Execute, so it uses the connection of that executor's database
        /// manager and lists every table recorded in sqlite_master.
        /// </summary>
        private static List<string> GetTables(IDbManagerExecutor executor)
        {
            return executor.Execute(dbManager =>
            {
                var command = dbManager.Connection.CreateCommand();
                command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
                var tables = new List<string>();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        tables.Add(reader.GetString(0));
                    }
                }
                return tables;
            });
        }

        /// <summary>
        /// Each database has its own DbVersion entity type, so the switch picks the matching one.
        /// If no version row exists, .Value throws a NullReferenceException and the test fails.
        /// </summary>
        private static string GetStoredVersion(IDalService dalService, DbName dbName)
        {
            switch (dbName)
            {
                case DbName.Config:
                    return dalService.ConfigDbExecutor.Execute(db => db.FirstOrDefault<BranoMex.Entities.Db.Config.DbVersion>()).Value;
                case DbName.Logs:
                    return dalService.LogDbExecutor.Execute(db => db.FirstOrDefault<BranoMex.Entities.Db.Log.DbVersion>()).Value;
                default:
                    return dalService.SystemDbExecutor.Execute(db => db.FirstOrDefault<BranoMex.Entities.Db.System.DbVersion>()).Value;
            }
        }

        private static string GetConfigValue(IDalService dalService, ApplicationConfigEntry entry)
        {
            return dalService.ConfigDbExecutor.Execute(db => db.FirstOrDefault<ApplicationConfigEntry>(e => e.EntryTypeId == entry.EntryTypeId)).EntryValue;
        }

        /// <summary>
        /// The first lambda picks the row to update by EntryTypeId. The second gives the columns to
        /// write, EntryValue and Modified.
        /// </summary>
        private static void SetConfigValue(IDalService dalService, ApplicationConfigEntry entry, string value)
        {
            var modified = new List<ApplicationConfigEntry> { new ApplicationConfigEntry { EntryTypeId = entry.EntryTypeId, Name = entry.Name, EntryValue = value } };
            dalService.ConfigDbExecutor.Execute(db => db.SaveConfiguration(modified,
                config => e => e.EntryTypeId == config.EntryTypeId,
                config => e => new ApplicationConfigEntry { EntryValue = config.EntryValue, Modified = config.Modified }));
        }

        // The versions of the last migration points MigrationMap lists.
        private static readonly Dictionary<DbName, string> LatestVersions = new Dictionary<DbName, string>
        {
            { DbName.Config, "1.0.43.0" },
            { DbName.Logs, "1.0.16.0" },
            { DbName.System, "1.0.64.0" }
        };

        [Fact]
        public void FirstStartCreatesAndMigratesTheDatabasesAndSecondStartMigratesNothing()
        {
            var dalService = Start();

            Assert.True(MigrationMessages() > 0);
            foreach (DbName dbName in new[] { DbName.Config, DbName.Logs, DbName.System })
            {
                // The file is expected at the path the extension derives from the same folder
                // function and database name.
                Assert.True(File.Exists(SQLiteDbManagerExtension.GetDbFullPath(() => _dbFolder, dbName)), dbName + " file");

                // Every entity's table is in its database and its mapped columns can be read.
                var executor = GetExecutor(dalService, dbName);
                var tables = GetTables(executor);
                foreach (var type in EntityManager.GetKeys().Where(type => EntityManager.GetDbName(type) == dbName))
                {
                    Assert.Contains(EntityManager.GetTableName(type), tables);
                    // The entity type is only known at run time, so the parameterless generic
                    // GetItemList is found by reflection and closed over each type. A column
                    // mapped on the entity but missing from the table makes the call fail.
                    var getItemList = typeof(IDbManager).GetMethods().Single(m => m.Name == "GetItemList" && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 0);
                    executor.Execute(db => getItemList.MakeGenericMethod(type).Invoke(db, null));
                }

                Assert.Equal(LatestVersions[dbName], GetStoredVersion(dalService, dbName));
                // After migration the database must not be reported as outdated, so a later start
                // has nothing to apply.
                Assert.False(executor.Execute(db => db.CheckDbOutdated()));
            }

            // Every seeded operation argument belongs to a seeded operation.
            Assert.False(dalService.SystemDbExecutor.Execute(db =>
            {
                var command = db.Connection.CreateCommand();
                // foreign_key_check returns one row per OperationArguments row whose reference is
                // broken. A first Read that returns false means there are none.
                command.CommandText = "PRAGMA foreign_key_check(OperationArguments)";
                using (var reader = command.ExecuteReader())
                    return reader.Read();
            }));

            var migrationsOfFirstStart = MigrationMessages();
            // The second start on the same folder must log no new "Applying" messages.
            Start();
            Assert.Equal(migrationsOfFirstStart, MigrationMessages());
        }

        [Fact]
        public void ConfigurationValueWrittenThroughTheDalIsReadAfterReopening()
        {
            // The value is written through one start and read through a new one, so it has to come
            // back from the database file.
            SetConfigValue(Start(), ApplicationConfigEntry.System.LogDbSize, "250");

            Assert.Equal("250", GetConfigValue(Start(), ApplicationConfigEntry.System.LogDbSize));
        }

        [Fact]
        public void AgentRecordCreatedThroughTheDalKeepsItsComputer()
        {
            var system = Start().SystemDbExecutor;

            // The record is read back by ComputerId, which shows the value was stored in its
            // column.
            system.Execute(db => db.Create(new EAMInfo { ComputerId = 7 }));

            Assert.NotNull(system.Execute(db => db.FirstOrDefault<EAMInfo>(e => e.ComputerId == 7)));
        }

        [Fact]
        public void UpdateArgumentsAreStoredUnderTheirOwnNames()
        {
            var help = OperationArgument.Update.Help;

            // The seeded argument is looked up by its operation and argument name. Its id must
            // equal the one the Update.Help constant carries.
            var stored = Start().SystemDbExecutor.Execute(db => db.FirstOrDefault<OperationArgument>(a => a.OperationId == help.OperationId && a.ArgumentName == OperationArgument.Update.Arguments.Help));

            Assert.Equal(help.OperationArgumentId, stored.OperationArgumentId);
        }

        [Fact]
        public void BackupZipIsWrittenAndRestoresTheConfigDatabase()
        {
            var dalService = Start();
            SetConfigValue(dalService, ApplicationConfigEntry.System.LogDbSize, "111");
            // An older stored version makes the config database due for migration, and a start
            // with backup saves the databases before migrating.
            dalService.ConfigDbExecutor.Execute(db => db.UpdateItem<BranoMex.Entities.Db.Config.DbVersion>(v => true, v => new BranoMex.Entities.Db.Config.DbVersion { Value = "1.0.42.0" }));
            var backupService = new DbBackupManagementService(_tools, () => _dbFolder);
            // Backups that existed before this test are recorded so that Single can pick out the
            // one this start wrote. Single fails if there is none or more than one.
            var backupsBefore = backupService.GetBackupList().Select(b => b.OriginalFile).ToList();

            dalService = Start(backup: true);

            var backup = backupService.GetBackupList().Single(b => !backupsBefore.Contains(b.OriginalFile));
            try
            {
                Assert.True(File.Exists(backup.OriginalFile));
                // All three databases are in the backup. Sorting makes the comparison independent
                // of the order they were stored in.
                Assert.Equal(new List<DbName> { DbName.Config, DbName.Logs, DbName.System }, backup.DbBackups.Select(d => d.DbName).OrderBy(d => d).ToList());
                // The config entry records the lowered version, so the backup was taken before the
                // migration ran.
                Assert.Equal("1.0.42.0", backup.DbBackups.Single(d => d.DbName == DbName.Config).Version);

                // Writing 222 after the backup means that reading 111 later proves the restore
                // replaced the file.
                SetConfigValue(dalService, ApplicationConfigEntry.System.LogDbSize, "222");
                // Only the config executor is given, which is enough to get the config extension
                // that performs the restore.
                var extensionManager = new DbExtensionManager(_tools, new DbConfigurationManager(() => _dbFolder), new Dictionary<DbName, IDbManagerExecutor>
                {
                    { DbName.Config, dalService.ConfigDbExecutor }
                });
                extensionManager.GetExtension(DbName.Config).Restore(() => _dbFolder, backup);

                var restored = Start();
                Assert.Equal("111", GetConfigValue(restored, ApplicationConfigEntry.System.LogDbSize));
            }
            finally
            {
                // The backup is removed whatever the assertions did.
                backupService.RemoveBackup(backup);
            }
        }
    }
}
