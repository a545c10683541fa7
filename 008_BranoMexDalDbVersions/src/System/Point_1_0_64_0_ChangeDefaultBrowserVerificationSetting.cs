using BranoMex.Entities;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_64_0_ChangeDefaultBrowserVerificationSetting : SystemMigrationPoint
    {
        public Point_1_0_64_0_ChangeDefaultBrowserVerificationSetting()
            : base(new MigrationPointVersion(DbName.System, "1.0.64.0", "Change default value for browser verification setting."))
        {
        }
    }
}
