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
    public class Point_1_0_32_0_AddDefaultSystemProxySettingsComputerGroup : SystemMigrationPoint
    {
        public Point_1_0_32_0_AddDefaultSystemProxySettingsComputerGroup()
            : base(new MigrationPointVersion(Entities.DbName.System, "1.0.32.0",
                "Add default settings of system proxy for computer groups"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // The next line dereferences the result without a check, so this step requires the row
            // for group -10 to exist already.
            ComputerGroupSettings computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10L);
            SettingsDataEntry settingsDataEntry = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            settingsDataEntry.UpdateSet.UseUserProxy = false;
            settingsDataEntry.UpdateSet.ProxyServer = string.Empty;
            // The proxy flag, server, auth flag and credentials are cleared or switched off, while
            // the port is set to 8080 rather than cleared.
            settingsDataEntry.UpdateSet.ProxyPort = 8080;
            settingsDataEntry.UpdateSet.ProxyAuthRequired = false;
            settingsDataEntry.UpdateSet.ProxyUsername = string.Empty;
            settingsDataEntry.UpdateSet.ProxyPassword = string.Empty;
            computerGroupSettings.Data = settingsDataEntry.Serialize();
            // Rows are matched by the loaded record's ComputerGroupId. The update expression
            // supplies only Data and a Changed stamp taken from local DateTime.Now.
            dbManager.UpdateItem<ComputerGroupSettings>(w => w.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = DateTime.Now
                });
        }
    }
}
