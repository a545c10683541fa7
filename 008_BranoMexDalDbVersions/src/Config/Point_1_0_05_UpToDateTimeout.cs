/*
 * Config migration point for the Config database that resets two system entries, the up-to-date
 * timeout and the grid update interval, through ClearAndSetDefaultConfig.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Point_1.0.5 - Add UpToDateTimeout and GridUpateInterval to Config
    /// </summary>
    internal sealed class Point_1_0_05_UpToDateTimeout : ConfigMigrationPoint
    {
        public Point_1_0_05_UpToDateTimeout() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.5.0",
                "1.0.5.1"
            }, "Add UpToDate and GridUpateInterval to LORDEMEX settings"))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.UptodateTimeout);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.GridUpdateInterval);
        }
    }
}
