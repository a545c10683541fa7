using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Exceptions;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BLToolkit.Data;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbManagers
{
    /// <summary>
    /// BLToolkit-based manager for one database. The provider and connection string are resolved at
    /// construction, so a bad configuration entry fails here.
    /// </summary>
    public abstract class BaseDbManager : DbManager, IDbManager
    {
        /// <summary>
        /// A negative count skips Take entirely. Any count of zero or more limits the rows, and 0
        /// gives an empty list.
        /// </summary>
        private const int UNLIMITED_LENGTH = -1;

        protected BaseDbManager(DbConfigurationManager configurationManager, DbName dbName) : base(
            configurationManager.GetProvider(dbName), configurationManager.GetConnectionStringSettings(dbName).ConnectionString)
        {
            DbName = dbName;
        }

        public DbName DbName { get; }

        /// <summary>
        /// Explicit interface member that forwards to BLToolkit's GetTable, so callers through
        /// IDbManager get the same Table&lt;T&gt;.
        /// </summary>
        Table<T> IDbManager.GetTable<T>()
        {
            return base.GetTable<T>();
        }

        IDbConnection IDbManager.Connection => base.Connection;

        public void Delete<T>(Expression<Func<T, bool>> condition) where T : Entity
        {
            GetTable<T>().Delete(condition);
        }

        public void AddItem<T>(Expression<Func<T>> setter) where T : Entity
        {
            GetTable<T>().Insert(setter);
        }

        public long AddItemWithIdentity<T>(Expression<Func<T>> setter) where T : Entity
        {
            // The identity comes back as a boxed object. Convert.ToInt64 accepts any numeric type
            // and turns null into 0.
            var result = GetTable<T>().InsertWithIdentity(setter);
            return Convert.ToInt64(result);
        }

        public List<long> GetListOfId<T>(Expression<Func<T, bool>> condition, Expression<Func<T, long>> setter) where T : Entity
        {
            return GetTable<T>().Where(condition).Select(setter).ToList();
        }

        public T FirstOrDefault<T>(Expression<Func<T, bool>> condition) where T : Entity
        {
            // Take(1) goes into the query, so at most one row is fetched. There is no ordering, so
            // the database chooses which matching row comes back.
            return GetItemList(condition, 1).FirstOrDefault();
        }

        public T FirstOrDefault<T>() where T : Entity
        {
            // The always-true condition means the first row of the table, unordered.
            return FirstOrDefault<T>(_ => true);
        }
        
        public int UpdateItem<T>(Expression<Func<T, bool>> condition, Expression<Func<T, T>> setter) where T : Entity
        {
            return GetTable<T>().Update(condition, setter);
        }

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


        private List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> keySelector, bool descending) where T : Entity
        {
            return GetSortedItemList(condition, item => item, keySelector, descending, UNLIMITED_LENGTH);
        }

        public List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> keySelector, bool descending, int count) where T : Entity
        {
            return GetSortedItemList(condition, item => item, keySelector, descending, count);
        }

        private List<TItem> GetItemList<TSource, TItem>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, int count = UNLIMITED_LENGTH) where TSource : Entity where TItem : Entity 
        {
            // The typed null fixes TSortKey for the compiler. A null key selector means no
            // ordering is applied.
            return GetItemList(condition, selector, (Expression<Func<TItem, TItem>>)null, false, count);
        }

        private List<TItem> GetItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> keySelector, bool descending, int count) where TSource : Entity where TItem : Entity
        {
            var temp = GetTable<TSource>()
                .Where(condition)
                .Select(selector);

            // Ordering is applied after Select, so the key selector works on the projected item,
            // not the source row.
            if (keySelector != null)
            {
                temp = descending 
                    ? temp.OrderByDescending(keySelector) 
                    : temp.OrderBy(keySelector);
            }

            // Take comes after ordering, so the limit applies to sorted rows. For example, sorting
            // descending with count 10 gives the top ten by that key.
            if (count >= 0)
            {
                temp = temp.Take(count);
            }

            // ToList runs the query now, while this manager's connection is still usable.
            return temp.ToList();
        }

        private List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(
            Expression<Func<TSource, bool>> condition, 
            Expression<Func<TSource, TItem>> selector, 
            Expression<Func<TItem, TSortKey>> keySelector, 
            bool descending, 
            int count = UNLIMITED_LENGTH) where TSource : Entity where TItem : Entity
        {
            return GetItemList(condition, selector, keySelector, descending, count);
        }

        public Dictionary<TKey, TSource> GetMap<TSource, TKey>(Expression<Func<TSource, bool>> condition, Func<TSource, TKey> keySelector) where TSource : Entity
        {
            return GetMap(condition, item => item, keySelector);
        }

        private Dictionary<TKey, TItem> GetMap<TSource, TItem, TKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Func<TItem, TKey> keySelector)
            where TSource : Entity where TItem : Entity
        {
            // Every matching row is fetched and the keys are computed in memory. ToDictionary
            // throws on a duplicate key.
            return GetItemList(condition, selector).ToDictionary(keySelector);
        }

        public int GetCount<TSource>(Expression<Func<TSource, bool>> condition) where TSource : Entity
        {
            return GetTable<TSource>().Where(condition).Count();
        }

        public int GetCount<TSource>() where TSource : Entity
        {
            return GetTable<TSource>().Count();
        }
        
        /// <summary>
        /// A broken connection is only closed. A closed one is opened and closed again to prove the
        /// database is reachable, and an open failure propagates. Any other state is left as it is.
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
