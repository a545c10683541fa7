using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.Config
{
    using Config = BranoMex.Entities.Obsolete.Config;

    internal sealed class BetaTwo : ConfigMigrationPoint
    {
        #region Construction

        public BetaTwo() : base(new MigrationPointVersion(DbName.Config, "0.3.2.0", "Beta 2"))
        {
        }

        #endregion

        #region Overrides of ConfigMigrationPoint

        protected override void InitDefaults(IDbManager dbManager)
        {
            var configs = dbManager.GetTable<Config>();

            // Each Delete is a separate statement filtered on one ConfigId, and an id with no
            // matching row removes nothing.
            configs.Delete(c => c.ConfigId == Config.Impersonation.DomainEx.ConfigId);
            configs.Delete(c => c.ConfigId == Config.Impersonation.UserEx.ConfigId);
            configs.Delete(c => c.ConfigId == Config.Impersonation.PasswordEx.ConfigId);
            configs.Delete(c => c.ConfigId == Config.Impersonation.Language.ConfigId);
        }

        #endregion
    }
}
