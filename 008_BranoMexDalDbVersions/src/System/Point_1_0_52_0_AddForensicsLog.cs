using System;
using System.Collections.Generic;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class Point_1_0_52_0_AddForensicsLog : SystemMigrationPoint
    {
        public Point_1_0_52_0_AddForensicsLog()
            : base(new MigrationPointVersion(Entities.DbName.System,
                new[] { "1.0.52.0" }, "Add Forensics Log table to system data base"))
        {
            // ApplyStatements is filled at construction, so it is ready before GetApplyActions
            // passes it to ExecuteScript.
            ApplyStatements.CreateTable("ForensicsLog")
                .AddIdentityColumn("ForensicsLogId")
                .AddColumn("ReportComputerId", c => c.Type = SqlQuery.Statements.ColumnType.Int)
                .AddColumn("Type", c => c.Type = SqlQuery.Statements.ColumnType.Int)
                .AddColumn("Date", c => c.Type = SqlQuery.Statements.ColumnType.String)
                .AddColumn("Component", c => c.Type = SqlQuery.Statements.ColumnType.Int)
                .AddColumn("Action", c => c.Type = SqlQuery.Statements.ColumnType.Int)
                .AddColumn("Details", c =>
                {
                    c.Type = SqlQuery.Statements.ColumnType.String;
                    // Details is the only column here that is explicitly allowed to be null.
                    c.AllowNull = true;
                })
                .AddForeignKey("ReportComputer", fk =>
                {
                    fk.AddColumn("ReportComputerId");
                    // Links the local ReportComputerId column to the column of the same name in
                    // ReportComputer.
                    fk.AddForeignColumn("ReportComputerId");
                });
        }

        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            return new List<Action<IDbManager>>
            {
                dbManager => dbManager.ExecuteScript(ApplyStatements),
                WriteVersion<DbVersion>
            };
        }
    }
}
