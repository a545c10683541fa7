using BranoMex.Entities;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_63_0_AddBrowserVerificationSetting : SystemMigrationPoint
    {
        public Point_1_0_63_0_AddBrowserVerificationSetting()
            : base(new MigrationPointVersion(DbName.System, "1.0.63.0", "Add a new browser verification setting."))
        {
        }
    }
}
