using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Sets the trusted certificates mail entry to its default and raises the log database size
    /// default from 10 to 100.
    /// </summary>
    internal class Point_1_0_39_AddMailTrustedCertsSettingsAndChangeSizeLogsDb : ConfigMigrationPoint
    {
        public Point_1_0_39_AddMailTrustedCertsSettingsAndChangeSizeLogsDb()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.39.0" }, "Add trusted certificates to mail settings.Increase default logs db settings.")) { }

        private static void ChangeDefaultDbSizeConfig(IDbManager dbManager)
        {
            var logsDbConfig = ApplicationConfigEntry.System.LogDbSize;
            var oldValue = 10.ToString();
            // The stored row decides; only a row that still holds "10" is raised.
            {
                // Rows are matched by entry type and the old value, so only such rows get the value "100"
                // and a fresh Modified time.
                dbManager.UpdateItem<ApplicationConfigEntry>(i => i.EntryTypeId == logsDbConfig.EntryTypeId && i.EntryValue == oldValue,
                    i => new ApplicationConfigEntry
                    {
                        EntryValue = 100.ToString(),
                        Name = logsDbConfig.Name,
                        Modified = DateTime.Now,
                        EntryTypeId = logsDbConfig.EntryTypeId
                    });
            }
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Trusted certificates are reset before the log size change; the two steps touch
            // different entry types, so their order does not matter.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.TrustedCerts);

            ChangeDefaultDbSizeConfig(dbManager);
        }
    }
}
