using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Communication.ComputerSettings.BBSettings;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_51_0_UpdateBBPolicies : SystemMigrationPoint
    {
        public Point_1_0_51_0_UpdateBBPolicies()
            : base( new MigrationPointVersion( DbName.System,
                                               "1.0.51.0",
                                               "Update BB settings" ) )
        {
        }
        
        protected override void InitBuiltInEntities( IDbManager dbManager )
        {
            foreach (ComputerGroupSettings computerGroupSetting in dbManager.GetItemList<ComputerGroupSettings>())
            {
                SettingsDataEntryInternal settingsDataEntry = computerGroupSetting.GetSettingsDataEntryInternal();

                BehaviorBlockerSettings behaviorBlockerSettings = settingsDataEntry.BehaviorBlocker;

                // Groups with no behavior blocker section, or with no action value, are left
                // untouched.
                if (behaviorBlockerSettings == null || !behaviorBlockerSettings.SuspisiosBehaviourActionType.HasValue)
                    continue;

                // Groups already set to either alert type keep all their settings, privacy flags
                // included, and are not written.
                if (settingsDataEntry.BehaviorBlocker.SuspisiosBehaviourActionType == (int) BBActionType.AlertUserToDeny ||
                   settingsDataEntry.BehaviorBlocker.SuspisiosBehaviourActionType == (int) BBActionType.AlertUserToAllow)
                    continue;

                settingsDataEntry.BehaviorBlocker.SuspisiosBehaviourActionType = (int) BBActionType.AlertUserToAllow;

                settingsDataEntry.Privacy.LookupReputation = true;
                settingsDataEntry.Privacy.AllowProgramGoodReputation = true;
                settingsDataEntry.Privacy.QuarantineProgramBadReputation = true;

                // Data is reserialized from the modified entry; it is the only new content saved
                // besides the timestamp.
                computerGroupSetting.Data = settingsDataEntry.Serialize();

                // The update matches on ComputerGroupId and sets Data and Changed, taking local
                // time from DateTime.Now.
                dbManager.UpdateItem<ComputerGroupSettings>(
                              _ => _.ComputerGroupId == computerGroupSetting.ComputerGroupId,
                              updateItem => new ComputerGroupSettings
                                                {
                                                    Data = computerGroupSetting.Data,
                                                    Changed = DateTime.Now
                                                } );
            }
        }
    }
} 
