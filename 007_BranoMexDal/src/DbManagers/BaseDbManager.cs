/*
 * Base class for the per-database managers. It extends BLToolkit's DbManager, opening with the
 * provider and connection string that the configuration manager gives for its DbName, and
 * implements IDbManager over its tables. The query methods are overloads that fill in defaults (a
 * match-all condition, an identity selector, ascending order, or -1 for no limit). They all funnel
 * into one private GetItemList, which applies Where, Select, an optional OrderBy and an optional
 * Take before ToList. The class also runs transactions that commit or roll back, executes SQL
 * scripts built by the SQLite builder, checks whether migration is needed and probes connectivity.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Dal.DbVersions;
using BranoMex.Dal.SqlBuilder;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbManagers
{
    public abstract class BaseDbManager : DbManager, IDbManager
    {
        /// <summary>
        /// The private GetItemList skips Take for any negative count, so this value means all rows.
        /// </summary>
        private const int UNLIMITED_LENGTH = -1;

        /// <summary>
        /// The configuration manager resolves both the provider and the connection string from the
        /// entry for dbName.
        /// </summary>
        protected BaseDbManager(DbConfigurationManager configurationManager, DbName dbName) : base(
            configurationManager.GetProvider(dbName), configurationManager.GetConnectionStringSettings(dbName).ConnectionString)
        {
            DbName = dbName;
            // Cached so that SqlBuilder can check the type on every access without asking the
            // configuration manager again.
            _dbType = configurationManager.GetDbType(dbName);
        }

        private readonly DbType _dbType;

        public DbName DbName { get; }

        /// <summary>
        /// Set by whoever creates the manager; used to log failures.
        /// </summary>
        public IApplicationTools ApplicationTools { get; set; }

        /// <summary>
        /// SQLite is the only database type with a script builder.
        /// </summary>
        public ISqlBuilder SqlBuilder
        {
            get
            {
                // Any other type, Unknown included, throws here, so ExecuteScript fails before any
                // SQL is sent. A new builder is created on each access.
                if (_dbType != DbType.SQLite)
                {
                    throw new NotSupportedException(_dbType + " has no SQL builder");
                }
                return new SQLiteSqlBuilder();
            }
        }

        /// <summary>
        /// Runs the statements as one script; a failure carries the script text.
        /// </summary>
        public void ExecuteScript(Statements statements)
        {
            var script = new StringBuilder();
            // The builder writes all statements into one text, which is then sent as a single
            // command.
            SqlBuilder.Transform(statements, script);
            IDbCommand command = Connection.CreateCommand();
            command.CommandText = script.ToString();
            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception e)
            {
                // Any execution failure is rethrown together with the script text, so the failing
                // SQL can be reported alongside the original exception.
                throw new MigrationPointScriptError(script, e);
            }
        }

        /// <summary>
        /// True when a migration step of this database has not been applied yet.
        /// </summary>
        public bool CheckDbOutdated()
        {
            // Builds a new MigrationMap on each call and asks it about this manager.
            return new MigrationMap().IsMigrationRequired(this);
        }

        /// <summary>
        /// Returns null through the generic form, so both forms share one commit and rollback path.
        /// </summary>
        public void ExecuteTransaction(Action<IDbManager> transactionAction)
        {
            ExecuteTransaction<object>(dbManager =>
            {
                transactionAction(dbManager);
                return null;
            });
        }

        /// <summary>
        /// Commits when the action returns and rolls back when it throws; the exception is passed on.
        /// </summary>
        public T ExecuteTransaction<T>(Func<IDbManager, T> transactionAction)
        {
            // The using block disposes the transaction after it has been committed or rolled back.
            using (var transaction = BeginTransaction())
            {
                try
                {
                    // The action receives this same manager, so its work runs on the connection
                    // that owns the transaction.
                    T result = transactionAction(this);
                    transaction.Commit();
                    return result;
                }
                catch
                {
                    transaction.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// These explicit implementations expose the base DbManager members through IDbManager.
        /// </summary>
        Table<T> IDbManager.GetTable<T>()
        {
            return base.GetTable<T>();
        }

        IDbConnection IDbManager.Connection => base.Connection;

        /// <summary>
        /// BLToolkit translates the condition into the WHERE clause of a single DELETE statement.
        /// </summary>
        public void Delete<T>(Expression<Func<T, bool>> condition) where T : Entity
        {
            GetTable<T>().Delete(condition);
        }

        /// <summary>
        /// Deletes every row of the table.
        /// </summary>
        public void Truncate<T>() where T : Entity
        {
            GetTable<T>().Delete();
        }

        /// <summary>
        /// InsertWithIdentity returns the generated key as an object; Convert.ToInt64 turns
        /// whatever numeric type the provider returns into a long.
        /// </summary>
        public long Create<T>(T item) where T : Entity
        {
            return Convert.ToInt64(GetTable<T>().InsertWithIdentity(item));
        }

        /// <summary>
        /// Inserts only the columns that the setter expression assigns and returns no key.
        /// </summary>
        public void AddItem<T>(Expression<Func<T>> setter) where T : Entity
        {
            GetTable<T>().Insert(setter);
        }

        public long AddItemWithIdentity<T>(Expression<Func<T>> setter) where T : Entity
        {
            var result = GetTable<T>().InsertWithIdentity(setter);
            return Convert.ToInt64(result);
        }

        /// <summary>
        /// Projects each matching row to a long through setter, for example x =&gt; x.Id.
        /// </summary>
        public List<long> GetListOfId<T>(Expression<Func<T, bool>> condition, Expression<Func<T, long>> setter) where T : Entity
        {
            return GetTable<T>().Where(condition).Select(setter).ToList();
        }

        /// <summary>
        /// Passes a count of 1, so at most one row is fetched; returns the default value when
        /// nothing matches.
        /// </summary>
        public T FirstOrDefault<T>(Expression<Func<T, bool>> condition) where T : Entity
        {
            return GetItemList(condition, 1).FirstOrDefault();
        }

        public T GetItem<T>(Expression<Func<T, bool>> condition) where T : Entity
        {
            return FirstOrDefault(condition);
        }

        public T FirstOrDefault<T>() where T : Entity
        {
            return FirstOrDefault<T>(_ => true);
        }
        
        /// <summary>
        /// Returns the number of rows that BLToolkit reports as updated.
        /// </summary>
        public int UpdateItem<T>(Expression<Func<T, bool>> condition, Expression<Func<T, T>> setter) where T : Entity
        {
            return GetTable<T>().Update(condition, setter);
        }

        /// <summary>
        /// Loads the whole table with no filter and no limit.
        /// </summary>
        public List<T> GetItemList<T>() where T : Entity
        {
            return GetTable<T>().ToList();
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> keySelector, bool descending) where T : Entity
        {
            return GetSortedItemList(item => true, keySelector, descending);
        }

        public List<T> GetItemList<T>(Expression<Func<T, bool>> condition) where T : Entity
        {
            return GetItemList(condition, item => item, UNLIMITED_LENGTH);
        }

        public List<T> GetItemList<T>(Expression<Func<T, bool>> condition, int count) where T : Entity
        {
            return GetItemList(condition, item => item, count);
        }

        public List<T> GetItemList<T>(int count) where T : Entity
        {
            return GetItemList<T>(item => true, count);
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> keySelector) where T : Entity
        {
            return GetSortedItemList(keySelector, false);
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> keySelector, int count) where T : Entity
        {
            return GetSortedItemList(item => true, keySelector, false, count);
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> keySelector, bool descending, int count) where T : Entity
        {
            return GetSortedItemList(item => true, keySelector, descending, count);
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> keySelector) where T : Entity
        {
            return GetSortedItemList(condition, keySelector, false);
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> keySelector, int count) where T : Entity
        {
            return GetSortedItemList(condition, keySelector, false, count);
        }

        public List<TItem> GetItemList<TSource, TItem>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector) where TSource : Entity where TItem : Entity
        {
            return GetItemList(condition, selector, UNLIMITED_LENGTH);
        }

        public List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> keySelector) where TSource : Entity where TItem : Entity
        {
            return GetSortedItemList(condition, selector, keySelector, false, UNLIMITED_LENGTH);
        }

        public List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> keySelector, bool descending) where TSource : Entity where TItem : Entity
        {
            return GetSortedItemList(condition, selector, keySelector, descending, UNLIMITED_LENGTH);
        }

        public List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> keySelector, int count) where TSource : Entity where TItem : Entity
        {
            return GetSortedItemList(condition, selector, keySelector, false, count);
        }


        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> keySelector, bool descending) where T : Entity
        {
            return GetSortedItemList(condition, item => item, keySelector, descending, UNLIMITED_LENGTH);
        }

        /// <summary>
        /// The overloads chain toward the core. For example, GetSortedItemList(cond, key) calls
        /// (cond, key, false), which calls (cond, item =&gt; item, key, false, -1), which reaches
        /// the private GetItemList.
        /// </summary>
        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> keySelector, bool descending, int count) where T : Entity
        {
            return GetSortedItemList(condition, item => item, keySelector, descending, count);
        }

        public List<TItem> GetItemList<TSource, TItem>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, int count) where TSource : Entity where TItem : Entity 
        {
            // Casting null to a typed expression both selects the private overload and fixes
            // TSortKey as TItem. Since keySelector is null, no ordering is applied.
            return GetItemList(condition, selector, (Expression<Func<TItem, TItem>>)null, false, count);
        }

        /// <summary>
        /// Filters source rows, projects them, sorts the projected items, then limits. Sorting
        /// comes before Take, so the limit keeps the first rows in sort order: with count 5 and
        /// descending, the five highest keys come back. A count of 0 gives an empty list, and a
        /// negative count gives all rows.
        /// </summary>
        private List<TItem> GetItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> keySelector, bool descending, int count) where TSource : Entity where TItem : Entity
        {
            var temp = GetTable<TSource>()
                .Where(condition)
                .Select(selector);

            if (keySelector != null)
            {
                temp = descending 
                    ? temp.OrderByDescending(keySelector) 
                    : temp.OrderBy(keySelector);
            }

            if (count >= 0)
            {
                temp = temp.Take(count);
            }

            return temp.ToList();
        }

        public List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(
            Expression<Func<TSource, bool>> condition, 
            Expression<Func<TSource, TItem>> selector, 
            Expression<Func<TItem, TSortKey>> keySelector, 
            bool descending, 
            int count) where TSource : Entity where TItem : Entity
        {
            return GetItemList(condition, selector, keySelector, descending, count);
        }

        /// <summary>
        /// Delegates with an identity selector; the key is taken from each loaded entity.
        /// </summary>
        public Dictionary<TKey, TSource> GetMap<TSource, TKey>(Expression<Func<TSource, bool>> condition, Func<TSource, TKey> keySelector) where TSource : Entity
        {
            return GetMap(condition, item => item, keySelector);
        }

        /// <summary>
        /// keySelector is a plain delegate applied in memory after the rows are loaded. If two rows
        /// produce the same key, ToDictionary throws an ArgumentException.
        /// </summary>
        public Dictionary<TKey, TItem> GetMap<TSource, TItem, TKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Func<TItem, TKey> keySelector)
            where TSource : Entity where TItem : Entity
        {
            return GetItemList(condition, selector).ToDictionary(keySelector);
        }

        /// <summary>
        /// The database computes the count; no rows are loaded.
        /// </summary>
        public int GetCount<TSource>(Expression<Func<TSource, bool>> condition) where TSource : Entity
        {
            return GetTable<TSource>().Where(condition).Count();
        }

        public int GetCount<TSource>() where TSource : Entity
        {
            return GetTable<TSource>().Count();
        }
        
        /// <summary>
        /// A broken connection is only closed. A closed one is opened and closed again, so an
        /// unreachable database throws to the caller. Connections in any other state are left
        /// untouched.
        /// </summary>
        public void CheckDatabaseConnectivity()
        {
            switch (Connection.State)
            {
                case ConnectionState.Broken:
                    Connection.Close();
                    break;
                case ConnectionState.Closed:
                    Connection.Open();
                    Connection.Close();
                    break;
            }
        }
    }
}
