using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.System
{
    /// <summary>
    /// Represents the database version for hierarchical computer group n user groups
    /// </summary>
    internal sealed class Point_1_0_15_0_ComputerGroupHierarchy : SystemMigrationPoint
    {
        /// <summary>
        /// For initialization of the instance
        /// </summary>
        public Point_1_0_15_0_ComputerGroupHierarchy()
            : base(new MigrationPointVersion(DbName.System, new[] { "1.0.15.0" }, "add computer group hierarchyadd user group hierarchy"))
        {
        }

        /// <summary>
        /// Prepare database to upgrade to this version. Create new tables, columns, rows and so on
        /// </summary>
        protected override void DoActionBeforeMigration()
        {
            // The tables are altered in this order: ComputerGroups, then UserGroups, then
            // UserGroupPolicies, whose foreign key points at UserGroups.
            AlterComputerGroupsTable();
            AlterUserGroupsTable();
            AlterUserGroupPolicyTable();
        }

        /// <summary>
        /// Alters ComputerGroups so each group can name a parent group in the same table, which
        /// turns the groups into a tree.
        /// </summary>
        private void AlterComputerGroupsTable()
        {
            // add groups hierarchy
            ApplyStatements.AlterTable("ComputerGroups", c =>
            {
                // add id
                c.AddIdentityColumn("ComputerGroupId");

                // Name gets a unique index below, so two computer groups cannot share a name; the
                // renaming helpers free a name before a group with that name is inserted.
                c.AddColumn("Name", r => { r.Type = ColumnType.NVarChar; });

                // add parent group id
                c.AddColumn("ParentComputerGroupId", r => { r.AllowNull = true; r.Type = ColumnType.BigInt; }).SetSourceColumn(null).SetDefaultValue((-1).ToString());
                // The two hierarchy columns are nullable bigints declared with no source column
                // and a default of "-1", built with (-1).ToString() because the default is passed
                // as text.
                c.AddColumn("ParentGroupPosition", t => { t.AllowNull = true; t.Type = ColumnType.BigInt; }).SetSourceColumn(null).SetDefaultValue((-1).ToString());

                // relate them
                c.AddUniqueIndex("Name", ix => ix.AddColumn("Name"));
                // Self-referencing key: a non-null ParentComputerGroupId must match a
                // ComputerGroupId in this same table.
                c.AddForeignKey("ComputerGroups", fk =>
                {
                    fk.AddColumn("ParentComputerGroupId");
                    fk.AddForeignColumn("ComputerGroupId");
                });
            });
        }

        /// <summary>
        /// Alters UserGroups in the same way as ComputerGroups, with ParentUserGroupId as the
        /// parent column.
        /// </summary>
        private void AlterUserGroupsTable()
        {
            ApplyStatements.AlterTable("UserGroups", c =>
            {
                // add id
                c.AddIdentityColumn("UserGroupId");

                // add parent group id
                c.AddColumn("ParentUserGroupId", r => { r.AllowNull = true; r.Type = ColumnType.BigInt; }).SetSourceColumn(null).SetDefaultValue((-1).ToString());
                c.AddColumn("ParentGroupPosition", t => { t.AllowNull = true; t.Type = ColumnType.BigInt; }).SetSourceColumn(null).SetDefaultValue((-1).ToString());

                c.AddColumn("Name", x => { x.Type = ColumnType.NVarChar; });
                c.AddColumn("HostName", @as => { @as.Type = ColumnType.NVarChar; @as.AllowNull = true; });
                c.AddColumn("Domain", by => { by.Type = ColumnType.NVarChar; by.AllowNull = true; });

                // Uniqueness covers the triple Name, HostName, Domain, so two user groups may
                // share a Name when the host or domain differs; the renaming helpers compare Name
                // alone.
                c.AddUniqueIndex("NameDomainHost", ix =>
                {
                    ix.AddColumn("Name");
                    ix.AddColumn("HostName");
                    ix.AddColumn("Domain");
                });
                // Self-referencing key: a non-null ParentUserGroupId must match a UserGroupId in
                // UserGroups.
                c.AddForeignKey("UserGroups", fk =>
                {
                    fk.AddColumn("ParentUserGroupId");
                    fk.AddForeignColumn("UserGroupId");
                });
            });
        }

        /// <summary>
        /// Alters UserGroupPolicies into one row per pair of user group and rule, each row with its
        /// own identity key.
        /// </summary>
        private void AlterUserGroupPolicyTable()
        {
            ApplyStatements.AlterTable("UserGroupPolicies",
                c =>
                {
                    c.AddIdentityColumn("UserGroupPolicyId");
                    c.AddColumn("RuleId");
                    c.AddColumn("UserGroupId");
                    c.AddColumn("Allowed", t => { t.Type = ColumnType.BigInt; t.AllowNull = true; });
                    // Changed is stored as nvarchar; its default is DateTime.MinValue rendered
                    // with "yyyy-MM-dd HH:mm:ss.fff", which gives "0001-01-01 00:00:00.000".
                    c.AddColumn("Changed", x => { x.Type = ColumnType.NVarChar; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue(DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    // UserGroupId must refer to a UserGroups row, and RuleId to a Rules row.
                    c.AddForeignKey("UserGroups", fk =>
                    {
                        fk.AddColumn("UserGroupId");
                        fk.AddForeignColumn("UserGroupId");
                    });
                    c.AddForeignKey("Rules", fk =>
                    {
                        fk.AddColumn("RuleId");
                        fk.AddForeignColumn("RuleId");
                    });
                    // The unique pair (UserGroupId, RuleId) allows at most one policy per group
                    // and rule. InitBuiltInEntities therefore deletes a group's policies before
                    // adding one row per rule for it.
                    c.AddUniqueIndex("UserGroupRule", ix =>
                    {
                        ix.AddColumn("UserGroupId");
                        ix.AddColumn("RuleId");
                    });
                });
        }

        /// <summary>
        /// Initialization of the database after update from prev one.
        /// Add system records (User groups, parameters and so on)
        /// </summary>
        /// <param name="dbManager">Database manager to make operations</param>
        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // Index 0 becomes the administrators group and index 1 the ordinary users group when
            // the policies are written below; existing groups with these names are renamed first.
            var predefinedUserGroups = new[] { "Administrators", "Users" };

            // Each name gets a fresh free id after any existing group with the same name has been
            // renamed to a suffixed name.
            var computerGroupDefaultNewNames = new[] { "Management", "Development", "Sales", "Marketing" };

            // Snapshot taken before any change. It decides whether group 0 existed and whether the
            // rows at ids -10, 0 and -9 are deleted, even though the table changes afterwards.
            var oldComputerGroups = dbManager.GetItemList<ComputerGroup>().Select(x => new { x.ComputerGroupId, x.Name }).ToList();
            var oldCatGroup = oldComputerGroups.FirstOrDefault(r => r.ComputerGroupId == 0);
            var computersGroups = dbManager.GetTable<ComputerGroup>();
            var computerGroupSettings = dbManager.GetTable<ComputerGroupSettings>();

            // Every group except 0 goes directly under group 0 at position 0. Group 0 itself is
            // excluded because it is either moved below or deleted.
            dbManager.UpdateItem<ComputerGroup>(_ => _.ComputerGroupId != 0, updatedItem => new ComputerGroup { ParentComputerGroupId = 0, ParentGroupPosition = 0});

            // An old group 0 survives only if computers still reference it. It then moves to the
            // lowest free positive id and keeps its computers and settings; for example, with ids
            // 0, 1 and 2 present it becomes 3.
            if (oldCatGroup != null)
            {
                var computersQuery = dbManager.GetTable<Computer>().Where(entry => entry.ComputerGroupId == 0);
                // Only the computer ids are fetched, to test whether the group has any member.
                if (computersQuery.Select(x => x.ComputerId).ToList().Any())
                {
                    var nextAvailableIndex = GetComputerGroupAvailableIndex(dbManager);
                    dbManager.UpdateItem<ComputerGroup>(_ => _.ComputerGroupId == 0, updatedItem => new ComputerGroup { ComputerGroupId = nextAvailableIndex, ParentComputerGroupId = 0, ParentGroupPosition = 0 });
                    // Renames by the old name, which now sits on the moved row, appending "_1" or
                    // the first higher free suffix.
                    RenameComputerGroup(dbManager, oldCatGroup.Name);
                    // Computers and settings are re-pointed after the group row has moved and
                    // before id 0 is deleted below, so neither is removed along with it.
                    dbManager.UpdateItem<Computer>(_ => _.ComputerGroupId == 0, updatedItem => new Computer { ComputerGroupId = nextAvailableIndex });
                    dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == 0, updatedItem => new ComputerGroupSettings { ComputerGroupId = nextAvailableIndex });
                }
            }

            // Skipped when the table was empty. Group 0 can still exist here only if it had no
            // computers.
            if (oldComputerGroups.Any())
            {
                // delete predefined groups
                DeleteComputerGroupWithSettings(dbManager, -10);
                DeleteComputerGroupWithSettings(dbManager, 0);
                DeleteComputerGroupWithSettings(dbManager, -9);
            }
            // Frees the default names so the inserts further down don't violate the unique Name
            // index.
            foreach (var groupName in computerGroupDefaultNewNames)
            {
                RenameComputerGroup(dbManager, groupName);
            }

            // The built-in groups are inserted before their settings rows.
            var computerGroupDefaultSettingsAdapter = new ComputerGroupDefaultSettingsAdapter();
            // insert built-in Computer Groups
            computersGroups.Insert(computerGroupDefaultSettingsAdapter.FactoryGroup);
            computersGroups.Insert(computerGroupDefaultSettingsAdapter.NewComputersGroup);
            computersGroups.Insert(computerGroupDefaultSettingsAdapter.DefaultGroup);

            // insert built-in Computer Group settings
            computerGroupSettings.Insert(computerGroupDefaultSettingsAdapter.FactoryGroupSettings);
            computerGroupSettings.Insert(computerGroupDefaultSettingsAdapter.NewComputersGroupSettings);
            computerGroupSettings.Insert(computerGroupDefaultSettingsAdapter.DefaultGroupSettings);

            foreach (var computerGroupDefaultNewName in computerGroupDefaultNewNames)
            {
                // The free id is re-read for each name, so each group gets a distinct id; if ids 1
                // to 3 are taken, Management gets 4, Development 5, Sales 6 and Marketing 7.
                InsertComputerGroupWithDefaultSettings(computersGroups, computerGroupSettings, computerGroupDefaultNewName, GetComputerGroupAvailableIndex(dbManager));
            }

            // move users of the old default user group to a new group
            var oldUserGroups = dbManager.GetItemList<UserGroup>().Select(x => new { x.UserGroupId, x.Name }).ToList();
            var oldDefaultUserGroup = oldUserGroups.FirstOrDefault(r => r.UserGroupId == 0);

            // All user groups except 0 go under parent 0; only the parent column is set here.
            dbManager.UpdateItem<UserGroup>(_ => _.UserGroupId != 0, updatedItem => new UserGroup { ParentUserGroupId = 0 });
            var userGroups = dbManager.GetTable<UserGroup>();

            if (oldDefaultUserGroup != null)
            {
                // Loads every user into memory and filters on the client to see whether any still
                // belongs to group 0.
                if(dbManager.GetTable<User>().ToList().FindAll(entry => entry.UserGroupId == 0).Any())
                {
                    // Chosen before Administrators and Users get their ids, so those two take ids
                    // after this one.
                    var newDefaultUserGroupIndex = GetUserGroupAvailableIndex(dbManager);
                    // The group is moved to a free positive id and renamed, and its policies and
                    // users follow it to that id. The renaming pass scans the row at the new id,
                    // so the moved group gets a new name.
                    dbManager.UpdateItem<UserGroup>(_ => _.UserGroupId == 0, updatedItem => new UserGroup { UserGroupId = newDefaultUserGroupIndex, ParentGroupPosition = 0 });
                    RenameUserGroup(dbManager, newDefaultUserGroupIndex);
                    // Policies and users follow the group so that the later deletions of group 0
                    // and of its policies don't take them along.
                    dbManager.UpdateItem<UserGroupPolicy>(_ => _.UserGroupId == 0, updatedItem => new UserGroupPolicy { UserGroupId = newDefaultUserGroupIndex });
                    dbManager.UpdateItem<User>(_ => _.UserGroupId == 0, updatedItem => new User { UserGroupId = newDefaultUserGroupIndex });
                }
            }
            // Runs only if the table had rows before the migration. It removes ids 0 and -10 and
            // frees the two predefined names.
            if (oldUserGroups.Count > 0)
            {
                userGroups.Delete(r => r.UserGroupId == 0);
                userGroups.Delete(r => r.UserGroupId == -10);
                foreach (var groupName in predefinedUserGroups)
                {
                    RenameUserGroup(dbManager, groupName);
                }
            }

            // Id -9 is deleted whether or not old groups existed; on an empty table this removes
            // nothing.
            userGroups.Delete(r => r.UserGroupId == -9);
            userGroups.Insert(UserGroup.FactoryGroup);
            userGroups.Insert(UserGroup.DefaultGroup);
            userGroups.Insert(UserGroup.NewAdminUsersGroup);

            // new users groups
            InsertUserGroup(userGroups, predefinedUserGroups[0], GetUserGroupAvailableIndex(dbManager));
            // The free id is looked up again after the Administrators insert, so Users gets the
            // next free id.
            InsertUserGroup(userGroups, predefinedUserGroups[1], GetUserGroupAvailableIndex(dbManager));


            // delete default policies
            dbManager.Delete<UserGroupPolicy>(groupPolicy => groupPolicy.UserGroupId == -10);
            // Clearing these three groups' policies first keeps the per-rule inserts below within
            // the unique (UserGroupId, RuleId) index.
            dbManager.Delete<UserGroupPolicy>(groupPolicy => groupPolicy.UserGroupId == 0);
            dbManager.Delete<UserGroupPolicy>(groupPolicy => groupPolicy.UserGroupId == -9);
            // insert default rules
            var defaultPolicies = dbManager.GetItemList<Rule>().Select(x => new { x.Name, x.RuleId, x.RuleTypeId }).ToList().Select(rule =>
                                                   {
                                                       // One lookup per rule for its type's name. A rule
                                                       // without a matching RuleType row leaves
                                                       // ruleTypeName null, and the .Name access then
                                                       // throws.
                                                       var ruleTypeName = dbManager.FirstOrDefault<RuleType>(r => r.RuleTypeId == rule.RuleTypeId);
                                                       return new PolicyEntry
                                                       {
                                                           RuleName = rule.Name,
                                                           RuleId = rule.RuleId,
                                                           RuleTypeId = rule.RuleTypeId,
                                                           RuleTypeName = ruleTypeName.Name,
                                                           Allowed = true
                                                       };
                                                   }).ToList();

            // Group -10 gets every rule allowed, since every entry was built with Allowed set to
            // true.
            foreach (var policy in defaultPolicies)
            {
                // full policy
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() => new UserGroupPolicy
                {
                    RuleId = policy.RuleId,
                    UserGroupId = -10,
                    Allowed = policy.Allowed
                });
            }

            // The group 0 rows leave Allowed unset.
            foreach (var policy in defaultPolicies)
            {
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() => new UserGroupPolicy
                {
                    RuleId = policy.RuleId,
                    UserGroupId = 0
                });
            }

            foreach (var policy in defaultPolicies)
            {
                // Both rule ids come from compiling and invoking the expressions on each pass.
                // Group -9 is allowed only the Quarantine and SecurityStatus rules, and every
                // other rule gets false.
                var allowed = (policy.RuleId == Rule.Quarantine.Compile().Invoke().RuleId || policy.RuleId == Rule.SecurityStatus.Compile().Invoke().RuleId); // access to quarantine and security status only
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() => new UserGroupPolicy
                {
                    RuleId = policy.RuleId,
                    UserGroupId = -9,
                    Allowed = allowed
                });
            }

            // Looked up by name because its id was chosen at runtime; the group was inserted just
            // above. Like group 0, its rows leave Allowed unset.
            var adminGroup = userGroups.FirstOrDefault(entry => entry.Name == predefinedUserGroups[0]);
            foreach (var policy in defaultPolicies)
            {
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() => new UserGroupPolicy
                {
                    RuleId = policy.RuleId,
                    UserGroupId = adminGroup.UserGroupId
                });
            }


            // The Users group gets every rule with Allowed set to false.
            var userGroup = userGroups.FirstOrDefault(entry => entry.Name == predefinedUserGroups[1]);
            foreach (var policy in defaultPolicies)
            {
                dbManager.AddItemWithIdentity<UserGroupPolicy>(() => new UserGroupPolicy
                {
                    RuleId = policy.RuleId,
                    UserGroupId = userGroup.UserGroupId,
                    Allowed = false // for non admin users all policy is prohibited by default
                });
            }
        }

        /// <summary>
        /// Returns the smallest id of 1 or more that no computer group uses; zero and negative ids
        /// never count. It reads the whole table on each call, so the result reflects earlier
        /// inserts. For example, ids -10, 0, 1, 2 and 4 give 3.
        /// </summary>
        private static long GetComputerGroupAvailableIndex(IDbManager dbManager)
        {
            var computeGroupIndexes = dbManager.GetItemList<ComputerGroup>().Select(x => new { x.ComputerGroupId }).ToList();
            var nextAvailableIndex = 1L;
            // Each candidate is checked by scanning the list, so the cost grows with the square of
            // the number of groups.
            while (computeGroupIndexes.FirstOrDefault(entry => entry.ComputerGroupId == nextAvailableIndex) != null)
            {
                nextAvailableIndex++;
            }

            return nextAvailableIndex;
        }

        /// <summary>
        /// Same search over user groups: the smallest unused id counting up from 1.
        /// </summary>
        private static long GetUserGroupAvailableIndex(IDbManager dbManager)
        {
            var userGroupIndexes = dbManager.GetItemList<UserGroup>().Select(x => new { x.UserGroupId }).ToList();
            var nextAvailableIndex = 1L;
            while (userGroupIndexes.FirstOrDefault(entry => entry.UserGroupId == nextAvailableIndex) != null)
            {
                nextAvailableIndex++;
            }

            return nextAvailableIndex;
        }

        /// <summary>
        /// Deletes the group at the given id and then its settings; either may be missing, and that
        /// step is then skipped. The settings are deleted by id, so every settings row at that id
        /// goes.
        /// </summary>
        private static void DeleteComputerGroupWithSettings(IDbManager dbManager, long computerGroupId)
        {
            var computersGroups = dbManager.GetTable<ComputerGroup>();
            var computersGroupSettings = dbManager.GetTable<ComputerGroupSettings>();

            var computersGroup = computersGroups.FirstOrDefault(r => r.ComputerGroupId == computerGroupId);

            if (computersGroup != null)
            {
                computersGroups.Delete(r => r.ComputerGroupId == computersGroup.ComputerGroupId);
            }

            var computersGroupSetting = computersGroupSettings.FirstOrDefault(r => r.ComputerGroupId == computerGroupId);

            if (computersGroupSetting != null)
            {
                computersGroupSettings.Delete(r => r.ComputerGroupId == computersGroupSetting.ComputerGroupId);
            }
        }

        /// <summary>
        /// Does nothing if no group has this name. Otherwise the group is renamed to the name plus
        /// "_n", with n the first value from 1 whose name is free; with "Sales" and "Sales_1"
        /// present, "Sales" becomes "Sales_2".
        /// </summary>
        private static void RenameComputerGroup(IDbManager dbManager, string computerGroupName)
        {
            if (dbManager.GetItemList<ComputerGroup>(r => r.Name == computerGroupName).Any())
            {
                string newComputerGroupName;
                List<ComputerGroup> computerGroupsWithSameName;
                int indexPlus = 0;
                do
                {
                    indexPlus++;
                    // One query per candidate name.
                    newComputerGroupName = string.Format("{0}_{1}", computerGroupName, indexPlus);
                    var name = newComputerGroupName;
                    computerGroupsWithSameName = dbManager.GetItemList<ComputerGroup>(r => r.Name == name);
                } while (computerGroupsWithSameName.Any());

                // Updates by name, so every row with the old name gets the new one; the unique
                // Name index limits this to one row.
                dbManager.UpdateItem<ComputerGroup>(_ => _.Name == computerGroupName, updatedItem => new ComputerGroup { Name = newComputerGroupName });
            }
        }

        /// <summary>
        /// The same renaming for user groups. Because the unique index also includes HostName and
        /// Domain, several rows may share the name, and all of them get the same new name.
        /// </summary>
        private static void RenameUserGroup(IDbManager dbManager, string userGroupName)
        {
            if (dbManager.GetItemList<UserGroup>(r => r.Name == userGroupName).Any())
            {
                string newComputerGroupName;
                List<UserGroup> userGroupsWithSameName;
                int indexPlus = 0;
                do
                {
                    indexPlus++;
                    newComputerGroupName = string.Format("{0}_{1}", userGroupName, indexPlus);
                    var name = newComputerGroupName;
                    userGroupsWithSameName = dbManager.GetItemList<UserGroup>(r => r.Name == name);
                } while (userGroupsWithSameName.Any());
                dbManager.UpdateItem<UserGroup>(_ => _.Name == userGroupName, updatedItem => new UserGroup { Name = newComputerGroupName });
            }
        }

        /// <summary>
        /// Renames the group at the given id to "DEFAULT_n" and does nothing if no row has that id.
        /// Each candidate is compared case-insensitively only with that row's current name, so the
        /// result is "DEFAULT_1" unless the row is already named, for example, "default_1", in
        /// which case it becomes "DEFAULT_2".
        /// </summary>
        private static void RenameUserGroup(IDbManager dbManager, long userGroupId)
        {
            var oldComputerGroups = dbManager.GetItemList<UserGroup>(r => r.UserGroupId == userGroupId).Select(x => new { x.UserGroupId, x.Name }).ToArray();
            if (!oldComputerGroups.Any())
            {
                return;
            }

            string newComputerGroupName;
            object computerGroupAnyName;
            var defaultPlus = 0;
            do
            {
                defaultPlus++;
                newComputerGroupName = string.Format("DEFAULT_{0}", defaultPlus);
                computerGroupAnyName = oldComputerGroups.FirstOrDefault(entry => entry.Name.Equals(newComputerGroupName, StringComparison.InvariantCultureIgnoreCase));
            } while (computerGroupAnyName != null);

            dbManager.UpdateItem<UserGroup>(_ => _.UserGroupId == userGroupId, updatedItem => new UserGroup { Name = newComputerGroupName });
        }

        /// <summary>
        /// Updates with default settings group in DB (insert or update with delete)
        /// </summary>
        /// <param name="computersGroups">DB Table of computers groups</param>
        /// <param name="computersGroupSettings">DB Table of computers group settings</param>
        /// <param name="computerGroupName">Duplicate of computer group name</param>
        /// <param name="computerGroupId">Duplicate of computer group id</param>
        private static void InsertComputerGroupWithDefaultSettings(Table<ComputerGroup> computersGroups, Table<ComputerGroupSettings> computersGroupSettings, string computerGroupName, long computerGroupId)
        {
            // Deleting before inserting makes this an overwrite: any group or settings already at
            // the id are replaced, and the new group sits under parent 0 at position 0. Callers
            // pass a free id, so the group delete then matches nothing, while the settings delete
            // clears any settings left at that id.
            Expression<Func<ComputerGroup>> computerGroup = () => new ComputerGroup
            {
                Name = computerGroupName,
                ComputerGroupId = computerGroupId,
                ParentComputerGroupId = 0,
                ParentGroupPosition = 0
            };

            computersGroups.Delete(r => r.ComputerGroupId == computerGroupId);
            computersGroups.Insert(computerGroup);

            computersGroupSettings.Delete(r => r.ComputerGroupId == computerGroupId);
            // The new settings row is stamped with the local time and given the adapter's empty
            // settings data.
            Expression<Func<ComputerGroupSettings>> currentSetting = () => new ComputerGroupSettings
            {
                ComputerGroupId = computerGroupId,
                Changed = DateTime.Now,
                Data = ComputerGroupDefaultSettingsAdapter.GetEmptySettingsDataEntry()
            };
            computersGroupSettings.Insert(currentSetting);
        }

        /// <summary>
        /// Inserts user group in DB
        /// </summary>
        /// <param name="userGroups">DB Table of user groups</param>
        /// <param name="userGroupName">Duplicate of userGroup name</param>
        /// <param name="userGroupId">Duplicate of userGroup id</param>
        private static void InsertUserGroup(Table<UserGroup> userGroups, string userGroupName, long userGroupId)
        {
            // Inserts without checking for an existing id or name; the callers pass a free id and
            // have already renamed any clashing name. The group sits under parent 0 at position 0.
            Expression<Func<UserGroup>> userGroup = () => new UserGroup
            {
                Name = userGroupName,
                UserGroupId = userGroupId,
                ParentUserGroupId = 0,
                ParentGroupPosition = 0
            };

            userGroups.Insert(userGroup);
        }
    }
}
