using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// DB changes:
    /// App db.tblConfiguration add default config values for Ralnetro Anti-Malware:
    /// -ScannerSettings: Detect PUPs (potentially unwanted programs) Performance On scan completion
    /// </summary>
    public class Point_1_0_40_AddScannerSettings : ConfigMigrationPoint
    {
        /// <summary>
        /// Adds default Anti-Malware scanner settings at schema version 1.0.40.0.
        /// </summary>
        public Point_1_0_40_AddScannerSettings()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.40.0" }, "Add settings for Ralnetro Anti-Malware scanner."))
        {
        }

        /// <summary>
        /// Three separate entries are each cleared and given their default: detecting potentially
        /// unwanted programs, performance, and the action on scan completion. The steps do not
        /// depend on one another.
        /// </summary>
        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScannerSettings.DetectPUPs);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScannerSettings.Performance);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScannerSettings.OnScanCompletion);
        }
    }
}
