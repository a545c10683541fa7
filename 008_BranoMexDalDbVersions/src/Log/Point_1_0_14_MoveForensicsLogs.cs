using BranoMex.Entities;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Log
{
    sealed class Point_1_0_14_MoveForensicsLogs : LogMigrationPoint
    {
        public Point_1_0_14_MoveForensicsLogs()
            : base(new MigrationPointVersion(DbName.Logs, new[] { "1.0.14.0" }, "Move ForensicsLog table from System to Log workspace."))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            ApplyStatements.DropTable("ForensicsLog");
            // The overload that takes a type and a bool is passed true for exactly GroupId,
            // GroupAction, Details and AdditionalInfoXML. These are the same four columns that
            // Point_1_0_15 declares with AllowNull = true; the other columns are passed no flag.
            ApplyStatements.CreateTable("ForensicsLog")
                .AddIdentityColumn("ForensicsLogId")
                .AddColumn("ReportComputerId", ColumnType.Integer)
                .AddColumn("Date", ColumnType.VarChar)
                .AddColumn("Component", ColumnType.Integer)
                .AddColumn("Action", ColumnType.Integer)
                .AddColumn("GroupComponent", ColumnType.Integer)
                .AddColumn("GroupType", ColumnType.Integer)
                .AddColumn("GroupImage", ColumnType.Integer)
                .AddColumn("GroupMode", ColumnType.Integer)
                .AddColumn("GroupId", ColumnType.Integer, true)
                .AddColumn("GroupAction", ColumnType.Integer, true)
                .AddColumn("Details", ColumnType.VarChar, true)
                .AddColumn("AdditionalInfoXML", ColumnType.VarChar, true);
        }
    }
}
