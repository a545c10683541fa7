/*
 * Migration step that clears rule template entries in the settings of every computer group. Each
 * row is unpacked, its RuleTemplateSettings.RuleEntries is set to null, and it is serialized
 * again. The result is written back with Changed set to now.
 */
using System;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_56_0_AddRuleTemplatesSettings : SystemMigrationPoint
    {
        public Point_1_0_56_0_AddRuleTemplatesSettings()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.56.0",
                       "Add rule templates settings for EAM."
                       ))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            foreach (var computerGroupSettings in dbManager.GetItemList<ComputerGroupSettings>())
            {
                var settings = computerGroupSettings.GetSettingsDataEntryInternal();
                // Null is written for every group, replacing whatever rule entries a group already
                // had.
                settings.RuleTemplateSettings.RuleEntries = null; //as default
                var changedSerializedSettings = settings.Serialize();

                dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = changedSerializedSettings,
                    Changed = DateTime.Now
                });
            }
        }
    }
}
