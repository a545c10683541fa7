/*
 * Adds a ComputerLogMessages table to the Logs database at version 1.0.13.0. The table has the
 * Messages columns plus a ComputerId, and its statements run through LogMigrationPoint's script
 * delegate.
 */
using BranoMex.Entities;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Log
{
    sealed class Point_1_0_13_AddComputersLog : LogMigrationPoint
    {
        public Point_1_0_13_AddComputersLog()
            : base(new MigrationPointVersion(DbName.Logs, new[] { "1.0.13.0" }, "Add computers log table"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Dropping first means the create does not depend on any earlier copy of the table;
            // Point_1_0_16_RemoveUnusedTable drops this table again later.
            ApplyStatements.DropTable("ComputerLogMessages");
            ApplyStatements.CreateTable("ComputerLogMessages")
                .AddIdentityColumn("MessageId")
                .AddColumn("ComputerId", c => c.Type = ColumnType.Integer)
                .AddColumn("Message", c => c.Type = ColumnType.VarChar)
                .AddColumn("Details", c =>
                    {
                        c.Type = ColumnType.VarChar;
                        c.AllowNull = true;
                    })
                .AddColumn("Time", c => c.Type = ColumnType.VarChar)
                .AddColumn("LogType", ColumnType.Integer)
                .AddColumn("Source", c => c.Type = ColumnType.VarChar)
                .AddForeignKey("Computers", fk =>
                {
                    // The foreign key pairs this table's ComputerId with the ComputerId column of
                    // the Computers table.
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
        }
    }
}
