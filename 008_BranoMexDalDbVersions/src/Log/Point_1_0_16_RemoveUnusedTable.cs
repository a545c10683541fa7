using BranoMex.Entities;

namespace BranoMex.Dal.DbVersions.Log
{
    /// <summary>
    /// Removes ComputerLogMessages again, undoing the table created by step 1.0.13.
    /// </summary>
    sealed class Point_1_0_16_RemoveUnusedTable : LogMigrationPoint
    {
        public Point_1_0_16_RemoveUnusedTable()
            : base(new MigrationPointVersion(DbName.Logs, new[] { "1.0.16.0" }, "Remove unused table of ComputerLogMessages Log workspace."))
        {
        }
        protected override void DoActionBeforeMigration()
        {
            ApplyStatements.DropTable("ComputerLogMessages");
        }
    }
}
