using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// This class is public, unlike most points here, which are internal.
    /// </summary>
    public class Point_1_0_23_AddInstallerSyncPeriodSettings : ConfigMigrationPoint
    {
        public Point_1_0_23_AddInstallerSyncPeriodSettings()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.23.0" }, "Add EamInstallerSyncPeriod setting"))
        {

        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EamInstallerSyncPeriod);
        }
    }
}
