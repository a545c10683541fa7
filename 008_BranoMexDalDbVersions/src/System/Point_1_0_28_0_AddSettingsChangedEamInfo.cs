using BranoMex.Contracts.Dal;
using BranoMex.Dal.Migration;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BLToolkit.DataAccess;

namespace BranoMex.Dal.DbVersions.System
{
    internal class Point_1_0_28_0_AddSettingsChangedEamInfo : SystemMigrationPoint
    {
        public Point_1_0_28_0_AddSettingsChangedEamInfo()
            : base(new MigrationPointVersion(DbName.System, new[] { "1.0.28.0" }, "Add SettingsChanged to EAM Info,"))
        {
        }

        /// <summary>
        /// The schema step runs through ApplyStatements. The lambda declares every column of
        /// EAMInfoTable, old and new, in order, not just the column being added, so the whole
        /// layout is stated in one place.
        /// </summary>
        protected override void DoActionBeforeMigration()
        {
            ApplyStatements.AlterTable("EAMInfoTable", c =>
            {
                // EAMInfoId is declared as the identity column, ahead of all data columns.
                c.AddIdentityColumn("EAMInfoId");

                // Configurators that set only Type leave AllowNull at the builder's default.
                // Nullable columns such as IP set AllowNull = true explicitly.
                c.AddColumn("ComputerId", r => r.Type = ColumnType.Integer);
                c.AddColumn("IP", t =>
                {
                    t.Type = ColumnType.String;
                    t.AllowNull = true;
                });
                c.AddColumn("OperationSystem", x =>
                {
                    x.Type = ColumnType.String;
                    x.AllowNull = true;
                });
                c.AddColumn("Status", x => x.Type = ColumnType.Integer);
                c.AddColumn("LastConnected", x =>
                {
                    x.Type = ColumnType.DateTime;
                    x.AllowNull = true;
                });

                c.AddColumn("EAMInstalled", x => x.Type = ColumnType.Integer);
                c.AddColumn("Version", x =>
                {
                    x.Type = ColumnType.String;
                    x.AllowNull = true;
                });
                c.AddColumn("License", x =>
                {
                    x.Type = ColumnType.String;
                    x.AllowNull = true;
                });
                c.AddColumn("LicenseStatus", x =>
                {
                    x.Type = ColumnType.Integer;
                    x.AllowNull = true;
                });
                c.AddColumn("LastLicenseUpdateStatus", x =>
                {
                    x.Type = ColumnType.Integer;
                    x.AllowNull = true;
                });
                c.AddColumn("ExpiredDate", x =>
                {
                    x.Type = ColumnType.DateTime;
                    x.AllowNull = true;
                });

                c.AddColumn("FileGuard", x => x.Type = ColumnType.Integer);
                c.AddColumn("BehaviorBlocker", x => x.Type = ColumnType.Integer);
                c.AddColumn("SurfProtection", x => x.Type = ColumnType.Integer);
                c.AddColumn("AutomaticUpdates", x => x.Type = ColumnType.Integer);
                c.AddColumn("UpToDate", x => x.Type = ColumnType.Integer);
                c.AddColumn("LastUpdate", x =>
                {
                    x.Type = ColumnType.DateTime;
                    x.AllowNull = true;
                });
                c.AddColumn("LastScan", x =>
                {
                    x.Type = ColumnType.DateTime;
                    x.AllowNull = true;
                });
                // Unlike the neighbouring date and string columns, LastMalwareDetection and
                // StatusText set no AllowNull, so they take whatever the column builder defaults
                // to.
                c.AddColumn("LastMalwareDetection", x =>
                {
                    x.Type = ColumnType.DateTime;
                });
                c.AddColumn("LastUser", x =>
                {
                    x.Type = ColumnType.String;
                    x.AllowNull = true;
                });
                c.AddColumn("LastUserGroup", x =>
                {
                    x.Type = ColumnType.String;
                    x.AllowNull = true;
                });
                c.AddColumn("StatusText", x =>
                {
                    x.Type = ColumnType.String;
                });
                // SettingsChanged gets a null source column and a default of the string "0",
                // because 0.ToString() yields "0". No existing column feeds it, so rows start from
                // the default.
                c.AddColumn("SettingsChanged", x => x.Type = ColumnType.Integer)
                    .SetSourceColumn(null)
                    .SetDefaultValue(0.ToString());

                // ComputerId is linked to the Computers table. The local column and the referenced
                // column are added as a pair, and both are named ComputerId.
                c.AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
            });
        }
    }
}
