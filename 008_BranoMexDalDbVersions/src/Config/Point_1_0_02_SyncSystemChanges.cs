/*
 * Config migration point, tagged with three Config database versions, that resets the scheduled
 * check time and last check time entries for both the update and the deploy processes.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Point_1.0.2 - Accepting configuration for A2Sync system synchronization
    /// </summary>
    internal sealed class Point_1_0_02_SyncSystemChanges : ConfigMigrationPoint
    {
        public Point_1_0_02_SyncSystemChanges() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.2.0",
                "1.0.2.1",
                "1.0.2.2"
            }, "Synchronization system changes"))
        { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Update pair first; each call resets a single entry independently of the others.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Update.CheckScheduledTime);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Update.LastChecktime);

            // The same two settings for deploy, under ApplicationConfigEntry.Deploy.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Deploy.CheckScheduledTime);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Deploy.LastChecktime);
        }
    }
}
