using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_22_AddExternalServerSettings : ConfigMigrationPoint
    {
        public Point_1_0_22_AddExternalServerSettings()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.22.0" }, "Add server ports"))
        {

        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            var entries = new List<ApplicationConfigEntry>()
            {
                ApplicationConfigEntry.System.ServerControlPort,
                ApplicationConfigEntry.System.ServerManagementPort,
                ApplicationConfigEntry.Deploy.ExternalServerPort,
                ApplicationConfigEntry.Deploy.ExternalServerAddress
            };

            foreach (var configEntry in entries)
            {
                ClearAndSetDefaultConfig(dbManager, configEntry);
            }

            // For each entry, stored rows are matched on EntryTypeId and given that entry's
            // Modified and EntryValue. No other column is in the projection.
            dbManager.SaveConfiguration(entries,
                config => (c => config.EntryTypeId == c.EntryTypeId),
                config => c => new ApplicationConfigEntry
                {
                   Modified = config.Modified,
                   EntryValue = config.EntryValue
                });
        }
    }
}
