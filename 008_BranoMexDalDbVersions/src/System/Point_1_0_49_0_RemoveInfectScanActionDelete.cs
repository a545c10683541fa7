using System.Linq;

using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_49_0_RemoveInfectScanActionDelete : SystemMigrationPoint
    {
        public Point_1_0_49_0_RemoveInfectScanActionDelete()
            : base(new MigrationPointVersion(DbName.System, "1.0.49.0",
                "Remove delete option from scan completion settings"
            )
            )
        { }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            var allSettings = dbManager.GetItemList<ComputerGroupSettings>();

            foreach (var computerGroupSetting in allSettings)
            {
                // The flag is reset for each group, so an unchanged group is never rewritten.
                var isUpdated = false;

                var settings = computerGroupSetting.GetSettingsDataEntryInternal();

                // Groups with no scheduled-scan list are skipped entirely, including the
                // write-back inside this block.
                if (settings.ScheduledScans?.ScheduledScans != null)
                {
                    foreach (var scheduledScanSettingse in settings.ScheduledScans.ScheduledScans)
                    {
                        AdvancedScanSettings advancedSettings = scheduledScanSettingse.AdvancedSettings;

                        // Through the null-conditional chain, a scan missing AdvancedSettings or
                        // CompletionSettings compares null with an int, which is false, so that
                        // scan is left alone.
                        if (advancedSettings?.CompletionSettings?.InfectionAction == (int)InfectScanAction.Delete)
                        {
                            isUpdated = true;

                            scheduledScanSettingse.AdvancedSettings.CompletionSettings.InfectionAction =
                                (int)Entities.Communication.ComputerSettings.ScanSettings.InfectScanAction.ReportOnly;
                        }
                    }

                    if (isUpdated)
                    {
                        // The whole settings object is reserialized. The update matches on
                        // ComputerGroupId and sets only Data and Changed.
                        computerGroupSetting.Data = settings.Serialize();

                        dbManager.UpdateItem<ComputerGroupSettings>(
                            _ => _.ComputerGroupId == computerGroupSetting.ComputerGroupId,
                            updateItem => new ComputerGroupSettings()
                            {
                                Data = computerGroupSetting.Data,
                                Changed = global::System.DateTime.Now
                            });
                    }
                }
            }
        }
    }
}
