using System;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Dal.Migration;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;
using ComputerGroupSettings = BranoMex.Entities.Db.System.ComputerGroupSettings;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_39_0_AddDefaultSurfHostSettings : SystemMigrationPoint
    {
        public Point_1_0_39_0_AddDefaultSurfHostSettings()
            : base(new MigrationPointVersion(Entities.DbName.System, "1.0.39.0",
                "Update default surf host settings"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            var computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10L);
            SettingsDataEntry settingsDataEntry = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            // Both values are overwritten unconditionally, so any value a group -10 record held
            // before is replaced.
            settingsDataEntry.NotificationSettings.RealTimeDetectionDelay = 10;
            settingsDataEntry.NotificationSettings.NotificationLocation = 4;
            computerGroupSettings.Data = settingsDataEntry.Serialize();
            // As in the other settings points, only Data and Changed are supplied, and the row is
            // matched by the ComputerGroupId read above.
            dbManager.UpdateItem<ComputerGroupSettings>(w => w.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = DateTime.Now
                });
        }
    }
}
