/*
 * Migration step that updates scanner and behavior-blocker settings for every computer group.
 * Group -10 gets fixed values: registry policy detection on, and the suspicious-behaviour action
 * set to the yes/no dialog. Every other group keeps its choice only through a mapping:
 * NewShowAllowBlockDialog becomes ShowAllowBlockDialog, and BlockWithoutUserPrompt becomes
 * BlockOnlyWithoutUserPrompt. Any other value becomes null. For example, a group storing
 * BlockWithoutUserPrompt ends with BlockOnlyWithoutUserPrompt, while a group storing
 * ShowYesNoDialog ends with null. Each row is then serialized and written back with a new Changed
 * time.
 */
using System;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.BehaviorBlockerSettings;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_57_0_AddScannerAndBehaviorBlockerSettings : SystemMigrationPoint
    {
        public Point_1_0_57_0_AddScannerAndBehaviorBlockerSettings()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.57.0",
                       "Add setting to enable/disable detection of registry policies settings " +
                       "and new BB alert option to suppress lookup notifications."
                       ))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            foreach (var computerGroupSetting in dbManager.GetItemList<ComputerGroupSettings>())
            {
                var settings = computerGroupSetting.GetSettingsDataEntryInternal();

                // Group -10 is overwritten with fixed values, not mapped like the other groups.
                if (computerGroupSetting.ComputerGroupId == -10)
                {
                    settings.ScannerSettings.DetectRegistryPoliciesSettings = true; //as default

                    settings.BehaviorBlocker.SuspisiosBehaviourActionType = (int)BBSuspicousBehaviourActionType.ShowYesNoDialog; // as default
                }
                else
                {
                    // Starts null and is assigned only in the two cases below, so every other
                    // stored value, including null, ends as null.
                    int? newActionType = null;
                    switch (settings.BehaviorBlocker.SuspisiosBehaviourActionType)
                    {
                        case (int) BBSuspicousBehaviourActionType.NewShowAllowBlockDialog:
                            newActionType =
                                (int) BBSuspicousBehaviourActionType.ShowAllowBlockDialog;
                            break;
                        case (int) BBSuspicousBehaviourActionType.BlockWithoutUserPrompt:
                            newActionType =
                                (int) BBSuspicousBehaviourActionType.BlockOnlyWithoutUserPrompt;
                            break;
                    }
                    // Assigned even when no case matched, which is how unmatched actions are
                    // cleared.
                    settings.BehaviorBlocker.SuspisiosBehaviourActionType = newActionType;
                }

                var changedSerializedSettings = settings.Serialize();

                dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == computerGroupSetting.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = changedSerializedSettings,
                    Changed = DateTime.Now
                });
            }
        }
    }
}
