using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// DB changes:
    /// - UpdateVersionUrl reset to its default value
    /// </summary>
    public class Point_1_0_42_UseTSLInUpdateUrl : ConfigMigrationPoint
    {
        /// <summary>
        /// Resets the update address to its default at 1.0.42.0.
        /// </summary>
        public Point_1_0_42_UseTSLInUpdateUrl()
            : base(new MigrationPointVersion(DbName.Config, "1.0.42.0", "Change LORDEMEX update url to use TSL."))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Any stored update address, including one set by the user, is overwritten by the
            // default value.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.UpdateVersionUrl);
        }
    }
}
