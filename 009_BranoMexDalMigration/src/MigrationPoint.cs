/*
 * Base class for one database migration step. A subclass supplies a list of verify checks and a
 * list of apply actions, and Verify and Apply run them against a database manager. The protected
 * helpers let those actions do four things: run rendered SQL statements, test this step's version
 * against a version table, record that version, and rebuild the entity registry table. The version
 * given at construction feeds both version helpers.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.Migration
{
    public abstract class MigrationPoint
    {
        private readonly MigrationPointVersion _pointVersion;

        protected MigrationPoint(MigrationPointVersion pointVersion)
        {
            _pointVersion = pointVersion;
        }

        /// <summary>
        /// Renders the statement tree to SQL text with the manager's builder and sends it as a
        /// single command on the manager's connection. Any execution error is rethrown with the
        /// full script text attached.
        /// </summary>
        protected static void ExecuteScript(Statements statements, IDbManager dbManager)
        {
            var script = new StringBuilder();
            dbManager.SqlBuilder.Transform(statements, script);
            IDbCommand dbCommand = dbManager.Connection.CreateCommand();
            dbCommand.CommandText = script.ToString();
            try
            {
                dbCommand.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                throw new MigrationPointScriptError(script, ex);
            }
        }

        /// <summary>
        /// Returns true when any stored row's version is at or above this point's latest number;
        /// for example, a latest number of "1.2" against a stored "1.3" matches. Every row is
        /// loaded before the comparison runs.
        /// </summary>
        protected bool CheckDbVersion<T>(IDbManager dbManager)
            where T : DbVersionEntity
        {
            Version curentalVersion = new Version(PointVersion.GetLatestNumber());
            Func<T, bool> checkFunc = item => curentalVersion.CompareTo(new Version(item.Value)) <= 0;
            // Any failure while reading the table or parsing a stored value, such as a table that
            // does not exist yet, yields false, so the point counts as not applied.
            try
            {
                return dbManager.GetTable<T>().ToList().Any(checkFunc);
            }
            catch (BLToolkit.Data.DataException)
            {
                return false;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Replaces the whole table with a single row holding this point's name and latest number,
        /// so the table only ever records the most recent write.
        /// </summary>
        protected void WriteVersion<T>(IDbManager dbManager)
            where T : DbVersionEntity, new()
        {
            Table<T> table = dbManager.GetTable<T>();
            table.Delete();

            table.Insert(() => new T
                {
                    Name = PointVersion.Name,
                    Value = PointVersion.GetLatestNumber()
                });
        }

        /// <summary>
        /// All stops at the first check that returns false. A point with no checks verifies as
        /// true.
        /// </summary>
        public bool Verify(IDbManager dbManager)
        {
            return GetVerifyActions().All(action => action(dbManager));
        }

        /// <summary>
        /// Actions run in the order the subclass yields them. An exception stops the remaining
        /// actions, and nothing here undoes the ones already run.
        /// </summary>
        public void Apply(IDbManager dbManager)
        {
            foreach (Action<IDbManager> action in GetApplyActions())
            {
                action(dbManager);
            }
        }

        /// <summary>
        /// Rows with an id of zero or below survive the delete. All other rows are rebuilt as one
        /// row per type the entity manager lists, each carrying its table id, database name and
        /// table name.
        /// </summary>
        protected static void UpdateDbEntities(IDbManager dbManager)
        {
            Table<DbEntity> items = dbManager.GetTable<DbEntity>();
            items.Delete(dbEntity => dbEntity.DbEntityId > 0);
            foreach (Type type in EntityManager.GetKeys())
            {
                long id = EntityManager.GetTableId(type);
                string tableName = EntityManager.GetTableName(type);
                DbName dbName = EntityManager.GetDbName(type);
                items.Insert(() => new DbEntity {DbEntityId = id, DbName = dbName, TableName = tableName});
            }
        }

        /// <summary>
        /// Verify passes only when every returned check returns true, and MigrationPoints uses that
        /// result to decide whether this point still has to run.
        /// </summary>
        protected abstract IEnumerable<Func<IDbManager, bool>> GetVerifyActions();
        protected abstract IEnumerable<Action<IDbManager>> GetApplyActions();

        public MigrationPointVersion PointVersion
        {
            get { return _pointVersion; }
        }
    }
}
