/*
 * Config-database migration point that runs ClearAndSetDefaultConfig on each of six deploy and
 * remote-credential entries, then writes the whole list in one SaveConfiguration call. Rows are
 * matched per entry by EntryTypeId, and only Modified and EntryValue are projected for the write.
 */
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config {
    internal sealed class Point_1_0_06_Deploy_And_Scan_Credentials : ConfigMigrationPoint
    {
        /// <summary>
        /// Registers under four version strings at once, where most later points name a single
        /// version.
        /// </summary>
        public Point_1_0_06_Deploy_And_Scan_Credentials()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.6.0", "1.0.6.1", "1.0.6.2", "1.0.6.3" }, "Add deploy and scan credentials for remote login"))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            var configEntryList = new List<ApplicationConfigEntry>
            {
                ApplicationConfigEntry.Deploy.RemoteAdminUsername,
                ApplicationConfigEntry.Deploy.RemoteAdminPassword,
                ApplicationConfigEntry.Deploy.LocalAdminUsername,
                ApplicationConfigEntry.Deploy.LocalAdminPassword,
                ApplicationConfigEntry.RemoteCredentials.RemoteUsername,
                ApplicationConfigEntry.RemoteCredentials.RemoteUserPassword,
            };

            foreach (var config in configEntryList)
            {
                ClearAndSetDefaultConfig(dbManager, config);
            }

            // Runs after the loop, so each entry is saved as it stands once its default call has
            // finished; the first lambda matches stored rows with that entry's EntryTypeId.
            dbManager.SaveConfiguration(configEntryList, config => c => config.EntryTypeId == c.EntryTypeId, config => c => new ApplicationConfigEntry
            {
                Modified = config.Modified,
                EntryValue = config.EntryValue
            });
        }
    }
}
