/*
 * Config-database migration point at version 1.0.14.0. Its InitDefaults override hands the single
 * Deploy.LocalAsRemote entry to the ClearAndSetDefaultConfig helper.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_14_LocalAsRemoteConfig : ConfigMigrationPoint
    {
        /// <summary>
        /// The description string goes into MigrationPointVersion together with the version.
        /// </summary>
        public Point_1_0_14_LocalAsRemoteConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.14.0" }, "Add LocalAsRemote to LORDEMEX settings")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Deploy.LocalAsRemote);
        }
    }
}
