/*
 * For the computer group with id -10, turns off the EAM password setting and clears the stored
 * password in its serialized settings. It then writes the new Data and the current time as Changed
 * back to the database.
 */
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    class Point_1_0_18_0_AddAdminPassword : SystemMigrationPoint
    {
        public Point_1_0_18_0_AddAdminPassword()
            :base(new MigrationPointVersion(DbName.System, "1.0.18.0", "Add administrator EAM password"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // No null check follows, so a settings row for group -10 must already exist.
            var computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == -10);
            var getSettingsData = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntry>();
            getSettingsData.PasswordSettings.EnablePassword = false;
            getSettingsData.PasswordSettings.Password = string.Empty;
            computerGroupSettings.Data = getSettingsData.Serialize();

            // The update matches by group id, so every settings row of group -10 receives this
            // same Data.
            dbManager.UpdateItem<ComputerGroupSettings>(@_ => @_.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = computerGroupSettings.Data,
                    Changed = global::System.DateTime.Now
                });
        }
    }
}
