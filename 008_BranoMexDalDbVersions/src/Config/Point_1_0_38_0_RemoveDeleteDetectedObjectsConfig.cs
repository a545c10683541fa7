using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    public class Point_1_0_38_0_RemoveDeleteDetectedObjectsConfig : ConfigMigrationPoint
    {
        public Point_1_0_38_0_RemoveDeleteDetectedObjectsConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.38.0" }, "Remove delete detected objects from application scan end settings"))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            var config = ApplicationConfigEntry.ScanEndSettings.DeleteDetectedObjects;
            // The static entry supplies only its EntryTypeId, which serves as the delete key for
            // every stored row of that type.
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == config.EntryTypeId);
        }
    }
}
