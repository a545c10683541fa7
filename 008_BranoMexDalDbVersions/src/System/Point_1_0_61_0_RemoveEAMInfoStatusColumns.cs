using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_61_0_RemoveEAMInfoStatusColumns : SystemMigrationPoint
    {
        public Point_1_0_61_0_RemoveEAMInfoStatusColumns()
            : base(new MigrationPointVersion(DbName.System, new[] { "1.0.61.0" }, "Remove Status and StatusText columns from EAMInfo table."))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Every Integer column here is non-null except LicenseStatus and
            // LastLicenseUpdateStatus. Rows must therefore carry values for ComputerId,
            // EAMInstalled, FileGuard through UpToDate, SettingsChanged and ScanRequired.
            ApplyStatements.AlterTable("EAMInfoTable", c =>
                {
                    // EAMInfoId stays the identity column, so the database generates its values
                    // and callers do not supply them.
                    c.AddIdentityColumn("EAMInfoId");
                    c.AddColumn("ComputerId", i => i.Type = ColumnType.Integer);
                    c.AddColumn("IP", r =>
                        {
                            r.Type = ColumnType.VarChar;
                            r.AllowNull = true;
                        });
                    c.AddColumn("OperationSystem", t =>
                        {
                            t.Type = ColumnType.VarChar;
                            t.AllowNull = true;
                        });
                    c.AddColumn("LastConnected", x =>
                        {
                            x.Type = ColumnType.VarChar;
                            x.AllowNull = true;
                        });
                    c.AddColumn("EAMInstalled", @as => @as.Type = ColumnType.Integer);
                    c.AddColumn("Version", by =>
                        {
                            by.Type = ColumnType.VarChar;
                            by.AllowNull = true;
                        });
                    c.AddColumn("License", @do =>
                        {
                            @do.Type = ColumnType.VarChar;
                            @do.AllowNull = true;
                        });
                    c.AddColumn("LicenseStatus", id =>
                        {
                            id.Type = ColumnType.Integer;
                            id.AllowNull = true;
                        });
                    c.AddColumn("LastLicenseUpdateStatus", @if =>
                        {
                            @if.Type = ColumnType.Integer;
                            @if.AllowNull = true;
                        });
                    c.AddColumn("ExpiredDate", @in =>
                        {
                            @in.Type = ColumnType.VarChar;
                            @in.AllowNull = true;
                        });
                    c.AddColumn("FileGuard", @is => @is.Type = ColumnType.Integer);
                    c.AddColumn("BehaviorBlocker", ix => ix.Type = ColumnType.Integer);
                    c.AddColumn("SurfProtection", on => on.Type = ColumnType.Integer);
                    c.AddColumn("AutomaticUpdates", or => or.Type = ColumnType.Integer);
                    c.AddColumn("UpToDate", add => add.Type = ColumnType.Integer);
                    c.AddColumn("LastUpdate", and =>
                        {
                            and.Type = ColumnType.VarChar;
                            and.AllowNull = true;
                        });
                    c.AddColumn("LastScan", bis =>
                        {
                            bis.Type = ColumnType.VarChar;
                            bis.AllowNull = true;
                        });
                    // LastMalwareDetection is the only VarChar column in this list declared
                    // without AllowNull, so every row needs a value for it.
                    c.AddColumn("LastMalwareDetection", bit => bit.Type = ColumnType.VarChar);
                    c.AddColumn("LastUser", biu =>
                        {
                            biu.Type = ColumnType.VarChar;
                            biu.AllowNull = true;
                        });
                    c.AddColumn("LastUserGroup", biv =>
                        {
                            biv.Type = ColumnType.VarChar;
                            biv.AllowNull = true;
                        });
                    c.AddColumn("SettingsChanged", biw => biw.Type = ColumnType.Integer);
                    c.AddColumn("ScanRequired", bix => bix.Type = ColumnType.Integer);
                    // The foreign key links ComputerId to Computers.ComputerId, so each
                    // EAMInfoTable row must refer to an existing computer.
                    c.AddForeignKey("Computers", fk =>
                        {
                            fk.AddColumn("ComputerId");
                            fk.AddForeignColumn("ComputerId");
                        });
                });
        }
    }
}
