using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_16_DeleteDetectedScanObjects : ConfigMigrationPoint
    {
        public Point_1_0_16_DeleteDetectedScanObjects()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.16.0" }, "Add DeleteDetectedObjects to ScanEndSettings")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // It joins the three scan-end entries handled at 1.0.13.0.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanEndSettings.DeleteDetectedObjects);
        }
    }
}
