using System;
using System.Linq;
using System.Linq.Expressions;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.Dal
{
    /// <summary>
    /// Report rows written for a report computer, and the infection filter of InfectionListOptions.
    /// </summary>
    public static class IDbManagerExtensions
    {
        /// <summary>
        /// An infection already stored for the computer under the same UID and name is updated
        /// with the new state; any other is added. Returns the stored row.
        /// </summary>
        public static Infection AddOrUpdateInfection(IDbManager dbManager, Infection infection, ReportComputer reportComputer)
        {
            // The match key is computer, UID and Name; every other field is state that gets
            // overwritten.
            long computerId = reportComputer.ReportComputerId;
            // The lookup and the later add or update are separate calls, not one operation.
            Infection stored = dbManager.FirstOrDefault<Infection>(i => i.ComputerId == computerId && i.UID == infection.UID && i.Name == infection.Name);
            if (stored == null)
            {
                // A fresh row is built, so only the fields listed are stored. ComputerId always
                // comes from the report computer, never from the incoming infection.
                long id = dbManager.AddItemWithIdentity(() => new Infection
                {
                    ComputerId = computerId,
                    HostJobId = infection.HostJobId,
                    ActionTime = infection.ActionTime,
                    Name = infection.Name,
                    Risk = infection.Risk,
                    IsDeleted = infection.IsDeleted,
                    IsQuarantined = infection.IsQuarantined,
                    UID = infection.UID,
                    Data = infection.Data,
                    User = infection.User,
                    Type = infection.Type
                });
                // The row is read back so the caller gets it as stored, with its generated id.
                return dbManager.FirstOrDefault<Infection>(i => i.InfectionId == id);
            }

            long infectionId = stored.InfectionId;
            // Name, UID and ComputerId are left out because they are the key that found this row.
            dbManager.UpdateItem<Infection>(i => i.InfectionId == infectionId, i => new Infection
            {
                HostJobId = infection.HostJobId,
                ActionTime = infection.ActionTime,
                Risk = infection.Risk,
                IsDeleted = infection.IsDeleted,
                IsQuarantined = infection.IsQuarantined,
                Data = infection.Data,
                User = infection.User,
                Type = infection.Type
            });
            return dbManager.FirstOrDefault<Infection>(i => i.InfectionId == infectionId);
        }

        /// <summary>
        /// Blocked hosts are always added, never merged with an earlier row as infections are.
        /// </summary>
        public static BlockedHost AddBlockedHost(IDbManager dbManager, BlockedHost blockedHost, ReportComputer reportComputer)
        {
            long id = dbManager.AddItemWithIdentity(() => new BlockedHost
            {
                ComputerId = reportComputer.ReportComputerId,
                HostJobId = blockedHost.HostJobId,
                ActionTime = blockedHost.ActionTime,
                Name = blockedHost.Name,
                Event = blockedHost.Event,
                Data = blockedHost.Data,
                User = blockedHost.User,
                Type = blockedHost.Type
            });
            return dbManager.FirstOrDefault<BlockedHost>(b => b.BlockedHostId == id);
        }

        public static BehaviorBlocker AddBehaviorBlocker(IDbManager dbManager, BehaviorBlocker behaviorBlocker, ReportComputer reportComputer)
        {
            long id = dbManager.AddItemWithIdentity(() => new BehaviorBlocker
            {
                ComputerId = reportComputer.ReportComputerId,
                HostJobId = behaviorBlocker.HostJobId,
                ActionTime = behaviorBlocker.ActionTime,
                Event = behaviorBlocker.Event,
                Data = behaviorBlocker.Data,
                User = behaviorBlocker.User,
                Type = behaviorBlocker.Type
            });
            return dbManager.FirstOrDefault<BehaviorBlocker>(b => b.BehaviorBlockerId == id);
        }

        /// <summary>
        /// Nothing is read back, so no identity is needed here.
        /// </summary>
        public static void AddEamUpdateInfo(IDbManager dbManager, EamUpdateInfo updateInfo, ReportComputer reportComputer)
        {
            dbManager.AddItem(() => new EamUpdateInfo
            {
                ComputerId = reportComputer.ReportComputerId,
                HostJobId = updateInfo.HostJobId,
                ActionTime = updateInfo.ActionTime,
                Started = updateInfo.Started,
                Success = updateInfo.Success
            });
        }

        /// <summary>
        /// Adds the state filter of the options to the condition: Default keeps infections neither
        /// deleted nor quarantined, Deleted the deleted, Quarantined the quarantined (All keeps
        /// every state); ExcludeQuarantined and OnlyNotCleaned then drop quarantined, and deleted
        /// or quarantined, rows. The other options choose what is loaded, not which rows.
        /// </summary>
        public static Expression<Func<Infection, bool>> GetInfectionListOptionsExpression(Expression<Func<Infection, bool>> condition, InfectionListOptions listOptions)
        {
            bool active = listOptions.HasFlag(InfectionListOptions.Default);
            bool deleted = listOptions.HasFlag(InfectionListOptions.Deleted);
            bool quarantined = listOptions.HasFlag(InfectionListOptions.Quarantined);
            Expression<Func<Infection, bool>> filter = i => true;
            // Without any of the three state flags, every state passes.
            if (active || deleted || quarantined)
            {
                // The state flags are OR-ed, so Default | Deleted keeps both active and deleted
                // rows. A row both deleted and quarantined passes if either flag is set.
                filter = i => (active && !i.IsDeleted && !i.IsQuarantined) || (deleted && i.IsDeleted) || (quarantined && i.IsQuarantined);
            }
            if (listOptions.HasFlag(InfectionListOptions.ExcludeQuarantined))
            {
                // Applied after the state filter and AND-ed with it, so Quarantined |
                // ExcludeQuarantined matches no rows.
                filter = And(filter, i => !i.IsQuarantined);
            }
            if (listOptions.HasFlag(InfectionListOptions.OnlyNotCleaned))
            {
                filter = And(filter, i => !i.IsDeleted && !i.IsQuarantined);
            }
            // The caller's condition comes first and is never widened by the options.
            return And(condition, filter);
        }

        /// <summary>
        /// Each lambda has its own parameter object, so the right body is rebound to the left's
        /// parameter. Otherwise the result would reference an unbound parameter and fail when
        /// compiled or translated.
        /// </summary>
        private static Expression<Func<Infection, bool>> And(Expression<Func<Infection, bool>> left, Expression<Func<Infection, bool>> right)
        {
            var parameter = left.Parameters.Single();
            var rightBody = new ParameterReplacer(right.Parameters.Single(), parameter).Visit(right.Body);
            // AndAlso over a single parameter keeps the result a plain predicate, with no Invoke
            // node for the query translator to handle.
            return Expression.Lambda<Func<Infection, bool>>(Expression.AndAlso(left.Body, rightBody), parameter);
        }

        private sealed class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                // Only that exact parameter object is swapped; every other node is visited
                // unchanged.
                return node == _from ? _to : base.VisitParameter(node);
            }
        }
    }
}
