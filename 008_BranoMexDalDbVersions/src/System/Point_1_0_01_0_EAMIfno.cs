/*
 * Defines a system-database migration step that rebuilds a per-computer status table before
 * migration runs. The table is dropped and then created again with an identity key, Long-typed
 * flag columns and String-typed version and time columns. It is tied to Computers through
 * ComputerId.
 */
using BranoMex.Entities;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;
using System;

namespace BranoMex.Dal.DbVersions.System {
    internal sealed class Point_1_0_01_0_EAMIfno : SystemMigrationPoint {
        public Point_1_0_01_0_EAMIfno() : base(
            new MigrationPointVersion(
                DbName.System,
                new[] { "1.0.1.0", "1.0.1.1", "1.0.1.2" },
                "Beta - add EAMIndo table"
            )) {
        }

        protected override void DoActionBeforeMigration() {
            // The drop comes before the create so the table is always rebuilt from the definition
            // below; rows it held beforehand are not carried over.
            ApplyStatements.DropTable("EAMInfoTable");
            ApplyStatements.CreateTable("EAMInfoTable")
                           .AddIdentityColumn("EAMInfoId")
                           .AddColumn("ComputerId", c => { c.Type = ColumnType.Long; })
                           .AddColumn("EAMInstalled", c => { c.Type = ColumnType.Long; })
                           .AddColumn("Version", c => { c.Type = ColumnType.String; })
                           .AddColumn("UpToDate", c => { c.Type = ColumnType.Long; })
                           .AddColumn("LastMalwareDetection", c => { c.Type = ColumnType.String; })
                           .AddColumn("LastScan", c => { c.Type = ColumnType.String; })
                           .AddColumn("FileGuard", c => { c.Type = ColumnType.Long; })
                           .AddColumn("BehaviorBlocker", c => { c.Type = ColumnType.Long; })
                           .AddColumn("SurfProtection", c => { c.Type = ColumnType.Long; })
                           .AddColumn("AutomaticUpdates", c => { c.Type = ColumnType.Long; })
                           .AddForeignKey("Computers", fk => {
                               // The local ComputerId is paired with ComputerId in Computers, so
                               // every row must refer to an existing computer.
                               fk.AddColumn("ComputerId");
                               fk.AddForeignColumn("ComputerId");
                           });
        }
    }
}
