using System;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    public class Point_1_0_37_ChangePasswordTimeoutConfig : ConfigMigrationPoint
    {
        public Point_1_0_37_ChangePasswordTimeoutConfig() :
            base(new MigrationPointVersion(DbName.Config, new[]
            {
                "1.0.37.0"
            }, "Change PasswordTimeout setting"))
        { }

        /// <summary>
        /// Maps the default PasswordExpireTimeout onto fixed steps and writes the result. Values up
        /// to 7 become 7, 8 to 31 become 30, and 32 to 365 become 365. Anything above 365 becomes
        /// 0. The input comes from the static entry, not from a stored row.
        /// </summary>
        protected override void InitDefaults(IDbManager dbManager)
        {
            var config = EnterpriseUserConfigEntry.System.PasswordExpireTimeout;
            var passwordTimeout = Convert.ToInt32(config.EntryValue);

            // Negative values also fall into this first branch and become 7.
            if (passwordTimeout < 8)
            {
                passwordTimeout = 7;
            }
            else if (passwordTimeout < 32)
            {
                // Example: 14 is not below 8 but is below 32, so it becomes 30.
                passwordTimeout = 30;
            }
            else if (passwordTimeout < 366)
            {
                passwordTimeout = 365;
            }
            else
            {
                // Example: 400 fails every bound and ends up as 0.
                passwordTimeout = 0;
            }

            // Rows are matched by EntryTypeId and replaced with the new value, the entry's Name
            // and the current local time as Modified.
            dbManager.UpdateItem<EnterpriseUserConfigEntry>(
                i => i.EntryTypeId == config.EntryTypeId,
                i => new EnterpriseUserConfigEntry()
                {
                    EntryValue = passwordTimeout.ToString(),
                    Name = config.Name,
                    Modified = DateTime.Now,
                    EntryTypeId = config.EntryTypeId
                }
            );
        }
    }
}
