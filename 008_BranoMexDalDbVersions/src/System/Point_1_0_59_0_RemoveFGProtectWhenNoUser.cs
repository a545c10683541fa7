/*
 * Migration step that rewrites the settings of every computer group through two helpers.
 * RecreateSettingsXML returns new serialized settings for each row, and that value is passed with
 * the row to UpdateComputerGroupSettings. No setting is changed inline.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_59_0_RemoveFGProtectWhenNoUser : SystemMigrationPoint
    {
        public Point_1_0_59_0_RemoveFGProtectWhenNoUser()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.59.0",                       
                       "Remove protect the computer even if no user is logged on from EAM settings."
                       ))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            foreach (var computerGroupSettings in dbManager.GetItemList<ComputerGroupSettings>())
            {
                var recreatedSerializedSettings = computerGroupSettings.RecreateSettingsXML();

                // The row itself is passed, so the helper knows which group to update with the
                // recreated text.
                dbManager.UpdateComputerGroupSettings(computerGroupSettings, recreatedSerializedSettings);
            }
        }
    }
}
