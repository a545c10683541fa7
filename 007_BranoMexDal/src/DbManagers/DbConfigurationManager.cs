/*
 * Resolves, for each database name, its connectionStrings entry in the application configuration,
 * the database type derived from the entry's provider name, and the matching BLToolkit data
 * provider. For SQLite entries, the configured connection string is replaced by one pointing at
 * the database file under the folder that getDbFolder returns. Other entries are used as
 * configured. Types are computed once in the constructor, but settings are rebuilt on every call,
 * so the folder function runs again each time.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using BranoMex.Entities;
using BLToolkit.Data.DataProvider;

namespace BranoMex.Dal.DbManagers
{
    public sealed class DbConfigurationManager
    {
        private readonly Dictionary<DbName, DbType> _typeMap;
        /// <summary>
        /// Maps each database to the name of its entry in the connectionStrings section.
        /// </summary>
        private readonly Dictionary<DbName, string> _connectionStringExpressionMap;
        private readonly Func<string> _getDbFolder;

        public DbConfigurationManager(Func<string> getDbFolder)
        {
            _getDbFolder = getDbFolder;

            // Must be filled before _typeMap, because building the types reads the connection
            // strings through this map.
            _connectionStringExpressionMap = new Dictionary<DbName, string>
            {
                {DbName.System, "SystemConnectionString"},
                {DbName.Logs, "LogsConnectionString"},
                {DbName.Config, "ConfigConnectionString"},
            };

            _typeMap = new Dictionary<DbName, DbType>
            {
                {DbName.System, GetDbType(GetConnectionStringSettings(DbName.System).ProviderName)},
                {DbName.Logs, GetDbType(GetConnectionStringSettings(DbName.Logs).ProviderName)},
                {DbName.Config, GetDbType(GetConnectionStringSettings(DbName.Config).ProviderName)},
            };
        }

        /// <summary>
        /// Picks the rewrite from the raw entry's provider name: SQLite entries are rewritten and
        /// any other entry is returned unchanged.
        /// </summary>
        private static Func<ConnectionStringSettings, DbName, ConnectionStringSettings> GetConnectionStringSettingsProvider(Func<string> getDbFolder, ConnectionStringSettings connectionStringSettings)
        {
            switch (GetDbType(connectionStringSettings.ProviderName))
            {
                case DbType.SQLite:
                    {
                        return (settings, dbName) => SQLiteConnectionStringSettingsProvider(getDbFolder, settings, dbName);
                    }
                default:
                    {
                        return DefaultConnectionStringSettingsProvider;
                    }
            }
        }

        public ConnectionStringSettings GetConnectionStringSettings(DbName dbName)
        {
            var connectionStringPath = _connectionStringExpressionMap[dbName];
            // An entry with this name must exist, since the next step reads its ProviderName.
            var connectionStringSettings = ConfigurationManager.ConnectionStrings[connectionStringPath];
            connectionStringSettings = GetConnectionStringSettingsProvider(_getDbFolder, connectionStringSettings)(connectionStringSettings, dbName);
            return connectionStringSettings;
        }

        private static ConnectionStringSettings SQLiteConnectionStringSettingsProvider(Func<string> getDbFolder, ConnectionStringSettings settings, DbName dbName)
        {
            // Only the path comes from the folder function, quoted; the entry's name and provider
            // name are carried over unchanged.
            var connectionString = string.Format("data source=\"{0}\"", SQLiteDbManagerExtension.GetDbFullPath(getDbFolder, dbName));
            var connectionStringSettings = new ConnectionStringSettings(settings.Name, connectionString, settings.ProviderName);
            return connectionStringSettings;
        }

        private static ConnectionStringSettings DefaultConnectionStringSettingsProvider(ConnectionStringSettings settings, DbName dbName)
        {
            return settings;
        }

        public DataProviderBase GetProvider(DbName dbName)
        {
            var dbType = GetDbType(dbName);
            switch (dbType)
            {
                case DbType.SQLite:
                    // Every type other than SQLite, Unknown included, gets the SQL Server
                    // provider.
                    return new SQLiteDataProvider();
                default:
                    return new SqlDataProvider();
            }
        }

        public DbType GetDbType(DbName dbName)
        {
            return _typeMap[dbName];
        }

        private static DbType GetDbType(string providerName)
        {
            // The match is exact and case-sensitive; every other provider name maps to Unknown.
            switch (providerName)
            {
                case "System.Data.SQLite":
                    return DbType.SQLite;
                default:
                    return DbType.Unknown;
            }
        }
    }
}
