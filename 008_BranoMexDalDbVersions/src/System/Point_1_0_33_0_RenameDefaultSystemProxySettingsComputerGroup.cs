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
    public class Point_1_0_33_0_RenameDefaultSystemProxySettingsComputerGroup : SystemMigrationPoint
    {
        public Point_1_0_33_0_RenameDefaultSystemProxySettingsComputerGroup()
            : base(new MigrationPointVersion(Entities.DbName.System, "1.0.33.0",
                "Rename default settings of system proxy for computer groups"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // The row for group -10 is read with FirstOrDefault and used directly, so it must
            // already exist.
            ComputerGroupSettings computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10L);
            SettingsDataEntry settingsDataEntry = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            // This is the only field changed in memory. Everything else in the SettingsDataEntry
            // is serialized back as it was deserialized.
            settingsDataEntry.UpdateSet.UseUserProxy = false;
            computerGroupSettings.Data = settingsDataEntry.Serialize();
            // Only Data and Changed appear in the update expression, and Changed is set to the
            // local time of the migration run.
            dbManager.UpdateItem<ComputerGroupSettings>(w => w.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = DateTime.Now
                });
        }
    }
}
