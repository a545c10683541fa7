using System;
using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    // ReSharper disable UnusedMember.Global
    internal class Point_1_0_13_0_Add_EAMInfo_Infected : SystemMigrationPoint
        // ReSharper restore UnusedMember.Global
    {
        /// <summary>
        /// Tagged with a single version string, 1.0.13.0.
        /// </summary>
        public Point_1_0_13_0_Add_EAMInfo_Infected()
            : base(new MigrationPointVersion(DbName.System, new[]
                                                                   {
                                                                       "1.0.13.0",
                                                                   },
                "add computer infected field in EAM info table"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // The drop runs first, so the create call below rebuilds the table from its full
            // definition.
            ApplyStatements.DropTable("EAMInfoTable", null); 
            CreateEAMInfoTable();
            // The alter list must match the create list column for column, and it is the only
            // place these defaults are set.
            AlterEAMInfoTable();
        }

        private void CreateEAMInfoTable()
        {
            ApplyStatements.CreateTable("EAMInfoTable")
                .AddIdentityColumn("EAMInfoId")
                .AddColumn("ComputerId", c => c.Type = ColumnType.Integer)
                .AddColumn("EAMInstalled", c => c.Type = ColumnType.Integer)
                .AddColumn("Version", c => { c.Type = ColumnType.Text; c.AllowNull = true; })
                .AddColumn("UpToDate", c => c.Type = ColumnType.Integer)
                .AddColumn("LastMalwareDetection", c => c.Type = ColumnType.Text)
                .AddColumn("LastScan", c => { c.Type = ColumnType.Text; c.AllowNull = true; })
                .AddColumn("FileGuard", c => c.Type = ColumnType.Integer)
                .AddColumn("BehaviorBlocker", c => c.Type = ColumnType.Integer)
                .AddColumn("SurfProtection", c => c.Type = ColumnType.Integer)
                .AddColumn("AutomaticUpdates", c => c.Type = ColumnType.Integer)
                .AddColumn("Status", c => c.Type = ColumnType.Integer)
                .AddColumn("StatusText", c => c.Type = ColumnType.Text)
                .AddForeignKey("Computers",
                               fk =>
                               {
                                   // ComputerId here references ComputerId in Computers.
                                   fk.AddColumn("ComputerId");
                                   fk.AddForeignColumn("ComputerId");
                               });
        }

        private void AlterEAMInfoTable()
        {
            // The list repeats the create columns in the same order, with defaults added on the
            // last two.
            ApplyStatements.AlterTable("EAMInfoTable", c =>
                {
                    c.AddIdentityColumn("EAMInfoId");                    
                    c.AddColumn("ComputerId", r => r.Type = ColumnType.Integer);
                    c.AddColumn("EAMInstalled", t => t.Type = ColumnType.Integer);
                    c.AddColumn("Version", x => { x.Type = ColumnType.Text; x.AllowNull = true; });
                    c.AddColumn("UpToDate", a => a.Type = ColumnType.Integer);
                    c.AddColumn("LastMalwareDetection", b => b.Type = ColumnType.Text);
                    c.AddColumn("LastScan", d => { d.Type = ColumnType.Text; d.AllowNull = true; });
                    c.AddColumn("FileGuard", n => n.Type = ColumnType.Integer);
                    c.AddColumn("BehaviorBlocker", i => i.Type = ColumnType.Integer);
                    c.AddColumn("SurfProtection", f => f.Type = ColumnType.Integer);
                    c.AddColumn("AutomaticUpdates", s => s.Type = ColumnType.Integer);
                    c.AddColumn("Status", s => s.Type = ColumnType.Integer).SetDefaultValue((-1L).ToString());
                    // StatusText is the column this version adds, and String.Empty is its default.
                    c.AddColumn("StatusText", s => s.Type = ColumnType.Text).SetDefaultValue(String.Empty);
                    c.AddForeignKey("Computers",
                               fk =>
                               {
                                   // The foreign key is declared again so the altered table keeps
                                   // its link to Computers.
                                   fk.AddColumn("ComputerId");
                                   fk.AddForeignColumn("ComputerId");
                               });
                });
        }
    }
}
