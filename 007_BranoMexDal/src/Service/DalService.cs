/*
 * Wraps three database executors (system, config and log) behind one service that reads and writes
 * tasks, policies, groups, infections and logs. The constructor builds a single Dal, and every
 * member reaches the database through one of its executors, almost always inside _tools.Execute.
 * Several queries take a console Computer, first find its ReportComputer rows by host name and
 * domain, then run one query per report computer and merge the results. Policy and default-group
 * lookups read a setting from the config database first, then resolve it against system tables,
 * falling back to the first row found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BranoMex.Common;
using BranoMex.Dal.DbManagers;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using Computer = BranoMex.Entities.Db.System.Computer;
using Task = BranoMex.Entities.Db.System.Task;

namespace BranoMex.Dal.Service
{
    /// <summary>
    /// Every interface member except SystemDbExecutor is implemented explicitly, so callers must
    /// hold the object as IDalService to reach them.
    /// </summary>
    public sealed class DalService : Contracts.Dal.IDalService
    {
        // ***** CONSTRUCTORS *****

        private readonly Contracts.IApplicationTools _tools;

        /// <summary>
        /// The root-folder delegate and both flags go unchanged into the Dal that this service owns
        /// for its whole life; the constructor does nothing else.
        /// </summary>
        public DalService(Contracts.IApplicationTools tools, Func<string> getRootFolder, bool deleteExisting, bool backup)
        {
            _tools = tools;
            Dal = new Dal(_tools, getRootFolder, deleteExisting, backup);
        }

        // ***** PROPERTIES *****

        private Dal Dal { get; }

        /// <summary>
        /// Exposed internally so other code in the assembly can reach the extension manager without
        /// going through the interface.
        /// </summary>
        internal DbExtensionManager DbExtensionManager => Dal.ExtensionManager;

        // ***** PUBLIC METHODS *****


        internal void Maintain(Action<List<LogEntry>> action)
        {
            // Logs start and end around Dal.Maintain; any exception is caught and logged as a
            // failure and not rethrown, so the caller cannot tell success from failure.
            _tools.LogInfo(Localization.Dal.MaintenanceStarted);

            try
            {
                Dal.Maintain(action);
                _tools.LogInfo(Localization.Dal.MaintenanceCompleted);
            }
            catch (Exception exception)
            {
                _tools.LogException(exception, Localization.Dal.MaintenanceFailed);
            }
        }

        // ***** PRIVATE METHODS *****

        private static List<PolicyEntry> GetEmptyPolicy(Contracts.Dal.IDbManager dbManager)
        {
            // Builds one PolicyEntry per Rule, with no Allowed value from any group, as the base
            // that GetUserGroupPolicy fills in.
            List<Rule> rules = dbManager.GetItemList<Rule>();
            // Each rule triggers its own RuleType lookup, so N rules cost N extra queries; the
            // type name is read straight from the lookup result, so every rule is expected to have
            // a matching RuleType.
            List<PolicyEntry> policy =
                rules.Select(
                        rule => new
                                {
                                    rule,
                                    ruleType = dbManager.FirstOrDefault<RuleType>(r => r.RuleTypeId == rule.RuleTypeId)
                                })
                    .Select(
                        r => new PolicyEntry
                             {
                                 RuleName = r.rule.Name,
                                 RuleId = r.rule.RuleId,
                                 RuleTypeId = r.rule.RuleTypeId,
                                 RuleTypeName = r.ruleType.Name
                             })
                    .ToList();

            // Rule.SecurityStatus and Rule.Quarantine are expressions; compiling and invoking them
            // yields the Rule objects whose ids are compared below.
            Rule securityStatusRule = Rule.SecurityStatus.Compile()();
            Rule quarantineRule = Rule.Quarantine.Compile()();
            foreach (PolicyEntry entry in policy)
            {
                // Only these two rules start allowed; every other entry keeps whatever Allowed
                // value a new PolicyEntry has.
                if (entry.RuleId == securityStatusRule.GetId() || entry.RuleId == quarantineRule.GetId())
                {
                    entry.Allowed = true;
                }
            }

            return policy;
        }

        /// <summary>
        /// Returns default user group
        /// </summary>
        private UserGroup DefaultUserGroup()
        {
            return
                _tools.Execute(
                    () => SystemDbExecutor.Execute(dbManager =>
                                                   {
                                                       // -1 marks "no configured default"; it stays -1 when
                                                       // the config database has no DefaultUserGroupId
                                                       // entry.
                                                       long defaultUserGroupId = -1;
                                                       ApplicationConfigEntry entry =
                                                           Dal.ConfigExecutor.Execute(r => r.FirstOrDefault<ApplicationConfigEntry>(
                                                               c =>
                                                               c.EntryTypeId ==
                                                               ApplicationConfigEntry.System.DefaultUserGroupId
                                                                                     .EntryTypeId));
                                                       if (entry != null)
                                                       {
                                                           // Convert.ToInt64 throws if the stored value is not
                                                           // a number, so a malformed config entry makes this
                                                           // lookup fail.
                                                           defaultUserGroupId = Convert.ToInt64(entry.EntryValue);
                                                       }

                                                       // Only exactly -1 takes this branch; a stored 0 or
                                                       // other value is looked up as a real group id below.
                                                       if (defaultUserGroupId == -1)
                                                       {
                                                           return dbManager.GetItemList<UserGroup>().FirstOrDefault();
                                                       }

                                                       // The whole UserGroup list is loaded and filtered in
                                                       // memory; a configured id of 7 returns group 7 if it
                                                       // exists.
                                                       UserGroup defaultGroup =
                                                           dbManager.GetItemList<UserGroup>()
                                                                    .FirstOrDefault(r => r.UserGroupId == defaultUserGroupId);

                                                       if (defaultGroup != null)
                                                       {
                                                           return defaultGroup;
                                                       }

                                                       // A configured id with no matching group falls back
                                                       // to the first group in the list, or null when there
                                                       // are no groups.
                                                       return dbManager.GetItemList<UserGroup>().FirstOrDefault();
                                                   }));
        }

        /// <summary>
        /// The result holds one entry per rule; each entry is allowed or denied for the given
        /// group, and -1 means the default user group.
        /// </summary>
        private List<PolicyEntry> GetUserGroupPolicy(long userGroupId)
        {
            return
                _tools.Execute<List<PolicyEntry>>(() => SystemDbExecutor.Execute(dbManager =>
                                                                                 {
                                                                                     // If userGroupId is -1 and no default group exists,
                                                                                     // policyGroupId stays -1 and the per-rule lookup
                                                                                     // below searches for rows with group id -1.
                                                                                     long policyGroupId = -1;
                                                                                     if (userGroupId != -1)
                                                                                         policyGroupId = userGroupId;
                                                                                     else
                                                                                     {
                                                                                         // DefaultUserGroup opens its own SystemDbExecutor
                                                                                         // call, so this runs one executor call nested inside
                                                                                         // another.
                                                                                         UserGroup defaultGroup = DefaultUserGroup();
                                                                                         if (defaultGroup != null)
                                                                                             policyGroupId = defaultGroup.UserGroupId;
                                                                                     }

                                                                                     Rule securityStatusRule = Rule.SecurityStatus.Compile()();
                                                                                     Rule quarantineRule = Rule.Quarantine.Compile()();

                                                                                     // The empty policy is read with the same dbManager,
                                                                                     // so rules and overrides come from one executor
                                                                                     // call.
                                                                                     List<PolicyEntry> policy = GetEmptyPolicy(dbManager);
                                                                                     for (int i = 0, count = policy.Count; i < count; i++)
                                                                                     {
                                                                                         // The lambda captures this per-iteration copy rather
                                                                                         // than the loop variable i, which all iterations
                                                                                         // share.
                                                                                         int index = i;
																						 // Finds this group's stored decision for this rule,
																						 // matching both RuleId and the resolved group id.
																						 UserGroupPolicy item = dbManager.FirstOrDefault<UserGroupPolicy>(ugp => ugp.RuleId == policy[index].RuleId && ugp.UserGroupId == policyGroupId);
	                                                                                     // A stored row wins, even if it denies
	                                                                                     // SecurityStatus or Quarantine. Without one, only
	                                                                                     // those two rules are allowed and all others are set
	                                                                                     // to denied, overwriting the starting value from
	                                                                                     // GetEmptyPolicy.
	                                                                                     if (item != null)
		                                                                                     policy[i].Allowed = item.Allowed;
														                                 else
		                                                                                     policy[i].Allowed = policy[i].RuleId == securityStatusRule.GetId() || policy[i].RuleId == quarantineRule.GetId();
	                                                                                 }

	                                                                                 return policy;
                                                                                 }));
        }

        /// <summary>
        /// Resolves the default computer group with the same config-then-fallback pattern as
        /// DefaultUserGroup, but with 0 as its sentinel.
        /// </summary>
        private ComputerGroup DefaultComputerGroup()
        {
            return
                _tools.Execute(
                    () => SystemDbExecutor.Execute<ComputerGroup>(dbManager =>
                                                                  {
                                                                      // 0 means no configured default, and any value of 0
                                                                      // or below is treated the same way.
                                                                      long defaultComputerGroupId = 0;
                                                                      ApplicationConfigEntry configEntry =
                                                                          Dal.ConfigExecutor.Execute(r => r.FirstOrDefault<ApplicationConfigEntry>(c => c.EntryTypeId ==
                                                                                  ApplicationConfigEntry.System.DefaultComputerGroupId.EntryTypeId));

                                                                      if (configEntry != null)
                                                                      {
                                                                          defaultComputerGroupId = Convert.ToInt64(configEntry.EntryValue);
                                                                      }

                                                                      // Unlike the user-group version, a stored 0 or
                                                                      // negative id skips the lookup and takes the first
                                                                      // group directly.
                                                                      if (defaultComputerGroupId <= 0)
                                                                      {
                                                                          return dbManager.GetItemList<ComputerGroup>().FirstOrDefault();
                                                                      }

                                                                      // If the configured id, such as 12, matches no
                                                                      // group, this falls back to the first ComputerGroup,
                                                                      // or to null when the table is empty.
                                                                      return dbManager.FirstOrDefault<ComputerGroup>(r => r.ComputerGroupId == defaultComputerGroupId) ??
                                                                            dbManager.FirstOrDefault<ComputerGroup>();
                                                                  }));
        }

        // ***** Contracts.Dal.IDalService MEMBERS *****

        public Contracts.Dal.IDbManagerExecutor SystemDbExecutor => Dal.SystemExecutor;

        /// <summary>
        /// Explicit members expose the config and log executors only through the interface, unlike
        /// the public SystemDbExecutor above.
        /// </summary>
        Contracts.Dal.IDbManagerExecutor Contracts.Dal.IDalService.ConfigDbExecutor => Dal.ConfigExecutor;

        Contracts.Dal.IDbManagerExecutor Contracts.Dal.IDalService.LogDbExecutor => Dal.LogExecutor;

        /// <summary>
        /// WCF runs this operation under the caller's Windows identity, so database access uses the
        /// caller's rights.
        /// </summary>
        [System.ServiceModel.OperationBehavior(Impersonation = System.ServiceModel.ImpersonationOption.Required)]
        Dictionary<long, OperationArgumentValue> Contracts.Dal.IDalService.GetTaskArguments(Task task)
        {
            return _tools.Execute(() =>
            {
                // The null check runs inside _tools.Execute, so a failed check goes through the
                // same wrapper as database errors.
                Contract.NotNull(new { task });
                // Returns this task's argument values keyed by OperationArgumentId, so callers can
                // look up a value by argument id.
                return Dal.SystemExecutor.Execute(
                    dbManager =>
                        dbManager.GetMap<OperationArgumentValue, long>(
                            argument => argument.TaskId == task.TaskId,
                            argument => argument.OperationArgumentId));
            });
        }

        void Contracts.Dal.IDalService.AddTaskComputer(Task task, Computer computer)
        {
            _tools.Execute(() =>
            {
                Contract.NotNull(new { task, computer });
                // The lambda returns the insert result only so that it fits the value-returning
                // Execute; the method itself throws that result away.
                return
                Dal.SystemExecutor.Execute(
                    dbManager =>
                        dbManager.AddItemWithIdentity<TaskComputer>(
                            () => new TaskComputer
                            {
                                ComputerId = computer.ComputerId,
                                TaskId = task.TaskId
                            }));
            });
        }

        /// <summary>
        /// Adds a task-to-computer-group link row with the same pattern as AddTaskComputer, so a
        /// task can target a group as well as single computers.
        /// </summary>
        void Contracts.Dal.IDalService.AddTaskComputerGroup(Task task, ComputerGroup computerGroup)
        {
            _tools.Execute(() =>
            {
                Contract.NotNull(new { task, computerGroup });
                return
                Dal.SystemExecutor.Execute(
                    dbManager =>
                        dbManager.AddItemWithIdentity<TaskComputerGroup>(
                            () => new TaskComputerGroup
                            {
                                ComputerGroupId = computerGroup.ComputerGroupId,
                                TaskId = task.TaskId
                            }));
            });
        }

        /// <summary>
        /// Like GetTaskArguments, this runs under the caller's impersonated Windows identity.
        /// </summary>
        [System.ServiceModel.OperationBehavior(Impersonation = System.ServiceModel.ImpersonationOption.Required)]
        long Contracts.Dal.IDalService.AddOperationArgumentValue(OperationArgumentValue operationArgumentValue)
        {
            return _tools.Execute(() =>
            {
                Contract.NotNull(new { operationArgumentValue });
                // Only TaskId, OperationArgumentId and Value are copied into a fresh entity; the
                // identity result from the insert is what this method returns, and the caller's
                // object is not updated with it.
                return
                Dal.SystemExecutor.Execute(
                        dbManager =>
                            dbManager.AddItemWithIdentity<OperationArgumentValue>(
                                () => new OperationArgumentValue
                                {
                                    TaskId = operationArgumentValue.TaskId,
                                    OperationArgumentId = operationArgumentValue.OperationArgumentId,
                                    Value = operationArgumentValue.Value
                                }));
            });
        }

        /// <summary>
        /// Maps a LogEntry onto a LogMessage row in the log database: Type becomes LogType and
        /// OwnerType becomes OwnerTableId.
        /// </summary>
        void Contracts.Dal.IDalService.AddLog(LogEntry logEntry)
        {
            // Skips _tools.Execute and swallows every exception, so a failed log write never
            // reaches the caller and leaves no trace.
            try
            {
                Dal.LogExecutor.Execute(
                    r =>
                        r.AddItem<LogMessage>(
                            () => new LogMessage
                                 {
                                     Time = logEntry.Time,
                                     Source = logEntry.Source,
                                     Message = logEntry.Message,
                                     LogType = logEntry.Type,
                                     Details = logEntry.Details,
                                     Owner = logEntry.Owner,
                                     OwnerTableId = logEntry.OwnerType
                                 }));
            }
            catch
            {
                // ignored
            }
        }




        /// <summary>
        /// Wraps DefaultUserGroup in an outer SystemExecutor call whose dbManager is unused; the
        /// helper opens its own nested call.
        /// </summary>
        UserGroup Contracts.Dal.IDalService.GetDefaultUserGroup()
        {
            return
                _tools.Execute(
                    () => Dal.SystemExecutor.Execute(dbManager => DefaultUserGroup()));
        }

        List<PolicyEntry> Contracts.Dal.IDalService.GetUserPolicy(User user)
        {
            return
                _tools.Execute(
                    () =>
                    Dal.SystemExecutor.Execute(dbManager =>
                                               {
                                                   // A null user, or a user with no group, becomes -1,
                                                   // so the default user group's policy is returned.
                                                   long userGroupId = user?.UserGroupId ?? -1;
                                                   return GetUserGroupPolicy(userGroupId);
                                               }));
        }

        List<PolicyEntry> Contracts.Dal.IDalService.GetUserGroupPolicy(UserGroup userGroup)
        {
            return
                _tools.Execute(
                    () =>
                    Dal.SystemExecutor.Execute(dbManager =>
                                               {
                                                   // A null group also maps to -1 and therefore to the
                                                   // default user group's policy.
                                                   long userGroupId = userGroup?.UserGroupId ?? -1;
                                                   return GetUserGroupPolicy(userGroupId);
                                               }));
        }

        ComputerGroup Contracts.Dal.IDalService.GetDefaultComputerGroup()
        {
            return
                _tools.Execute(
                    () => Dal.SystemExecutor.Execute(dbManager => DefaultComputerGroup()));
        }

        List<Computer> Contracts.Dal.IDalService.GetComputers(ComputerGroup @group)
        {
            // A null group returns every computer; otherwise only computers whose ComputerGroupId
            // equals the group's id.
            return @group == null
                       ? _tools.Execute<List<Computer>>(() =>
                                                        Dal.SystemExecutor.Execute(
                                                            r =>
                                                            r.GetItemList<Computer>()))
                       : _tools.Execute<List<Computer>>(
                           () =>
                           Dal.SystemExecutor.Execute(
                               r =>
                               r.GetItemList<Computer>(x => x.ComputerGroupId ==
                                                            @group.ComputerGroupId)));
        }

        /// <summary>
        /// The extension method is called as a plain static method on the executor's dbManager;
        /// add-or-update behavior lives there.
        /// </summary>
        Infection Contracts.Dal.IDalService.AddOrUpdateInfection(Infection infection, ReportComputer reportComputer)
        {
            return _tools.Execute(() => Dal.SystemExecutor.Execute(dbManager => Contracts.Dal.IDbManagerExtensions.AddOrUpdateInfection(dbManager, infection, reportComputer)));
        }

        /// <summary>
        /// Same delegation pattern as AddOrUpdateInfection, writing a blocked host for the
        /// reporting computer.
        /// </summary>
        BlockedHost Contracts.Dal.IDalService.AddBlockedHost(BlockedHost blockedHost, ReportComputer reportComputer)
        {
            return _tools.Execute(() => Dal.SystemExecutor.Execute(dbManager => Contracts.Dal.IDbManagerExtensions.AddBlockedHost(dbManager, blockedHost, reportComputer)));
        }

        /// <summary>
        /// Same delegation pattern, writing a behavior-blocker record for the reporting computer.
        /// </summary>
        BehaviorBlocker Contracts.Dal.IDalService.AddBehaviorBlocker(BehaviorBlocker behaviorBlocker, ReportComputer reportComputer)
        {
            return _tools.Execute(() => Dal.SystemExecutor.Execute(dbManager => Contracts.Dal.IDbManagerExtensions.AddBehaviorBlocker(dbManager, behaviorBlocker, reportComputer)));
        }

        List<Infection> Contracts.Dal.IDalService.GetInfections(Computer computer, InfectionListOptions listOptions)
        {
            return _tools.Execute(() =>
            {
                List<Infection> result = new List<Infection>();
                // One console computer can match several report computers, such as one per earlier
                // registration with the same host name and domain; infections from all of them are
                // gathered.
                List<ReportComputer> reportComputers = GetReportComputers(computer);
                foreach (ReportComputer reportComputer in reportComputers)
                {
                    // Copy taken so each query's expression tree refers to this iteration's report
                    // computer.
                    var reportComputer1 = reportComputer;
                    // The cast turns the lambda into an expression tree for the helper, which
                    // combines it with listOptions into the query. Each report computer costs one
                    // query, and results are appended in report-computer order.
                    List<Infection> infections = Dal.SystemExecutor.Execute(dbManager =>
                        dbManager.GetItemList<Infection>(
                            Contracts.Dal.IDbManagerExtensions.GetInfectionListOptionsExpression(
                                (Expression<Func<Infection, bool>>)(i => i.ComputerId == reportComputer1.ReportComputerId), listOptions)));

                    result.AddRange(infections);
                }

                return
                    result;
            });
        }

        /// <summary>
        /// Applies listOptions to a caller-supplied condition in one query over all infections, not
        /// limited to one computer.
        /// </summary>
        List<Infection> Contracts.Dal.IDalService.GetInfections(InfectionListOptions listOptions, Expression<Func<Infection, bool>> condition)
        {
            return _tools.Execute(() =>
            {
                return Dal.SystemExecutor.Execute(dbManager =>
                        dbManager.GetItemList<Infection>(Contracts.Dal.IDbManagerExtensions.GetInfectionListOptionsExpression(condition, listOptions), -1));
            });
        }

        /// <summary>
        /// Delegates the update-info write to the extension helper and discards its result.
        /// </summary>
        void Contracts.Dal.IDalService.AddEamUpdateInfo(EamUpdateInfo updateInfo, ReportComputer reportComputer)
        {
            _tools.Execute(() => Dal.SystemExecutor.Execute(dbManager => Contracts.Dal.IDbManagerExtensions.AddEamUpdateInfo(dbManager, updateInfo, reportComputer)));
        }

        /// <summary>
        /// Matching uses exact equality on both HostName and Domain, so a computer with the same
        /// host name in another domain is not included.
        /// </summary>
        private List<ReportComputer> GetReportComputers(Computer computer)
        {
            return
                _tools.Execute(
                    () =>
                    {
                        return
                        Dal.SystemExecutor.Execute(
                            r =>
                            r.GetItemList<ReportComputer>(entry => entry.HostName == computer.HostName && entry.Domain == computer.Domain));
                    });
        }

        /// <summary>
        /// Interface entry point that calls the private helper directly.
        /// </summary>
        List<ReportComputer> Contracts.Dal.IDalService.GetReportComputers(Computer computer)
        {
            return GetReportComputers(computer);
        }

        /// <summary>
        /// Counts the infections of all report computers of the console computer whose action
        /// time lies from startDate to endDate, both included.
        /// </summary>
        int Contracts.Dal.IDalService.GetInfectionCount(Computer computer, InfectionListOptions listOptions, DateTime startDate, DateTime endDate)
        {
            // Sums one count query per report computer. Rows without an ActionTime never match,
            // and both dates are inclusive. Three report computers with 2, 0 and 5 matches give 7,
            // and no report computers give 0.
            return _tools.Execute(() => GetReportComputers(computer).Sum(reportComputer =>
                Dal.SystemExecutor.Execute(dbManager =>
                    dbManager.GetCount(Contracts.Dal.IDbManagerExtensions.GetInfectionListOptionsExpression(
                        (Expression<Func<Infection, bool>>)(i => i.ComputerId == reportComputer.ReportComputerId && i.ActionTime != null && i.ActionTime >= startDate && i.ActionTime <= endDate), listOptions)))));
        }

        /// <summary>
        /// True while any job is active and not closed.
        /// </summary>
        bool Contracts.Dal.IDalService.ServerHaveActiveJobs()
        {
            // One count query; any job that is active and not closed makes the result true.
            return _tools.Execute(() => Dal.SystemExecutor.Execute(dbManager =>
                dbManager.GetCount<Job>(job => job.IsActive == JobActiveness.Active && job.State != JobState.Closed) > 0));
        }

        ComputerGroupSettings Contracts.Dal.IDalService.GetComputerGroupSettings(ComputerGroup computerGroup)
        {
            return
                _tools.Execute(
                    () =>
                    Dal.SystemExecutor.Execute(
                        dbManager =>
                        {
                            // The null check runs inside the database callback, so it happens
                            // after the executor has started.
                            Contract.NotNull(new { computerGroup });
                            return
                            dbManager.FirstOrDefault<ComputerGroupSettings>(
                                r => r.ComputerGroupId == computerGroup.ComputerGroupId);
                        }));
        }

        /// <summary>
        /// Covers the last 30 days of local time, not a calendar month, across all report computers
        /// of this console computer.
        /// </summary>
        List<Infection> Contracts.Dal.IDalService.GetInfectionsLastMonth(Computer computer)
        {
            return _tools.Execute(() =>
            {
                List<Infection> result = new List<Infection>();

                // These three flags are fixed here rather than taken from the caller, unlike
                // GetInfections.
                InfectionListOptions options = Entities.InfectionListOptions.LoadSender | Entities.InfectionListOptions.LoadArgument | Entities.InfectionListOptions.UpdateTimes;
                List<ReportComputer> reportComputers = GetReportComputers(computer);
                // DateTime.Now is local time; computing the window once gives every report
                // computer the same bounds. At 14:00 on the 31st, the window starts at 14:00 on
                // the 1st.
                DateTime endTime = DateTime.Now;
                DateTime startTime = endTime.AddDays(-30);
                foreach (ReportComputer reportComputer in reportComputers)
                {
                    result.AddRange(Dal.SystemExecutor.Execute(dbManager =>
                        dbManager.GetItemList<Infection>(
                            Contracts.Dal.IDbManagerExtensions.GetInfectionListOptionsExpression((Expression<Func<Infection, bool>>)(i => i.ComputerId == reportComputer.ReportComputerId && i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime), options))));
                }

                return result;
            });
        }

        /// <summary>
        /// Gathers blocked hosts from every matching report computer with one query each; no list
        /// options or date filter apply.
        /// </summary>
        List<BlockedHost> Contracts.Dal.IDalService.GetBlockedHosts(Computer computer)
        {
            return
                _tools.Execute(() =>
                               {
                                   List<BlockedHost> result = new List<BlockedHost>();
                                   List<ReportComputer> reportComputers = GetReportComputers(computer);
                                   foreach (ReportComputer reportComputer in reportComputers)
                                   {
                                       result.AddRange(
                                           Dal.SystemExecutor.Execute(
                                               r =>
                                               r.GetItemList<BlockedHost>(
                                                   bh => bh.ComputerId == reportComputer.ReportComputerId)));
                                   }

                                   return result;
                               });
        }

        /// <summary>
        /// Same per-report-computer gathering as GetBlockedHosts, applied to behavior-blocker
        /// records.
        /// </summary>
        List<BehaviorBlocker> Contracts.Dal.IDalService.GetBehaviorBlockers(Computer computer)
        {
            return
                _tools.Execute(() =>
                               {
                                   List<BehaviorBlocker> result = new List<BehaviorBlocker>();
                                   List<ReportComputer> reportComputers = GetReportComputers(computer);
                                   foreach (ReportComputer reportComputer in reportComputers)
                                   {
                                       result.AddRange(
                                           Dal.SystemExecutor.Execute(
                                               r =>
                                               r.GetItemList<BehaviorBlocker>(
                                                   bh => bh.ComputerId == reportComputer.ReportComputerId)));
                                   }

                                   return result;
                               });
        }

        /// <summary>
        /// Writes to the log database rather than the system database, with no null check on either
        /// argument.
        /// </summary>
        void Contracts.Dal.IDalService.AddForensicsLog(ForensicsLog forensicsLog, ReportComputer reportComputer)
        {
            _tools.Execute(() =>
            {
                // ReportComputerId comes from the reportComputer argument and not from
                // forensicsLog; all other fields are copied from forensicsLog into a new row.
                return Dal.LogExecutor.Execute(r =>
                    r.AddItemWithIdentity<ForensicsLog>(
                        () => new ForensicsLog
                        {
                            ReportComputerId = reportComputer.ReportComputerId,
                            Date = forensicsLog.Date,
                            UserName = forensicsLog.UserName,
                            Component = forensicsLog.Component,
                            Action = forensicsLog.Action,
                            GroupComponent = forensicsLog.GroupComponent,
                            GroupType = forensicsLog.GroupType,
                            GroupImage = forensicsLog.GroupImage,
                            GroupMode = forensicsLog.GroupMode,
                            GroupId = forensicsLog.GroupId,
                            GroupAction = forensicsLog.GroupAction,
                            Details = forensicsLog.Details,
                            AdditionalInfoXML = forensicsLog.AdditionalInfoXML
                        }));
            });
        }
    }
}
