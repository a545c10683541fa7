using BranoMex.Contracts.Dal;
using BranoMex.Dal.Migration;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BLToolkit.DataAccess;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_30_0_AddScanRequiredEamInfo : SystemMigrationPoint
    {
        public Point_1_0_30_0_AddScanRequiredEamInfo()
            : base(new MigrationPointVersion(DbName.System, new[] { "1.0.30.0" }, "Add ScanRequired to EAM Info"))
        {
        }

        /// <summary>
        /// The lambda passed to AlterTable restates the table's full column set, so every column
        /// added by earlier points has to appear here as well.
        /// </summary>
        protected override void DoActionBeforeMigration()
        {
            ApplyStatements.AlterTable("EAMInfoTable", c =>
            {
                // EAMInfoId remains the identity column and is listed first.
                c.AddIdentityColumn("EAMInfoId");

                // ComputerId is a plain integer column with no AllowNull set, so it stays
                // non-nullable unless the builder default says otherwise. This matters because the
                // foreign key below uses it.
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
                // LastMalwareDetection and StatusText set no AllowNull, so the builder's default
                // decides whether they accept nulls.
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
                // SettingsChanged was the new column at 1.0.28.0. Here it carries no source or
                // default override and is listed like any other existing integer column.
                c.AddColumn("SettingsChanged", x => x.Type = ColumnType.Integer);
                // ScanRequired has a null source column and the default "0", produced by
                // 0.ToString(). Existing rows therefore take 0 in the new column.
                c.AddColumn("ScanRequired", x => x.Type = ColumnType.Integer)
                    .SetSourceColumn(null)
                    .SetDefaultValue(0.ToString());
                
                // The foreign key again maps the local ComputerId to ComputerId in Computers.
                c.AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
            });
        }
    }
}
