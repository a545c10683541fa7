using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal class Point_1_0_18_AddMailSecureSettings : ConfigMigrationPoint
    {
        /// <summary>
        /// The constructor body is empty; all setup happens in the base call.
        /// </summary>
        public Point_1_0_18_AddMailSecureSettings()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.18.0" }, "Add secure TLS and require of authentication to mail settings."))
        {

        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.RequireAuthentication);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Smtp.TlsMode);
        }
    }
}
