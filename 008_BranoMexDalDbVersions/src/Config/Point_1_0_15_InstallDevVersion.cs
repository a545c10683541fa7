using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Adds the InstallDevVersion system setting.
    /// </summary>
    public class Point_1_0_15_InstallDevVersion : ConfigMigrationPoint
    {
        public Point_1_0_15_InstallDevVersion()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.15.0" }, "Add InstallDevVersion to LORDEMEX settings")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // This entry is deleted again by the 1.0.25 point, so its value does not survive that
            // migration.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.InstallDevVersion);
        }
    }
}
