/*
 * Config migration point that resets the four proxy entries (address, username, password, is-used
 * flag) and then writes them back through a single SaveConfiguration call. The same list feeds
 * both steps.
 */
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_01_A2UpdateProxySettings : ConfigMigrationPoint
    {
        public Point_1_0_01_A2UpdateProxySettings() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.1.0",
                "1.0.1.1"
            }, "A2Update Proxy Settings"))
        { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Built once so that the reset loop and the save call work on the same four entry
            // instances.
            var configs = new List<ApplicationConfigEntry>
                    {
                        ApplicationConfigEntry.Proxy.Address,
                        ApplicationConfigEntry.Proxy.Username,
                        ApplicationConfigEntry.Proxy.Password,
                        ApplicationConfigEntry.Proxy.IsUsed
                    };
            
            foreach (var config in configs)
            {
                ClearAndSetDefaultConfig(dbManager, config);
            }

            // For each entry, the first selector matches stored rows by EntryTypeId and the second
            // builds the update from only Modified and EntryValue, so Name and other columns are
            // not in the update expression.
            dbManager.SaveConfiguration(configs, config => c => config.EntryTypeId == c.EntryTypeId,
                                        config => c => new ApplicationConfigEntry
                                        {
                                            Modified = config.Modified,
                                            EntryValue = config.EntryValue
                                        });

        }
    }
}
