/*
 * Migration step for the system database in two phases. DoActionBeforeMigration redefines the
 * Computers table: it adds a nullable ComputerGroupId defaulting to -1 and a unique index on host
 * name plus domain. InitBuiltInEntities then reseeds built-in data: it removes the guest user with
 * its policies and recreates the default user group with one policy row per rule. It also
 * recreates the default computer group. Existing default rows are deleted before the defaults are
 * inserted again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.SqlQuery.Statements;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Produce;
using BLToolkit.Data.Linq;
using BranoMex.Contracts.Dal;

namespace BranoMex.Dal.DbVersions.System
{
    public sealed class Point_1_0_08_0_Add_GroupsDefault : SystemMigrationPoint
    {
        public Point_1_0_08_0_Add_GroupsDefault()
            : base(new MigrationPointVersion(
                DbName.System,
                new[] { "1.0.8.0" },
                "Add default user group record" +
                "Add default computer group record" +
                "Add field ComputerGroupId in computer table" +
                "Remove default user record"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // The whole column set of Computers is given here, not only the new column.
            ApplyStatements.AlterTable("Computers",
                x =>
                    {
                        x.AddIdentityColumn("ComputerId");
                        x.AddColumn("HostName", c => { c.Type = ColumnType.String; });
                        x.AddColumn("Domain", c =>
                                                  {
                                                      c.Type = ColumnType.String;
                                                      c.AllowNull = true;
                                                  });
                        // The default is the text "0", since Convert.ToInt32(false) is 0;
                        // LastScanResult below gets "1" the same way.
                        x.AddColumn("IsBusy", null, Convert.ToInt32(false).ToString());
                        // With no source column, existing rows take the default, which is
                        // DateTime.MinValue formatted as "0001-01-01 00:00:00.000" and stored as a
                        // string.
                        x.AddColumn("LastScanTime", c => { c.Type = ColumnType.String; })
                         .SetSourceColumn(null)
                         .SetDefaultValue(
                             DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                        x.AddColumn("LastScanResult", null, 1.ToString());
                        // HostName and Domain are unique as a pair, so one host name may appear
                        // once per domain.
                        x.AddUniqueIndex("DomainHostName",
                            ix =>
                                {
                                    ix.AddColumn("HostName");
                                    ix.AddColumn("Domain");
                                });
                        // Also has no source column, so existing computers start with
                        // ComputerGroupId -1.
                        x.AddColumn("ComputerGroupId", c => {
                            c.AllowNull = true;
                            c.Type = ColumnType.Long;
                            })
                            .SetSourceColumn(null)
                            .SetDefaultValue((-1L).ToString());
                    });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            //User
            var usersTable = dbManager.GetTable<User>();
            // User.Guest is an expression; compiling and invoking it yields the guest user whose
            // UserId drives both deletes.
            var guestUser = User.Guest.Compile().Invoke();
            if (guestUser != null)
            {
                // Policies go before the user row so no UserPolicy is left pointing at a removed
                // user.
                dbManager.Delete<UserPolicy>(userPolicy => userPolicy.UserId == guestUser.UserId);
                usersTable.Delete(user => user.UserId == guestUser.UserId);
            }

            //UserGroup
            var usersGroupTable = dbManager.GetTable<UserGroup>();
            // A group stored under the production default id is removed before
            // UserGroup.DefaultGroup is inserted.
            var defaultUserGroup = dbManager.FirstOrDefault<UserGroup>(r => r.UserGroupId == (long)ProductionDefaultGroupIds.DefaultUserGroupId);
            if (defaultUserGroup != null)
                usersGroupTable.Delete(r => r.UserGroupId == defaultUserGroup.UserGroupId);

            usersGroupTable.Insert(UserGroup.DefaultGroup);
            // The same expression is compiled again to read the UserGroupId used for the policy
            // rows below.
            var uGroup = UserGroup.DefaultGroup.Compile().Invoke();

            var securityStatus = Rule.SecurityStatus.Compile().Invoke();
            var quarantineFiles = Rule.Quarantine.Compile().Invoke();

            var policyEntriesDefault = new List<PolicyEntry>();
            // Each rule yields one entry, denied by default; only the security-status and
            // quarantine rules are allowed.
            foreach (var rule in dbManager.GetItemList<Rule>())
            {
                // type.Name is read directly, so every rule's RuleTypeId must match a RuleType
                // row.
                var type = dbManager.FirstOrDefault<RuleType>(r => r.RuleTypeId == rule.RuleTypeId);

                var entry = new PolicyEntry
                {
                    RuleName = rule.Name,
                    RuleId = rule.RuleId,
                    RuleTypeId = rule.RuleTypeId,
                    RuleTypeName = type.Name,
                    Allowed = false
                };

                if (entry.RuleId == securityStatus.GetId()
                    || entry.RuleId == quarantineFiles.GetId())
                    entry.Allowed = true;

                policyEntriesDefault.Add(entry);
            }

            // Clearing the group's policies first means the loop leaves exactly one
            // UserGroupPolicy per rule.
            dbManager.Delete<UserGroupPolicy>(groupPolicy => groupPolicy.UserGroupId == uGroup.UserGroupId);
            foreach (var policyEntry in policyEntriesDefault)
            {
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() =>
                    new UserGroupPolicy
                    {
                        RuleId = policyEntry.RuleId,
                        UserGroupId = uGroup.UserGroupId,
                        Allowed = policyEntry.Allowed
                    });
            }

            //ComputerGroup
            var computerGroupTable = dbManager.GetTable<ComputerGroup>();
            // Only ids are projected; if the default computer group id is among them, that row is
            // deleted before the new default is inserted.
            var groupIds = dbManager.GetItemList<ComputerGroup>().Select(x => new { ComputerGroupId = x.ComputerGroupId }).ToList();
            if (groupIds.Count > 0)
            {
                var defaultComputerGroup = groupIds.FirstOrDefault(r => r.ComputerGroupId == (long)ProductionDefaultGroupIds.DefaultComputerGroupId);
                if (defaultComputerGroup != null)
                    computerGroupTable.Delete(r => r.ComputerGroupId == defaultComputerGroup.ComputerGroupId);
            }

            var computerGroup = new ComputerGroupDefaultSettingsAdapter();
            computerGroupTable.Insert(computerGroup.DefaultGroup);
        }
    }
}
