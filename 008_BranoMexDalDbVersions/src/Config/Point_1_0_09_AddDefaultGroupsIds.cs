using System.Collections.Generic;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_09_AddDefaultGroupsIds : ConfigMigrationPoint
    {
        public Point_1_0_09_AddDefaultGroupsIds()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.9.0" }, "Add default user and computer groups"))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            var configEntryList = new List<ApplicationConfigEntry>
            {
                ApplicationConfigEntry.System.DefaultUserGroupId,
                ApplicationConfigEntry.System.DefaultComputerGroupId
            };

            foreach (var config in configEntryList)
            {
                ClearAndSetDefaultConfig(dbManager, config);
            }

            // Each entry is matched to stored rows by EntryTypeId, and the projected entry carries
            // only Modified and EntryValue, leaving its other fields unset.
            dbManager.SaveConfiguration(configEntryList, config => c => config.EntryTypeId == c.EntryTypeId, config => c => new ApplicationConfigEntry
            {
                Modified = config.Modified,
                EntryValue = config.EntryValue
            });
        }
    }
}
