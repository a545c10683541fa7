using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// DB changes:
    /// App db.tblConfiguration add default config for EAM Installer MSI type
    /// </summary>
    public class Point_1_0_41_AddEAMInstallerMSITypes : ConfigMigrationPoint
    {
        /// <summary>
        /// Passes a single version string, where the earlier points pass an array of them.
        /// </summary>
        public Point_1_0_41_AddEAMInstallerMSITypes()
            : base(new MigrationPointVersion(DbName.Config, "1.0.41.0", "Add config to store default downloaded type of EAM installer."))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EamInstallerType);
        }
    }
}
