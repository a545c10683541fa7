using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_21_AddFilterConfig : ConfigMigrationPoint
    {
        public Point_1_0_21_AddFilterConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.21.0" }, "Add filters"))
        {

        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            var entries = new List<ApplicationConfigEntry>()
            {
                ApplicationConfigEntry.Application.Filters
            };
            
            foreach (var configEntry in entries)
            {
                ClearAndSetDefaultConfig(dbManager, configEntry);
            }

            // This save runs after every helper call, so it reads each entry's Modified and
            // EntryValue as they stand then. For each entry, the first lambda builds a filter that
            // matches stored rows by EntryTypeId, and the second builds the new values from
            // Modified and EntryValue only.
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
