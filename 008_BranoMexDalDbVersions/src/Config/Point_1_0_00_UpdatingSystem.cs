/*
 * Config migration point for the Config database, tagged with four version strings and a
 * description. Its InitDefaults override resets the update version URL, enterprise key and session
 * lifetime entries through the inherited ClearAndSetDefaultConfig, one call per entry.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Point_1.0 - Initial configuration for A2Update system updating
    /// </summary>
    internal sealed class Point_1_0_00_UpdatingSystem : ConfigMigrationPoint
    {
        /// <summary>
        /// The four version strings and the description go to the base together with DbName.Config.
        /// </summary>
        public Point_1_0_00_UpdatingSystem()
            : base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.0.0",
                "1.0.0.1",
                "1.0.0.2",
                "1.0.0.3"
            },
                "Updating system"))
        { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.UpdateVersionUrl);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EnterpriseKey);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.SessionLifeTime);
        }
    }
}
