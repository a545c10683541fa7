using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_19_AddDebugSettings : ConfigMigrationPoint
    {
        public Point_1_0_19_AddDebugSettings()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.19.0" }, "Add Debug setting"))
        {

        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // This point does nothing beyond this single call.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EnableDebugOutput);
        }
    }
}
