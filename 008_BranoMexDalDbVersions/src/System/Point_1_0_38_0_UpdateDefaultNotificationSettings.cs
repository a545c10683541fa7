using System;
using System.Collections.Generic;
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
    public class Point_1_0_38_0_UpdateDefaultNotificationSettings : SystemMigrationPoint
    {
        public Point_1_0_38_0_UpdateDefaultNotificationSettings()
            : base(new MigrationPointVersion(Entities.DbName.System, "1.0.38.0",
                "Update default notification settings"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            var computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10L);
            SettingsDataEntry settingsDataEntry = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            // Assigning a new List<SurfHost> discards every host entry the stored settings held,
            // leaving an empty list instead of null.
            settingsDataEntry.SurfProtection.HostEntries = new List<SurfHost>();
            computerGroupSettings.Data = settingsDataEntry.Serialize();
            // The update targets the same ComputerGroupId that was loaded and writes only Data and
            // a Changed stamp of local DateTime.Now.
            dbManager.UpdateItem<ComputerGroupSettings>(w => w.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = DateTime.Now
                });
        }
    }
}
