/*
 * Config migration point that resets the four automatic email flags, covering deploy, scan,
 * license change and license expiry. Unlike the earlier points, this class is public.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    public class Point_1_0_35_AddAutomaticEmailConfig : ConfigMigrationPoint
    {
        public Point_1_0_35_AddAutomaticEmailConfig() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.35.0"
            }, "Add AutomaticEmails config"))
        { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.AutomaticEmails.EnableForDeploy);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.AutomaticEmails.EnableForScan);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.AutomaticEmails.EnableForLicenseChange);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.AutomaticEmails.EnableForLicenseExpire);
        }
    }
}
