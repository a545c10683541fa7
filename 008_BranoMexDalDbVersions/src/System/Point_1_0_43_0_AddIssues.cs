/*
 * Creates the Issues table for version 1.0.43.0. Each row holds issue codes and a date added, plus
 * an optional link to a ReportComputer.
 */
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_43_0_AddIssues : SystemMigrationPoint
    {
        public Point_1_0_43_0_AddIssues()
            : base(new MigrationPointVersion(DbName.System, "1.0.43.0", @"Add issues table."))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Any existing Issues table is dropped first, so the CreateTable below does not
            // collide with an older definition.
            ApplyStatements.DropTable("Issues", null);

            ApplyStatements
                .CreateTable("Issues")
                .AddIdentityColumn("IssueId")
                .AddColumn("ComputerId", c => { c.AllowNull = true; c.Type = ColumnType.Int64; })
                .AddColumn("IssueCodes", c => c.Type = ColumnType.Int64)
                .AddColumn("DateAddedUtc", c => c.Type = ColumnType.String)
                .AddForeignKey("ReportComputer", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ReportComputerId");
                });
        }
    }
}
