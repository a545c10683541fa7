/*
 * Rebuilds EAMInfoTable in the System database so that it carries a Status column.
 * DoActionBeforeMigration drops the table, creates it with its full column list, then alters it
 * with the same list. The alter step also gives Status a default of -1. Each row links to a
 * computer through a ComputerId foreign key on Computers.
 */
using System;
using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    // ReSharper disable UnusedMember.Global
    internal sealed class Point_1_0_11_0_Add_EAMInfo_Status : SystemMigrationPoint
        // ReSharper restore UnusedMember.Global
    {
        /// <summary>
        /// Tagged with a single version string, 1.0.11.0.
        /// </summary>
        public Point_1_0_11_0_Add_EAMInfo_Status()
            : base(new MigrationPointVersion(DbName.System, new[]
                                                                   {
                                                                       "1.0.11.0",
                                                                   },
                "add computer status field in EAM info table"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // The drop comes first so the create call that follows works on a fresh definition.
            ApplyStatements.DropTable("EAMInfoTable", null); 
            CreateEAMInfoTable();
            // The alter step runs last and repeats every create column, so the two lists must be
            // changed together or the definitions would disagree.
            AlterEAMInfoTable();
        }

        private void CreateEAMInfoTable()
        {
            // Version and LastScan accept null, and every other column here is declared without
            // AllowNull. LastMalwareDetection and LastScan hold text while the flag columns are
            // integers.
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
            // Same columns as CreateEAMInfoTable, in the same order, including the identity column
            // and the foreign key.
            ApplyStatements.AlterTable("EAMInfoTable", c =>
                {
                    c.AddIdentityColumn("EAMInfoId");                    
                    c.AddColumn("ComputerId", r => r.Type = ColumnType.Integer);
                    c.AddColumn("EAMInstalled", t => t.Type = ColumnType.Integer);
                    // Version stays nullable here as in the create list, so both definitions agree
                    // on it.
                    c.AddColumn("Version", x => { x.Type = ColumnType.Text; x.AllowNull = true; });
                    c.AddColumn("UpToDate", a => a.Type = ColumnType.Integer);
                    c.AddColumn("LastMalwareDetection", b => b.Type = ColumnType.Text);
                    c.AddColumn("LastScan", d => { d.Type = ColumnType.Text; d.AllowNull = true; });
                    c.AddColumn("FileGuard", n => n.Type = ColumnType.Integer);
                    c.AddColumn("BehaviorBlocker", i => i.Type = ColumnType.Integer);
                    c.AddColumn("SurfProtection", f => f.Type = ColumnType.Integer);
                    c.AddColumn("AutomaticUpdates", s => s.Type = ColumnType.Integer);
                    // Status is the column this version adds, and its default is the text "-1",
                    // from (-1L).ToString().
                    c.AddColumn("Status", s => s.Type = ColumnType.Integer).SetDefaultValue((-1L).ToString());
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
