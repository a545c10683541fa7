using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_25_AddEamDownloadFeedConfig : ConfigMigrationPoint
    {
        public Point_1_0_25_AddEamDownloadFeedConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.25.0" }, "Add EamDownloadFeed config,Delete InstallDevVersion config")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EamDownloadFeed);
            DeleteConfigEntry(dbManager, ApplicationConfigEntry.System.InstallDevVersion);
        }

        /// <summary>
        /// Deletes every ApplicationConfigEntry row whose ApplicationConfigEntryId equals that of
        /// the given static entry; rows are not matched by EntryTypeId here.
        /// </summary>
        private static void DeleteConfigEntry(IDbManager dbManager, ApplicationConfigEntry configEntry)
        {
            dbManager.Delete<ApplicationConfigEntry>(entry =>
                    entry.ApplicationConfigEntryId == configEntry.ApplicationConfigEntryId);
        }
    }
}
