using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Resets the grid status on/off time setting to its default at schema version 1.0.11.0.
    /// </summary>
    internal sealed class Point_1_0_11_GridUpdateStatusOnOffTime : ConfigMigrationPoint
    {
        public Point_1_0_11_GridUpdateStatusOnOffTime()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.11.0" }, "Add GridUpdateStatusOnOffTime to LORDEMEX settings"))
        {
        }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Any value stored earlier for this entry is replaced by the default.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.GridUpdateStatusOnOffTime);
        }
    }
}
