using System;
using BranoMex.Entities;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class Point_1_0_12_0_Add_EAMInfo_StatusText : SystemMigrationPoint
    {
        public Point_1_0_12_0_Add_EAMInfo_StatusText()
            : base(new MigrationPointVersion(DbName.System, new[]{"1.0.12.0"}, "add computer status TEXT field in EAM info table"))
        { }
        
        protected override void DoActionBeforeMigration()
        {
            // The drop comes before the create, so the table is rebuilt from the column list below
            // and any rows it held are not carried over.
            ApplyStatements.DropTable("EAMInfoTable");

            CreateEAMInfoTable();

            AlterEAMInfoTable();
        }

        private void CreateEAMInfoTable()
        {
            // Only Version and LastScan are marked AllowNull. Every other column is configured
            // without it, and StatusText gets no default here.
            ApplyStatements.CreateTable("EAMInfoTable")
                .AddIdentityColumn("EAMInfoId")
                .AddColumn("ComputerId", c => c.Type = ColumnType.Int32)
                .AddColumn("EAMInstalled", c => c.Type = ColumnType.Boolean)
                .AddColumn("Version", c => { c.Type = ColumnType.String; c.AllowNull = true; })
                .AddColumn("UpToDate", c => c.Type = ColumnType.Boolean)
                .AddColumn("LastMalwareDetection", c => c.Type = ColumnType.DateTime)
                .AddColumn("LastScan", c => { c.Type = ColumnType.DateTime; c.AllowNull = true; })
                .AddColumn("FileGuard", c => c.Type = ColumnType.Boolean)
                .AddColumn("BehaviorBlocker", c => c.Type = ColumnType.Boolean)
                .AddColumn("SurfProtection", c => c.Type = ColumnType.Boolean)
                .AddColumn("AutomaticUpdates", c => c.Type = ColumnType.Boolean)
                .AddColumn("Status", c => c.Type = ColumnType.Int32)
                .AddColumn("StatusText", c => c.Type = ColumnType.String)
                .AddForeignKey("Computers", fk =>
                {
                    // The foreign key pairs the local ComputerId column with the ComputerId column
                    // of the Computers table.
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
        }

        private void AlterEAMInfoTable()
        {
            // Repeats every column from the create step, with the same types and nullability. The
            // differences are the defaults attached to Status and StatusText.
            ApplyStatements.AlterTable("EAMInfoTable", c =>
            {
                c.AddIdentityColumn("EAMInfoId");
                c.AddColumn("ComputerId", column => column.Type = ColumnType.Int32);
                c.AddColumn("EAMInstalled", column => column.Type = ColumnType.Boolean);
                c.AddColumn("Version", column => { column.Type = ColumnType.String; column.AllowNull = true; });
                c.AddColumn("UpToDate", column => column.Type = ColumnType.Boolean);
                c.AddColumn("LastMalwareDetection", column => column.Type = ColumnType.DateTime);
                c.AddColumn("LastScan", column => { column.Type = ColumnType.DateTime; column.AllowNull = true; });
                c.AddColumn("FileGuard",  column => column.Type = ColumnType.Boolean);
                c.AddColumn("BehaviorBlocker",  column => column.Type = ColumnType.Boolean);
                c.AddColumn("SurfProtection",  column => column.Type = ColumnType.Boolean);
                c.AddColumn("AutomaticUpdates",  column => column.Type = ColumnType.Boolean);
                // The default is passed as text: "-1" for the Int32 Status column, and an empty
                // string for StatusText on the next line.
                c.AddColumn("Status",  column => column.Type = ColumnType.Int32).SetDefaultValue("-1");
                c.AddColumn("StatusText",  column => column.Type = ColumnType.String).SetDefaultValue("");
                c.AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
            });
        }
    }
}
