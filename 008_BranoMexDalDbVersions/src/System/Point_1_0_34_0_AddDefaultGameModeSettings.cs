using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Dal.Migration;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;
using System;
using System.Linq;
using ComputerGroupSettings = BranoMex.Entities.Db.System.ComputerGroupSettings;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_34_0_AddDefaultGameModeSettings : SystemMigrationPoint
    {
        public Point_1_0_34_0_AddDefaultGameModeSettings()
            : base(new MigrationPointVersion(Entities.DbName.System, "1.0.34.0", "Add default Game Mode settings"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            ComputerGroupSettings computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10L);
            SettingsDataEntry settingsDataEntry = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            // The three flags live in separate sub-objects of SettingsDataEntry, so each of
            // UpdateSet, NotificationSettings and ScheduledScans must be non-null after
            // deserialization.
            settingsDataEntry.UpdateSet.DisableUpdateGameMode = true;
            settingsDataEntry.NotificationSettings.DisableNotificationsGameMode = true;
            settingsDataEntry.ScheduledScans.DisableScansGameMode = true;
            computerGroupSettings.Data = settingsDataEntry.Serialize();
            // The row is rewritten with the new serialized Data and a Changed value of local
            // DateTime.Now.
            dbManager.UpdateItem<ComputerGroupSettings>(w => w.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = DateTime.Now
                });
        }
    }
}
