/*
 * Adds a UserGroupSettings table holding one access level per user group, then seeds it.
 * DoActionBeforeMigration rebuilds the table with a foreign key to UserGroups. InitBuiltInEntities
 * then makes sure the groups with ids -9 and -8 exist, inserting or renaming them. It next writes
 * settings rows for the three built-in group ids named by UserGroup constants and a row with a
 * null Level for every other group.
 */
using System.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Dal.DbVersions;
using BranoMex.Dal.DbVersions.System;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_45_0_UserGroupSettings : SystemMigrationPoint
    {
        public Point_1_0_45_0_UserGroupSettings() : base(new MigrationPointVersion(DbName.System, new[] { "1.0.45.0" }, "Add user group settings table for new permissions")) { }

        protected override void DoActionBeforeMigration()
        {
            // Dropping before creating means the new table always starts empty with the schema
            // below, so the seeding in InitBuiltInEntities does not stack on leftover rows.
            ApplyStatements.DropTable("UserGroupSettings");
            ApplyStatements.CreateTable("UserGroupSettings")
                .AddIdentityColumn("UserGroupSettingsId")
                .AddColumn("UserGroupId", c => c.Type = ColumnType.BigInt)
                .AddColumn("Level", c => { c.Type = ColumnType.BigInt; c.AllowNull = true; })
                .AddColumn("Changed", c => c.Type = ColumnType.DateTime)
                .AddForeignKey("UserGroups", fk =>
                {
                    fk.AddColumn("UserGroupId");
                    fk.AddForeignColumn("UserGroupId");
                });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            var groupTable = dbManager.GetTable<UserGroup>();

            // If no group has id -9, the built-in admin group is inserted. Otherwise the existing
            // row is renamed.
            if (dbManager.FirstOrDefault<UserGroup>(entry => entry.UserGroupId == -9) == null)
            {
                groupTable.Insert(UserGroup.NewAdminUsersGroup);
            }
            else
            {
                // The update expression builds a UserGroup with only Name set.
                dbManager.UpdateItem<UserGroup>(entry => entry.UserGroupId == -9, item => new UserGroup() { Name = "Default for admins" });
            }
            if (dbManager.FirstOrDefault<UserGroup>(entry => entry.UserGroupId == -8) == null)
            {
                groupTable.Insert(UserGroup.NewUserUsersGroup);
            }
            else
            {
                dbManager.UpdateItem<UserGroup>(entry => entry.UserGroupId == -8, item => new UserGroup() { Name = "Default for non-admins" });
            }

            // Each seeded row stamps Changed with DateTime.Now, local time, taken separately for
            // each row.
            dbManager.AddItemWithIdentity<UserGroupSettings>(() => new UserGroupSettings()
            {
                UserGroupId = UserGroup.NewAdminDefaultUsersGroupId,
                Level = UserGroupAccessLevelType.Full,
                Changed = global::System.DateTime.Now,
            });

            dbManager.AddItemWithIdentity<UserGroupSettings>(() => new UserGroupSettings()
            {
                UserGroupId = UserGroup.FactoryId,
                Level = UserGroupAccessLevelType.Full,
                Changed = global::System.DateTime.Now
            });

            // The non-admins' group gets Level Administrator rather than Full.
            dbManager.AddItemWithIdentity<UserGroupSettings>(() => new UserGroupSettings()
            {
                UserGroupId = UserGroup.NewUserDefaultUsersGroupId,
                Level = UserGroupAccessLevelType.Administrator,
                Changed = global::System.DateTime.Now
            });


            // ToList runs the group query to completion before any settings row is inserted. Every
            // group whose id matches none of the three constants handled above gets a row with
            // Level null. For example, a group with id 5 that is not one of those constants ends
            // up with a null Level.
            foreach (var item in dbManager.GetItemList<UserGroup>().Select(x => new { UserGroupId = x.UserGroupId }).ToList())
            {
                if (item.UserGroupId != UserGroup.NewAdminDefaultUsersGroupId && item.UserGroupId != UserGroup.FactoryId && item.UserGroupId != UserGroup.NewUserDefaultUsersGroupId)
                {
                    dbManager.AddItemWithIdentity<UserGroupSettings>(() => new UserGroupSettings()
                    {
                        UserGroupId = item.UserGroupId,
                        Level = null,
                        Changed = global::System.DateTime.Now
                    });
                }
            }
        }
    }
}
