using System;
using System.Linq;
using BLToolkit.Reflection;
using BranoMex.Common;
using BranoMex.Dal.Migration;
using BranoMex.SqlQuery.Minters;
using BranoMex.SqlQuery.Statements;
using BranoMex.SqlQuery.Columns;
using System.Collections.Generic;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Dal.DbVersions.Config;
using BranoMex.Dal.DbVersions.Scripts.Plugins;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Db.Plugins;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Constraints;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class Point_1_0_8_0_Add_GroupsDefault : MigrationPoint
    {
        /// <summary>
        /// Built once in the constructor and reused by every apply run of this instance.
        /// </summary>
        private readonly Statements _applyStatements;

        public Point_1_0_8_0_Add_GroupsDefault() :
            base(new MigrationPointVersion(DbName.System, new[]
                {
                    "1.0.8.0"
                }, 
                "Add default user group record"
                + "Add default computer group record"
                + "Add field ComputerGroupId in computer table"
                + "Remove default user record"
                ))
        {
            _applyStatements = new Statements();
            AlterComputersTable(_applyStatements);
        }

        protected override IEnumerable<Func<IDbManager, bool>> GetVerifyActions()
        {
            var actions = new List<Func<IDbManager, bool>> { CheckDbVersion<DbVersion> };
            return actions;
        }

        /// <summary>
        /// Only describes the Computers schema as statements for ExecuteScript to run later;
        /// nothing touches the database here.
        /// </summary>
        private static void AlterComputersTable(Statements statements)
        {
            statements.AlterTable("Computers", c =>
            {
                c.AddIdentityColumn("ComputerId");
                c.AddColumn("HostName", @as => @as.Type = SqlQuery.Statements.ColumnType.String);
                c.AddColumn("Domain", by => { by.Type = SqlQuery.Statements.ColumnType.String; by.AllowNull = true; });
                // The default is "0", since Convert.ToInt32(false) is 0, so IsBusy defaults to
                // false stored as an integer.
                c.AddColumn("IsBusy", null, Convert.ToInt32(false).ToString());
                // The default is DateTime.MinValue written as text, "0001-01-01 00:00:00.000",
                // which matches the string column type.
                c.AddColumn("LastScanTime", @do => @do.Type = SqlQuery.Statements.ColumnType.String).SetSourceColumn().SetDefaultValue(DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                c.AddColumn("LastScanResult", null, 1.ToString());

                // HostName and Domain together form a unique key, so a second row with the same
                // pair is rejected.
                c.AddUniqueIndex("DomainHostName", ix =>
                {
                    ix.AddColumn("HostName");
                    ix.AddColumn("Domain");
                });
                
                // Existing computers receive -1 as their group id; null is also allowed.
                c.AddColumn("ComputerGroupId", fk =>
                {
                    fk.AllowNull = true;
                    fk.Type = SqlQuery.Statements.ColumnType.Int64;
                }).SetSourceColumn().SetDefaultValue((-1).ToString());
            });
        }
        
        private static void InitBuiltInEntities(IDbManager dbManager)
        {
            var usersTable = dbManager.GetTable<User>();
            var guest = User.Guest.Compile().Invoke();
            // User.Guest is an expression that is compiled and invoked here. When it yields an
            // object, the guest's UserPolicy rows are deleted before the user row itself.
            if (guest != null)
            {
                dbManager.Delete<UserPolicy>(userPolicy => userPolicy.UserId == guest.UserId);
                usersTable.Delete(user => user.UserId == guest.UserId);
            }
            var usergroupsTable = dbManager.GetTable<UserGroup>();
            
            // Any existing group with id 0 is removed before the default is inserted, so a rerun
            // replaces that row rather than keeping it.
            var defaultUserGroup = dbManager.GetItem<UserGroup>(r => r.UserGroupId == 0);
            if (defaultUserGroup != null)
            {
                usergroupsTable.Delete(r => r.UserGroupId == defaultUserGroup.UserGroupId);
            }
            // Insert receives the DefaultGroup expression itself. The next line compiles it again
            // to read the group's id for the policy rows.
            usergroupsTable.Insert(UserGroup.DefaultGroup);
            var uGroup = UserGroup.DefaultGroup.Compile().Invoke();
            var loginForNotAdministratorsStatus = Rule.SecurityStatus.Compile().Invoke();
            var firstRuleOfQuarantine = Rule.Quarantine.Compile().Invoke();
            var policyEntries = new List<PolicyEntry>();
            // Every existing rule yields one entry, denied by default. The rule type is looked up
            // per rule to copy its name.
            foreach (var rule in dbManager.GetItemList<Rule>().ToList())
            {
                var currentType = dbManager.GetItem<RuleType>(r => r.RuleTypeId == rule.RuleTypeId);
                var policyTypeEntry = new PolicyEntry
                {
                    RuleName = rule.Name,
                    RuleId = rule.RuleId,
                    RuleTypeId = rule.RuleTypeId,
                    RuleTypeName = currentType.Name,
                    Allowed = false
                };
                // Only the security status rule and the first quarantine rule are allowed. For
                // example, with rules A, security status and quarantine, A is denied and the other
                // two are allowed.
                if (policyTypeEntry.RuleId == loginForNotAdministratorsStatus.GetId() 
                    || policyTypeEntry.RuleId == firstRuleOfQuarantine.GetId())
                {
                    policyTypeEntry.Allowed = true;
                }
                policyEntries.Add(policyTypeEntry);
            }
            
            // Old policies of the default group are cleared first, so after the loop the group has
            // one policy per rule read above.
            dbManager.Delete<UserGroupPolicy>(groupPolicy => groupPolicy.UserGroupId == uGroup.UserGroupId);
            foreach (var entry in policyEntries)
            {
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() => 
                    new UserGroupPolicy()
                    {
                        RuleId = entry.RuleId,
                        UserGroupId = uGroup.UserGroupId,
                        Allowed = entry.Allowed
                    });
            }

            // now computers groups            
            var groupsTable = dbManager.GetTable<ComputerGroup>();
            
            // Only the ids are projected. If no group has id 0, nothing is deleted.
            var computerGroups = dbManager.GetItemList<ComputerGroup>().Select(x => new { x.ComputerGroupId }).ToList();
            if (computerGroups.Count() > 0)
            {
                var defaultComputerGroup = computerGroups.FirstOrDefault(r => r.ComputerGroupId == 0);
                if (defaultComputerGroup != null)
                {
                    groupsTable.Delete(r => r.ComputerGroupId == defaultComputerGroup.ComputerGroupId);
                }
            }
            // The default computer group is inserted every time, after any old row with id 0 has
            // been removed.
            groupsTable.Insert(ComputerGroup.DefaultGroup);
        }

        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            // The schema script runs before the entity steps, so ComputerGroupId exists when the
            // built-in data is reseeded. The version is written after all of them.
            var actions = new List<Action<IDbManager>> {
                dbManager => ExecuteScript(_applyStatements, dbManager),
                UpdateDbEntities,
                InitBuiltInEntities,
                WriteVersion<DbVersion>
            };
            return actions;
        }
    }
}
