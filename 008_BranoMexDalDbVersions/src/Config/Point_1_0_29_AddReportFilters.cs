/*
 * Config migration point that resets the single report filters entry and then saves it with
 * SaveConfiguration. It uses the same list, loop and save pattern as the proxy settings point.
 */
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_29_AddReportFilters : ConfigMigrationPoint
    {
        public Point_1_0_29_AddReportFilters() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.29.0"
            }, "Add report filters"))
        { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // A list with one entry, so the loop and the save call below each handle exactly one
            // item.
            var configs = new List<ApplicationConfigEntry>
                    {
                        ApplicationConfigEntry.Application.ReportFilters
                    };
            
            foreach (var config in configs)
            {
                ClearAndSetDefaultConfig(dbManager, config);
            }

            // Matches stored rows by EntryTypeId and updates only Modified and EntryValue.
            dbManager.SaveConfiguration(configs, config => c => config.EntryTypeId == c.EntryTypeId,
                                        config => c => new ApplicationConfigEntry
                                        {
                                            Modified = config.Modified,
                                            EntryValue = config.EntryValue
                                        });

        }
    }
}
