using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class BetaSyncMgmt : ConfigMigrationPoint
    {
        public BetaSyncMgmt() : base(new MigrationPointVersion(DbName.Config, new[] { "0.7.0.0", "0.7.0.1" }, "Beta - sync services management"))
        {
        }

        /// <summary>
        /// Copies the value, name and type id from the template and stamps Modified with the local
        /// time; the database assigns the identity.
        /// </summary>
        private static void AddDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
            {
                EntryValue = config.EntryValue,
                Name = config.Name,
                Modified = DateTime.Now,
                EntryTypeId = config.EntryTypeId,
            });
        }

        /// <summary>
        /// Matches on ApplicationConfigEntryId only, so a row of the same type under another id is
        /// kept.
        /// </summary>
        private static void DeleteConfigEntry(IDbManager dbManager, ApplicationConfigEntry configEntry)
        {
            dbManager.Delete<ApplicationConfigEntry>(entry => entry.ApplicationConfigEntryId == configEntry.ApplicationConfigEntryId);
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            DeleteConfigEntry(dbManager, ApplicationConfigEntry.System.UpdateSyncAutostart);
            DeleteConfigEntry(dbManager, ApplicationConfigEntry.System.UpdateSyncPeriod);
            DeleteConfigEntry(dbManager, ApplicationConfigEntry.System.DeploySyncAutostart);
            DeleteConfigEntry(dbManager, ApplicationConfigEntry.System.DeploySyncPeriod);

            // Deleting before adding keeps the row with the template's id from staying beside its
            // fresh copy.
            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.UpdateSyncAutostart);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.UpdateSyncPeriod);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.DeploySyncAutostart);
            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.DeploySyncPeriod);
        }
    }
}
