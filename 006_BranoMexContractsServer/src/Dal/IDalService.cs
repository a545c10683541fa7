/*
 * Declares the data-access contracts: a domain-level service for computers, groups, policies,
 * tasks, infections, blocked hosts, behavior blockers and logs, plus a generic per-database
 * manager built on BLToolkit tables and LINQ expression trees. IDalService exposes three
 * executors, for the system, config and log databases. Each executor hands an IDbManager to a
 * caller-supplied action or function. IDbManager is IDisposable, so whoever creates one owns its
 * lifetime. Transactions come in two styles: an explicit begin, commit and rollback trio, or
 * wrapping ExecuteTransaction overloads that take the work as a callback.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq.Expressions;
using BranoMex.Entities;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data;
using Task = BranoMex.Entities.Db.System.Task;

namespace BranoMex.Contracts.Dal
{
    /// <summary>
    /// Domain-level operations over entity types. The Add methods for infections, blocked hosts,
    /// behavior blockers, update info and forensics logs all take a ReportComputer alongside the
    /// entity.
    /// </summary>
    public interface IDalService
    {
        List<ReportComputer> GetReportComputers(Computer computer);
        UserGroup GetDefaultUserGroup();
        ComputerGroup GetDefaultComputerGroup();
        List<Computer> GetComputers(ComputerGroup group);
        List<PolicyEntry> GetUserPolicy(User user);
        List<PolicyEntry> GetUserGroupPolicy(UserGroup userGroup);
        ComputerGroupSettings GetComputerGroupSettings(ComputerGroup computerGroup);

        void AddLog(LogEntry logEntry);
        void AddTaskComputer(Task task, Computer computer);
        void AddTaskComputerGroup(Task task, ComputerGroup computerGroup);
        long AddOperationArgumentValue(OperationArgumentValue operationArgumentValue);
        Dictionary<long, OperationArgumentValue> GetTaskArguments(Task task);

        Infection AddOrUpdateInfection(Infection infection, ReportComputer reportComputer);
        List<Infection> GetInfections(Computer computer, InfectionListOptions listOptions);
        /// <summary>
        /// The filter is an expression tree rather than a delegate, so an implementation can
        /// inspect it or translate it into a query. This overload takes no Computer, unlike the one
        /// above.
        /// </summary>
        List<Infection> GetInfections(InfectionListOptions listOptions, Expression<Func<Infection, bool>> condition);
        /// <summary>
        /// Counts rather than lists, and bounds the result by the startDate and endDate pair on top
        /// of the list options.
        /// </summary>
        int GetInfectionCount(Computer computer, InfectionListOptions listOptions, DateTime startDate, DateTime endDate);
        List<Infection> GetInfectionsLastMonth(Computer computer);

        List<BehaviorBlocker> GetBehaviorBlockers(Computer computer);
        List<BlockedHost> GetBlockedHosts(Computer computer);

        void AddEamUpdateInfo(EamUpdateInfo updateInfo, ReportComputer reportComputer);
        BlockedHost AddBlockedHost(BlockedHost blockedHost, ReportComputer reportComputer);
        BehaviorBlocker AddBehaviorBlocker(BehaviorBlocker behaviorBlocker, ReportComputer reportComputer);

        /// <summary>
        /// Each executor is tied to one database, reported by its DbName.
        /// </summary>
        IDbManagerExecutor SystemDbExecutor { get; }
        IDbManagerExecutor ConfigDbExecutor { get; }
        IDbManagerExecutor LogDbExecutor { get; }
        void AddForensicsLog(ForensicsLog forensicsLog, ReportComputer reportComputer);

        bool ServerHaveActiveJobs();
    }

    /// <summary>
    /// Generic create, read, update and delete over types derived from Entity, with conditions,
    /// projections and sort keys given as expression trees.
    /// </summary>
    public interface IDbManager : IDisposable
    {
        /// <summary>
        /// This is the only member constrained just to class rather than Entity; it returns a raw
        /// BLToolkit table for queries the helpers below do not cover.
        /// </summary>
        BLToolkit.Data.Linq.Table<T> GetTable<T>() where T : class;

        void Delete<T>(Expression<Func<T, bool>> condition) where T : BranoMex.Entities.Db.Entity;
        void Truncate<T>() where T : BranoMex.Entities.Db.Entity;
        /// <summary>
        /// The insert takes an expression that builds the item, not an item instance. Create below
        /// takes an instance instead.
        /// </summary>
        void AddItem<T>(Expression<Func<T>> item) where T : BranoMex.Entities.Db.Entity;
        long AddItemWithIdentity<T>(Expression<Func<T>> item) where T : BranoMex.Entities.Db.Entity;
        T GetItem<T>(Expression<Func<T, bool>> condition) where T : BranoMex.Entities.Db.Entity;
        T FirstOrDefault<T>() where T : BranoMex.Entities.Db.Entity;
        T FirstOrDefault<T>(Expression<Func<T, bool>> condition) where T : BranoMex.Entities.Db.Entity;
        /// <summary>
        /// The setter expression picks the long column whose values are collected from the rows
        /// matching the condition.
        /// </summary>
        List<long> GetListOfId<T>(Expression<Func<T, bool>> condition, Expression<Func<T, long>> setter) where T : BranoMex.Entities.Db.Entity;
        /// <summary>
        /// Inserts the entity and returns the identity the database gave it.
        /// </summary>
        long Create<T>(T item) where T : BranoMex.Entities.Db.Entity;

        /// <summary>
        /// The condition selects the rows, and the setter maps each old row to its new values. The
        /// result is an int.
        /// </summary>
        int UpdateItem<T>(Expression<Func<T, bool>> condition, Expression<Func<T, T>> setter) where T : BranoMex.Entities.Db.Entity;

        List<T> GetItemList<T>() where T : BranoMex.Entities.Db.Entity;
        /// <summary>
        /// count limits how many rows the query returns; a negative count returns them all.
        /// </summary>
        List<T> GetItemList<T>(int count) where T : BranoMex.Entities.Db.Entity;
        /// <summary>
        /// These overloads combine a sort key with an optional descending flag and an optional row
        /// count.
        /// </summary>
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> sorter) where T : BranoMex.Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> sorter, int count) where T : BranoMex.Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> sorter, bool descending) where T : BranoMex.Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, TSortKey>> sorter, bool descending, int count) where T : BranoMex.Entities.Db.Entity;

        List<T> GetItemList<T>(Expression<Func<T, bool>> condition) where T : Entities.Db.Entity;
        List<T> GetItemList<T>(Expression<Func<T, bool>> condition, int count) where T : Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> sorter) where T : Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> sorter, bool descending) where T : Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> sorter, int count) where T : Entities.Db.Entity;
        List<T> GetSortedItemList<T, TSortKey>(Expression<Func<T, bool>> condition, Expression<Func<T, TSortKey>> sorter, bool descending, int count) where T : Entities.Db.Entity;

        /// <summary>
        /// The selector projects each matching TSource into a TItem. Both types must be entities.
        /// </summary>
        List<TItem> GetItemList<TSource, TItem>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;
        List<TItem> GetItemList<TSource, TItem>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, int count) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;
        List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> sorter) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;
        List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> sorter, bool descending) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;
        List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> sorter, int count) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;
        List<TItem> GetSortedItemList<TSource, TItem, TSortKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Expression<Func<TItem, TSortKey>> sorter, bool descending, int count) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;

        /// <summary>
        /// The keySelector is a plain Func, not an expression. Keys are therefore computed in
        /// memory on rows that have already been read, so duplicate keys meet the Dictionary's own
        /// rule.
        /// </summary>
        Dictionary<TKey, TSource> GetMap<TSource, TKey>(Expression<Func<TSource, bool>> condition, Func<TSource, TKey> keySelector) where TSource : Entities.Db.Entity;
        Dictionary<TKey, TItem> GetMap<TSource, TItem, TKey>(Expression<Func<TSource, bool>> condition, Expression<Func<TSource, TItem>> selector, Func<TItem, TKey> keySelector) where TSource : Entities.Db.Entity where TItem : Entities.Db.Entity;

        int GetCount<TSource>(Expression<Func<TSource, bool>> condition) where TSource : Entities.Db.Entity;
        int GetCount<TSource>() where TSource : Entities.Db.Entity;

        /// <summary>
        /// BeginTransaction hands back the IDbTransaction, while Commit and Rollback return the
        /// BLToolkit DbManager.
        /// </summary>
        IDbTransaction BeginTransaction();
        DbManager CommitTransaction();
        DbManager RollbackTransaction();
        /// <summary>
        /// The generic overload returns the callback's result out of the transaction.
        /// </summary>
        void ExecuteTransaction(Action<IDbManager> transactionAction);
        T ExecuteTransaction<T>(Func<IDbManager, T> transactionAction);

        DbName DbName { get; }
        ISqlBuilder SqlBuilder { get; }
        IDbConnection Connection { get; }
        /// <summary>
        /// Runs a batch of statements from the SqlQuery library, alongside the SqlBuilder exposed
        /// above.
        /// </summary>
        void ExecuteScript(Statements statements);

        bool CheckDbOutdated();
    }

    /// <summary>
    /// No member here returns an IDbManager. The manager is only reachable as the argument passed
    /// to the callbacks.
    /// </summary>
    public interface IDbManagerExecutor
    {
        void Execute(Action<IDbManager> action);
        /// <summary>
        /// Same as the void Execute, but passes the function's result back to the caller.
        /// </summary>
        T Execute<T>(Func<IDbManager, T> function);
        /// <summary>
        /// Like Execute, inside one transaction that is committed when the action returns and
        /// rolled back when it throws.
        /// </summary>
        void ExecuteTransaction(Action<IDbManager> action);
        DbName DbName { get; }
    }
}
