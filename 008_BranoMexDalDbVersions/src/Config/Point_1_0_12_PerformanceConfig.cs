/*
 * Config-database migration point at version 1.0.12.0. Its InitDefaults override calls
 * ClearAndSetDefaultConfig once for each of four scan performance entries: thread count, processor
 * count, thread priority and cache use.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_12_PerformanceConfig : ConfigMigrationPoint
    {
        /// <summary>
        /// The version array holds one string, so this point names exactly one version.
        /// </summary>
        public Point_1_0_12_PerformanceConfig()
            : base(new MigrationPointVersion(DbName.Config, new[] { "1.0.12.0" }, "Add PerformanceSettings to LORDEMEX settings")) { }

        protected override void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanPerformanceSettings.NumberOfThreads);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanPerformanceSettings.NumberOfProcessors);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanPerformanceSettings.ThreadPriority);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.ScanPerformanceSettings.UseCache);
        }
    }
}
