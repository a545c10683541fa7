using System;
using System.Globalization;
using System.Linq;

using BranoMex.Common.Extensions;
using BranoMex.Common.Utility;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Localization;
using BranoMex.SqlQuery.Statements;


namespace BranoMex.Dal.DbVersions.System
{
    class Point_1_0_17_0_UpdateClientTableSettings : SystemMigrationPoint
    {
        public Point_1_0_17_0_UpdateClientTableSettings()
            :base(new MigrationPointVersion(DbName.System, "1.0.17.0", "Convert update type to update feeds,add multiple properties to EAMInfo"))
        {

        }

        protected override void DoActionBeforeMigration()
        {
            ApplyStatements.AlterTable("EAMInfoTable", c =>
            {
                c.AddIdentityColumn("EAMInfoId");

                c.AddColumn("ComputerId", t => t.Type = ColumnType.Int64);
                c.AddColumn("EAMInstalled", x => x.Type = ColumnType.Int64);
                // Version and LastScan are nullable, unlike the other status columns above that
                // are declared without AllowNull.
                c.AddColumn("Version", x => { x.Type = ColumnType.NString; x.AllowNull = true; });
                c.AddColumn("UpToDate", x => x.Type = ColumnType.Int64);
                c.AddColumn("LastMalwareDetection", x => x.Type = ColumnType.NString);
                c.AddColumn("LastScan", x => { x.Type = ColumnType.NString; x.AllowNull = true; });
                c.AddColumn("FileGuard", x => x.Type = ColumnType.Int64);
                c.AddColumn("BehaviorBlocker", x => x.Type = ColumnType.Int64);
                c.AddColumn("SurfProtection", x => x.Type = ColumnType.Int64);
                c.AddColumn("AutomaticUpdates", x => x.Type = ColumnType.Int64);
                c.AddColumn("Status", x => x.Type = ColumnType.Int64);
                c.AddColumn("StatusText", x => x.Type = ColumnType.NString);
                // The columns from here down chain SetSourceColumn(null) with a default;
                // LastUpdate's default is DateTime.MinValue formatted as 0001-01-01 00:00:00.000.
                c.AddColumn("LastUpdate", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue(DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                c.AddColumn("LastUser", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue("");
                c.AddColumn("LastUserGroup", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue("");
                c.AddColumn("IP", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue("");
                c.AddColumn("OperationSystem", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue("");
                // The invariant-culture text of DateTime.MinValue is 01/01/0001 00:00:00, which is
                // a different layout from the LastUpdate default.
                c.AddColumn("LastConnected", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue(DateTime.MinValue.ToString(CultureInfo.InvariantCulture));
                // LicenseStatus is an Int64 column, so its default is given as the text -1.
                c.AddColumn("LicenseStatus", x => { x.Type = ColumnType.Int64; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue((-1).ToString());
                c.AddColumn("ExpiredDate", x => { x.Type = ColumnType.NString; x.AllowNull = true; }).SetSourceColumn(null).SetDefaultValue(DateTime.MinValue.ToString(CultureInfo.InvariantCulture));
                
                // Links each EAMInfoTable row's ComputerId to the ComputerId column of Computers.
                c.AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
            });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // The group list is read fully into memory before any settings row is updated.
            var computerGroups = dbManager.GetTable<ComputerGroup>().ToList();
            foreach (var computerGroup in computerGroups)
            {
                UpdateUpdateSettings(dbManager, computerGroup);
            }
        }

        private static void UpdateUpdateSettings(IDbManager dbManager, ComputerGroup computerGroup)
        {
            // The whole settings table is reloaded on each call and searched in memory, and a
            // group without a settings row is skipped.
            var computerGroupSettings = (dbManager.GetTable<ComputerGroupSettings>().ToList()).FirstOrDefault(r => r.ComputerGroupId == computerGroup.ComputerGroupId);
            if (computerGroupSettings == null)
            {
                return;
            }

            bool isChanged = false;

            var getSettingsData = SettingsExtensions.DeserializeSettings<SettingsDataEntry>(computerGroupSettings.Data);
            // Only the group with id -10 is changed; isChanged stays false for every other group,
            // so those groups return before any write.
            if (computerGroup.ComputerGroupId == -10)
            {
                isChanged = true;
                getSettingsData.UpdateSet.UpdateFeedType = 1;
            }

            if (!isChanged)
            {
                return;
            }

            // The edited object is serialized back into Data, which the update below writes
            // together with the current local time as Changed.
            computerGroupSettings.Data = getSettingsData.Serialize();

            // The row is matched by its own settings id, and the new object carries the existing
            // settings id and group id alongside the new Data and Changed values.
            dbManager.UpdateItem<ComputerGroupSettings>(@_ => @_.ComputerGroupSettingsId == computerGroupSettings.ComputerGroupSettingsId,
                updatedItem => new ComputerGroupSettings
                {
                    ComputerGroupSettingsId = computerGroupSettings.ComputerGroupSettingsId,
                    ComputerGroupId = computerGroupSettings.ComputerGroupId,
                    Data = computerGroupSettings.Data,
                    Changed = DateTime.Now
                });
        }

    }
}
