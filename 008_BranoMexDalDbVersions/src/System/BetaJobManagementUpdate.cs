using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Dal;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class BetaJobManagementUpdate : SystemMigrationPoint
    {
        public BetaJobManagementUpdate()
            : base(new MigrationPointVersion(DbName.System, new[] { "0.4.3.2" }, "Beta (Job management update)"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Five tables are dropped in this fixed order, before either AlterTable call. The
            // schema changes below therefore run without these tables present.
            ApplyStatements.DropTable("HostJobActionOutputs");

            ApplyStatements.DropTable("HostJobActionResults");

            ApplyStatements.DropTable("HostJobActions");

            ApplyStatements.DropTable("HostJobActivities");

            ApplyStatements.DropTable("JobActivities");

            // Jobs is re-declared before HostJobs.
            AlterJobsTable();
            AlterHostJobsTable();
        }

        private void AlterJobsTable()
        {
            // Jobs keeps an identity JobId and a TaskId foreign key into Tasks. Its State and
            // Result columns default to the integer values of JobState.Undefined and
            // JobResult.Unknown, written as strings.
            ApplyStatements.AlterTable("Jobs", c =>
            {
                c.AddIdentityColumn("JobId");
                c.AddColumn("TaskId");
                c.AddColumn("IsActive");
                c.AddColumn("Time", r => r.Type = SqlQuery.Statements.ColumnType.DateTime);
                c.AddColumn("State", null, ((int)JobState.Undefined).ToString());
                c.AddColumn("Result", null, ((int)JobResult.Unknown).ToString());

                c.AddForeignKey("Tasks", fk =>
                {
                    fk.AddColumn("TaskId");
                    fk.AddForeignColumn("TaskId");
                });
            });
        }

        private void AlterHostJobsTable()
        {
            ApplyStatements.AlterTable("HostJobs", c =>
            {
                c.AddIdentityColumn("HostJobId");
                c.AddColumn("JobId");
                c.AddColumn("ComputerId");
                c.AddColumn("Time", r => r.Type = SqlQuery.Statements.ColumnType.DateTime);
                c.AddColumn("State", null, ((int)JobState.Undefined).ToString());
                c.AddColumn("Result", null, ((int)JobResult.Unknown).ToString());
                // CurrentStepId defaults to -1 for rows that supply none.
                c.AddColumn("CurrentStepId", null, (-1).ToString());


                // HostJobs references both Jobs and Computers, so a host job row needs a matching
                // job and a matching computer.
                c.AddForeignKey("Jobs", fk =>
                {
                    fk.AddColumn("JobId");
                    fk.AddForeignColumn("JobId");
                });

                c.AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
            });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // Rows already in Undefined are left as they are, Time included. Every other job
            // becomes Inactive, Undefined and Unknown, stamped with the current local time.
            dbManager.UpdateItem<Job>(job => job.State != JobState.Undefined,
                                      job => new Job
                                      {
                                          IsActive = JobActiveness.Inactive,
                                          State = JobState.Undefined,
                                          Time = global::System.DateTime.Now,
                                          Result = JobResult.Unknown
                                      });

            // Only State and Time change on host jobs, while Result and CurrentStepId stay as
            // stored.
            dbManager.UpdateItem<HostJob>(hostJob => hostJob.State != JobState.Undefined,
                                         hostJob => new HostJob
                                         {
                                             State = JobState.Undefined,
                                             Time = global::System.DateTime.Now,
                                         });
        }
    }
}
