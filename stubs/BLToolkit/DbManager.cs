// Stand-in for BLToolkit's DbManager (BLToolkit is served by no registry): one connection to one
// database, handing on to a linq2db DataConnection with the BLToolkit attribute mapping.
using System;
using System.Data;
using BLToolkit.Data.DataProvider;
using BLToolkit.Data.Linq;
using BLToolkit.Reflection;
using LinqToDB;
using LinqToDB.Data;

namespace BLToolkit.Data
{
    public class DbManager : IDisposable
    {
        // Runs before any linq2db type is loaded: every member below touches linq2db only after it.
        static DbManager()
        {
            MonoRuntime.Register();
        }

        private readonly DataConnection _dataConnection;

        /// <summary>connectionString is the provider's own, e.g. data source="path" for SQLite.</summary>
        public DbManager(DataProviderBase dataProvider, string connectionString)
        {
            _dataConnection = new DataConnection(new DataOptions()
                .UseConnectionString(dataProvider.CreateProvider(connectionString), dataProvider.GetConnectionString(connectionString))
                .UseMappingSchema(AttributeMetadataReader.Schema));
        }

        public Table<T> GetTable<T>() where T : class
        {
            return new Table<T>(_dataConnection.GetTable<T>());
        }

        /// <summary>The open connection, so commands made from it can run at once.</summary>
        public IDbConnection Connection => _dataConnection.OpenDbConnection();

        public IDbTransaction BeginTransaction()
        {
            var transaction = _dataConnection.BeginTransaction();
            return new Transaction(this, transaction, _dataConnection.Transaction.IsolationLevel);
        }

        public DbManager CommitTransaction()
        {
            _dataConnection.CommitTransaction();
            return this;
        }

        public DbManager RollbackTransaction()
        {
            _dataConnection.RollbackTransaction();
            return this;
        }

        public void Dispose()
        {
            _dataConnection.Dispose();
        }

        /// <summary>The transaction of BeginTransaction; disposing it uncommitted rolls it back.</summary>
        private sealed class Transaction : IDbTransaction
        {
            private readonly DbManager _dbManager;
            private readonly DataConnectionTransaction _transaction;

            public Transaction(DbManager dbManager, DataConnectionTransaction transaction, IsolationLevel isolationLevel)
            {
                _dbManager = dbManager;
                _transaction = transaction;
                IsolationLevel = isolationLevel;
            }

            public IDbConnection Connection => _dbManager.Connection;

            public IsolationLevel IsolationLevel { get; }

            public void Commit()
            {
                _transaction.Commit();
            }

            public void Rollback()
            {
                _transaction.Rollback();
            }

            public void Dispose()
            {
                _transaction.Dispose();
            }
        }
    }

    /// <summary>An error of the data layer (009's MigrationPoint catches it by this name).</summary>
    public class DataException : System.Data.DataException
    {
        public DataException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
