using BranoMex.Entities;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_62_0_AddAdditionalResellerSettings : SystemMigrationPoint
    {
        public Point_1_0_62_0_AddAdditionalResellerSettings()
            : base(new MigrationPointVersion(DbName.System, "1.0.62.0", "Add a new customer care settings for cloud management system."))
        {
        }
    }
}
