using static BranoMex.Contracts.Server.DefaultConfigs;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_33_AddLordemexDownloadFeedConfig : ConfigMigrationPoint
    {
        public Point_1_0_33_AddLordemexDownloadFeedConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.33.0" }, "Add LordemexDownloadFeed  and update config")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // The feed entry is named through ApplicationConfig rather than
            // ApplicationConfigEntry, unlike the two calls below.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfig.Update.Feed);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Update.CheckPeriodDays);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Update.LicenseKey);
        }
    }
}
