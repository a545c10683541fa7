/*
 * Creates one extension per database on first request and caches it. The SQLite extension or the
 * default one is chosen from the database type. Each extension gets its own database's executor,
 * so its work runs through that executor.
 */
using System.Collections.Generic;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;

namespace BranoMex.Dal.DbManagers
{
    public sealed class DbExtensionManager
    {
        private readonly Dictionary<DbName, IDbManagerExtension> _extensions;
        private readonly DbConfigurationManager _configurationManager;
        private readonly IApplicationTools _tools;
        private readonly Dictionary<DbName, IDbManagerExecutor> _dbExecutorMap;

        public DbExtensionManager(IApplicationTools tools, DbConfigurationManager configurationManager, Dictionary<DbName, IDbManagerExecutor> dbExecutorMap)
        {
            _tools = tools;
            _configurationManager = configurationManager;
            _extensions = new Dictionary<DbName, IDbManagerExtension>();
            _dbExecutorMap = dbExecutorMap;
        }

        public IDbManagerExtension GetExtension(DbName dbName)
        {
            IDbManagerExtension extension;
            // The type is looked up even on a cache hit; a name missing from the type map throws
            // KeyNotFoundException.
            var dbType = _configurationManager.GetDbType(dbName);
            if (!_extensions.TryGetValue(dbName, out extension))
            {
                switch (dbType)
                {
                    case DbType.SQLite:
                        extension = new SQLiteDbManagerExtension(_tools, _configurationManager, GetExecutor(dbName));
                        break;
                    default:
                        extension = new DefaultDbManagerExtension(_tools, _configurationManager, GetExecutor(dbName));
                        break;
                }
                // Cached, so later calls for the same name return the same instance.
                _extensions.Add(dbName, extension);
            }
            return extension;
        }

        public IDbManagerExecutor GetExecutor(DbName dbName)
        {
            // Throws KeyNotFoundException for any name that was not in the map given to the
            // constructor.
            return _dbExecutorMap[dbName];
        }
    }
}
