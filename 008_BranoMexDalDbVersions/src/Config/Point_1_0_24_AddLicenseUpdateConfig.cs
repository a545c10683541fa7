using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_24_AddLicenseUpdateConfig : ConfigMigrationPoint
    {
        public Point_1_0_24_AddLicenseUpdateConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.24.0" }, "Add LicenseUpdateTimeout config")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.LicenseUpdateTimeout);
            // The deploy wait timeout is handled here as well, though the description names only
            // LicenseUpdateTimeout.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.DeployWaitTimeout);
        }
    }
}
