/*
 * Two migration points for the config database each pass their database, version strings and label
 * to the base constructor and do their work in InitDefaults. The first reads every enterprise
 * user's config entries and all application config entries and writes them back through
 * SaveConfiguration, changing only Modified and EntryValue. The second deletes the enterprise key
 * and SMTP from-display-name entries and inserts fresh ones built from template entries.
 */
namespace BranoMex.Dal.DbVersions.Config
{
    using global::System.Linq;

    using BranoMex.Contracts.Dal;
    using BranoMex.Contracts.Server;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.Config;

    internal sealed class BetaDataEncryptionUpdate : ConfigMigrationPoint
    {
        public BetaDataEncryptionUpdate() 
            : base(new MigrationPointVersion(
                DbName.Config,
                new[] { "0.9.2.0" },
                "Beta - data encryption"))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // The ids are materialized with ToList, so the user query finishes before any per-user
            // entry query runs.
            var users = dbManager.GetItemList<EnterpriseUser>()
                .Select(x => x.EnterpriseUserId).ToList();

            foreach (var userId in users)
            {
                var id = userId;
                // SaveConfiguration gets two factories: one matches a stored row by entry type and
                // user, the other builds the update from just the Modified and EntryValue fields.
                var userConfig = dbManager.GetItemList<EnterpriseUserConfigEntry>(u => u.EnterpriseUserId == id).ToList();
                // In fact, we cannot decrypt user config because of different encryption keys
                dbManager.SaveConfiguration<EnterpriseUserConfigEntry>(userConfig, config => c => config.EntryTypeId == c.EntryTypeId && c.EnterpriseUserId == config.EnterpriseUserId, config => c => new EnterpriseUserConfigEntry
                {
                    Modified = config.Modified,
                    EntryValue = config.EntryValue
                });
            }

            // Save it to reencrypt ApplicationConfig
            var list = dbManager.GetItemList<ApplicationConfigEntry>();

            // Application entries are matched on entry type alone, since they carry no user id.
            dbManager.SaveConfiguration<ApplicationConfigEntry>(list, config => c => config.EntryTypeId == c.EntryTypeId, config => c => new ApplicationConfigEntry
            {
                Modified = config.Modified,
                EntryValue = config.EntryValue
            });
        }
    }

    internal sealed class BetaEnterpriseKey : ConfigMigrationPoint
    {
        public BetaEnterpriseKey()
            : base(new MigrationPointVersion(
                DbName.Config,
                new[] { "0.9.10.0", "0.9.10.1", "0.9.10.2", "0.9.10.3", "0.9.10.4", "0.9.10.5", "0.9.10.6" },
                "Beta - enterprise key"))
        {
        }

        static void AddDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            // Value, name and type come from the template; Modified is stamped with local current
            // time.
            dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
            {
                EntryValue = config.EntryValue,
                Name = config.Name,
                Modified = global::System.DateTime.Now,
                EntryTypeId = config.EntryTypeId
            });
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Remove invalid keys
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == ApplicationConfigEntry.System.EnterpriseKey.EntryTypeId);
            // Both types are cleared first, so after the two adds below each type has exactly one
            // row.
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == ApplicationConfigEntry.Smtp.FromDisplayName.EntryTypeId);

            AddDefaultConfig(dbManager, ApplicationConfigEntry.System.EnterpriseKey);
            AddDefaultConfig(dbManager, DefaultConfigs.ApplicationConfig.Smtp.FromDisplayName);
        }
    }
}
