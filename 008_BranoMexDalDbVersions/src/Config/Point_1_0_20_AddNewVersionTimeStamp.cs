/*
 * Config-database migration point at version 1.0.20.0. Its InitDefaults override passes two System
 * entries, the enterprise-version-available timestamp and the enterprise update check switch, to
 * the ClearAndSetDefaultConfig helper.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_20_AddNewVersionTimeStamp : ConfigMigrationPoint
    {
        public Point_1_0_20_AddNewVersionTimeStamp()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.20.0" }, "Add Enterprise version available timestamp,add settings to enable/disable notification about update")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // The timestamp and the switch are handled alike, one call each.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EnterpriseVersionAvailableTimestamp);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.CheckEnterpriseUpdate);
        }
    }
}
