/*
 * Runs work against one database. Each call builds a new manager from the factory, hands it to the
 * caller's delegate and disposes it. All of this runs inside the request wrapper supplied by the
 * owner, which in Dal takes the shared read lock. A function's result is captured in a local
 * variable and returned once the wrapper finishes.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Dal.DbManagers;
using BranoMex.Entities;

namespace BranoMex.Dal
{
    public sealed class Executor : IDbManagerExecutor
    {
        private readonly Func<IDbManager> _dbManagerConstructor;
        private readonly Action<Action> _executeRequest;

        public DbName DbName { get; }

        public Executor(Func<IDbManager> dbManagerConstructor, DbName dbName, Action<Action> executeRequest)
        {
            _dbManagerConstructor = dbManagerConstructor;
            DbName = dbName;
            _executeRequest = executeRequest;
        }

        public void Execute(Action<IDbManager> action)
        {
            _executeRequest(() =>
            {
                using (var dbManager = _dbManagerConstructor())
                {
                    action(dbManager);
                }
            });
        }

        public T Execute<T>(Func<IDbManager, T> function)
        {
            // The wrapper takes an Action and cannot return a value, so the closure assigns the
            // result here. If the function throws, nothing is returned.
            T result = default(T);
            _executeRequest(() =>
            {
                using (var dbManager = _dbManagerConstructor())
                {
                    result = function(dbManager);
                }
            });
            return result;
        }

        public void ExecuteTransaction(Action<IDbManager> action)
        {
            _executeRequest(() =>
            {
                using (var dbManager = _dbManagerConstructor())
                {
                    // The transaction lives on a manager created only for this call. On failure it
                    // rolls back and rethrows the original exception, after which the transaction
                    // and then the manager are disposed.
                    using (var transaction = dbManager.BeginTransaction())
                    {
                        try
                        {
                            action(dbManager);
                            transaction.Commit();
                        }
                        catch
                        {
                            transaction.Rollback();
                            throw;
                        }
                    }
                }
            });
        }
    }
}
