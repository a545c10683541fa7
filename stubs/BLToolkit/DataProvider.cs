// Stand-in for BLToolkit's data providers (BLToolkit is served by no registry): each names the
// linq2db provider that does the work. SQLite goes through Microsoft.Data.Sqlite and
// SQLitePCLRaw's bundle_sqlite3 (the system libsqlite3).
using System;
using System.Data.Common;
using System.Linq.Expressions;
using LinqToDB.DataProvider;
using Microsoft.Data.Sqlite;
using LinqToDB.DataProvider.SQLite;
using LinqToDB.DataProvider.SqlServer;

namespace BLToolkit.Data.DataProvider
{
    public abstract class DataProviderBase
    {
        // Providers are created before the DbManager that takes them, so they register the Mono fix too.
        static DataProviderBase()
        {
            MonoRuntime.Register();
        }

        internal abstract IDataProvider CreateProvider(string connectionString);

        internal virtual string GetConnectionString(string connectionString)
        {
            return connectionString;
        }
    }

    public sealed class SQLiteDataProvider : DataProviderBase
    {
        static readonly object InitLock = new object();
        static bool _initialized;

        internal override IDataProvider CreateProvider(string connectionString)
        {
            lock (InitLock)
            {
                if (!_initialized)
                {
                    SQLitePCL.Batteries_V2.Init();
                    // Text in a column declared datetime (Notifications.SerializedNotification, as
                    // migration 1.0.40.0 declares it) is read as text into a string member.
                    ((LinqToDB.Internal.DataProvider.DataProviderBase)SQLiteTools.GetDataProvider(SQLiteProvider.Microsoft)).ReaderExpressions[
                        new LinqToDB.Internal.DataProvider.ReaderInfo { ToType = typeof(string), FieldType = typeof(string), DataTypeName = "datetime" }] =
                        (Expression<Func<DbDataReader, int, string>>)((r, i) => r.GetString(i));
                    _initialized = true;
                }
            }
            return SQLiteTools.GetDataProvider(SQLiteProvider.Microsoft);
        }

        /// <summary>Without pooling, as System.Data.SQLite: a disposed DbManager leaves the file closed.</summary>
        internal override string GetConnectionString(string connectionString)
        {
            return new SqliteConnectionStringBuilder(connectionString) { Pooling = false }.ToString();
        }
    }

    public sealed class SqlDataProvider : DataProviderBase
    {
        internal override IDataProvider CreateProvider(string connectionString)
        {
            return SqlServerTools.GetDataProvider(SqlServerVersion.AutoDetect, SqlServerProvider.SystemDataSqlClient, connectionString);
        }
    }
}
