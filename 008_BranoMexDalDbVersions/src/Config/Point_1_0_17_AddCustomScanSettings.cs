using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Adds custom scan parameters and the file extension filter.
    /// </summary>
    internal class Point_1_0_17_AddCustomScanSettings : ConfigMigrationPoint
    {
        public Point_1_0_17_AddCustomScanSettings()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.17.0" }, "Add CustomScanSettings and FileExtensionFilter to ScanSettings")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            // Custom scan parameters and the file extension filter are reset independently to
            // their defaults.
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanSettings.CustomScanParameters);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanSettings.FileExtensionFilter);
        }
    }
}
