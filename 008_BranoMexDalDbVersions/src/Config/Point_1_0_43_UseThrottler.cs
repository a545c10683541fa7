using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// DB changes:
    /// App db.tblConfiguration add default config for UseThrottler (for client load balancing)
    /// </summary>
    public class Point_1_0_43_UseThrottler : ConfigMigrationPoint
    {
        /// <summary>
        /// Adds the throttling setting for incoming client requests at schema version 1.0.43.0.
        /// </summary>
        public Point_1_0_43_UseThrottler()
            : base(new MigrationPointVersion(DbName.Config, "1.0.43.0", "Add config for throttling incoming client requests."))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Writes the default for UseThrottler, replacing any existing entry of that type.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Application.UseThrottler);
        }
    }
}
