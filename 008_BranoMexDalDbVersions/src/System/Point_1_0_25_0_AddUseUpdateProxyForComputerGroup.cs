/*
 * Sets the UseProxy flag in each computer group's serialized update settings: false for the group
 * with id -10 and null for every other group that has a settings row. SetNewUseProxyGroupSettings
 * reads the first settings row of a group and edits the flag. It then writes the new Data and the
 * current time as Changed to every row with that group id.
 */
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    class Point_1_0_25_0_AddUseUpdateProxyForComputerGroup : SystemMigrationPoint
    {
        public Point_1_0_25_0_AddUseUpdateProxyForComputerGroup()
            : base(new MigrationPointVersion(DbName.System, "1.0.25.0", "Add Use UpdateProxy for computer groups"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            SetNewUseProxyGroupSettings(dbManager, -10, false);
            // Only group ids are projected, because each group's settings are reloaded inside
            // SetNewUseProxyGroupSettings.
            var allUsedGroups = dbManager.GetItemList<ComputerGroupSettings>(r => r.ComputerGroupId != -10).Select(x => new {x.ComputerGroupId}).ToList();
            foreach (var id in allUsedGroups)
            {
                SetNewUseProxyGroupSettings(dbManager, id.ComputerGroupId, null);
            }
        }

        private static void SetNewUseProxyGroupSettings(IDbManager dbManager, long computerGroupId, bool? useProxy)
        {
            // The result is used without a null check, so the group must have a settings row; the
            // ids from the loop come from existing rows, while a row for -10 is assumed to exist.
            var computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == computerGroupId);
            var settings = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            settings.UpdateSet.UseProxy = useProxy;
            computerGroupSettings.Data = settings.Serialize();
            dbManager.UpdateItem<ComputerGroupSettings>(@_ => @_.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = global::System.DateTime.Now
                });
        }
    }
}
