using System;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_54_0_AddSettingsForScanner : SystemMigrationPoint
    {
        public Point_1_0_54_0_AddSettingsForScanner()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.54.0",
                       "Add settings for Ralnetro Anti-Malware scanner." //BranoMex AntiMalware Change Request 17.03.2017
                       ))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // No null check follows, so a settings row for group -10 must already exist.
            var defaultSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10);

            var settings = defaultSettings.GetSettingsDataEntryInternal();

            settings.General.ActiveWSCIntegration = true; //as default

            settings.ScannerSettings.DetectPUPs = true; //as default

            settings.ScannerSettings.ScanPerformance = ScanPerformanceMode.Balanced; //as default 

            settings.ScannerSettings.ScanCompletionMode = OnScanCompletionMode.ShowResultsAndRemediateMalware; //as default

            var changedSerializedSettings = settings.Serialize();

            // Writes only the new Data and Changed values, to the row matched by the id read
            // above.
            dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == defaultSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = changedSerializedSettings,
                    Changed = DateTime.Now
                });
        }
    }
}
