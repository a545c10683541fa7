using BranoMex.Entities;
using BranoMex.SqlQuery;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Log
{
    sealed class Point_1_0_15_AddUserNameToForensicsLogs : LogMigrationPoint
    {
        public Point_1_0_15_AddUserNameToForensicsLogs()
            : base(new MigrationPointVersion(DbName.Logs, new[] { "1.0.15.0" }, "Add UserName column to ForensicsLog table."))
        {
        }
        protected override void DoActionBeforeMigration()
        {
            ApplyStatements.AlterTable("ForensicsLog", c =>
                {
                    c.AddIdentityColumn("ForensicsLogId");
                    // ReportComputerId sets no properties, so its type comes from the builder's
                    // default rather than from the Integer used in 1.0.14.
                    c.AddColumn("ReportComputerId");
                    c.AddColumn("Date", i =>
                        {
                            i.Type = ColumnType.VarChar;
                        });
                    // UserName is the only column whose source column is set to null, which marks
                    // it as having no counterpart in the existing table; because it is nullable,
                    // it can stay empty for rows carried over.
                    c.AddColumn("UserName", r =>
                    {
                        r.Type = ColumnType.VarChar;
                        r.AllowNull = true;
                    }).SetSourceColumn(null);
                    c.AddColumn("Component", t => t.Type = ColumnType.Integer);
                    c.AddColumn("Action", x => x.Type = ColumnType.Integer);
                    c.AddColumn("GroupComponent", @as => @as.Type = ColumnType.Integer);
                    c.AddColumn("GroupType", by => by.Type = ColumnType.Integer);
                    c.AddColumn("GroupImage", @do => @do.Type = ColumnType.Integer);
                    c.AddColumn("GroupMode", fk => fk.Type = ColumnType.Integer);
                    c.AddColumn("GroupId", id =>
                        {
                            id.Type = ColumnType.Integer;
                            id.AllowNull = true;
                        });
                    c.AddColumn("GroupAction", @if =>
                        {
                            @if.Type = ColumnType.Integer;
                            @if.AllowNull = true;
                        });
                    c.AddColumn("Details", @in =>
                        {
                            @in.Type = ColumnType.VarChar;
                            @in.AllowNull = true;
                        });
                    c.AddColumn("AdditionalInfoXML", @is =>
                        {
                            @is.Type = ColumnType.VarChar;
                            @is.AllowNull = true;
                        });
                });

        }
    }
}
