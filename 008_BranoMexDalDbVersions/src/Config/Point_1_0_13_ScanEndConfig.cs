/*
 * Config-database migration point at version 1.0.13.0. Its InitDefaults override passes three
 * scan-end entries, report-only, quarantine and shutdown, one at a time to the
 * ClearAndSetDefaultConfig helper.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_13_ScanEndConfig : ConfigMigrationPoint
    {
        public Point_1_0_13_ScanEndConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.13.0" }, "Add ScanEndSettings to LORDEMEX settings")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Each call handles one entry, and none reads another's result.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanEndSettings.ReportOnly);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanEndSettings.QuarantineDetectedObjects);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanEndSettings.ShutdownPC);
        }
    }
}
