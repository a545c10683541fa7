/*
 * Switches the Behavior Blocker suspicious-behaviour action to Block in every computer group's
 * stored settings. Group -10 is updated first, then every other group row. Each update
 * deserializes the group's Data, changes that one field, serializes it back, and stamps Changed
 * with the local time.
 */
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;
using SettingsDataEntry = BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings.SettingsDataEntry;

namespace BranoMex.Dal.DbVersions.System
{
    internal class Point_1_0_26_0_AddBBDefaultSettings : SystemMigrationPoint
    {
        public Point_1_0_26_0_AddBBDefaultSettings() : base(new MigrationPointVersion(Entities.DbName.System, "1.0.26.0", "Add new BB settings"))
        {}

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            SetBbGroupSettings(dbManager, -10L);

            // The filter leaves out -10, so that group is not updated twice.
            var otherGroups = dbManager.GetItemList<ComputerGroupSettings>(r => r.ComputerGroupId != -10L);
            foreach (var group in otherGroups)
            {
                SetBbGroupSettings(dbManager, group.ComputerGroupId);
            }
        }

        private static void SetBbGroupSettings(IDbManager dbManager, long computerGroupId)
        {
            // If an id has no settings row, group is null, and reading Data on the next line
            // throws.
            var group = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == computerGroupId);
            var data = group.Data.DeserializeSettings<SettingsDataEntry>();
            data.BehaviorBlocker.SuspisiosBehaviourActionType = (int) BreachAction.Block;
            group.Data = data.Serialize();
            dbManager.UpdateItem<ComputerGroupSettings>(computerGroup => computerGroup.ComputerGroupId == group.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = group.Data,
                    Changed = global::System.DateTime.Now
                });
        }
    }
}
