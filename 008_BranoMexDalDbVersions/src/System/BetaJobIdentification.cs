using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class BetaJobIdentification : SystemMigrationPoint
    {
        public BetaJobIdentification()
            : base(new MigrationPointVersion(DbName.System, new[] { "0.4.4.0" }, "Beta (Job identification)"))
        {
        }

        /// <summary>
        /// The three tables are altered one after another, Jobs first and Tasks last.
        /// </summary>
        protected override void DoActionBeforeMigration()
        {
            AlterJobsTable();
            AlterHostJobsTable();
            AlterTasksTable();
        }

        private void AlterJobsTable()
        {
            ApplyStatements.AlterTable("Jobs", c =>
            {
                c.AddIdentityColumn("JobId");
                c.AddColumn("TaskId");
                c.AddColumn("IsActive");
                c.AddColumn("Time", r => r.Type = SqlQuery.Statements.ColumnType.DateTime);
                // Defaults are given as strings holding the enum's integer value, so a row that
                // sets no State or Result stores the number behind JobState.Undefined or
                // JobResult.Unknown.
                c.AddColumn("State", null, ((int)JobState.Undefined).ToString());
                c.AddColumn("Result", null, ((int)JobResult.Unknown).ToString());
                // EnterpriseUserId defaults to the string "-1" for rows that give no value.
                c.AddColumn("EnterpriseUserId", null, (-1).ToString());

                // This foreign key ties Jobs.TaskId to TaskId in Tasks, so every TaskId stored in
                // Jobs has to name an existing task.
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
                // CurrentStepId and EnterpriseUserId both default to -1 when a row supplies none.
                c.AddColumn("CurrentStepId", null, (-1).ToString());
                c.AddColumn("EnterpriseUserId", null, (-1).ToString());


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

        private void AlterTasksTable()
        {
            ApplyStatements.AlterTable("Tasks", c =>
            {
                // Tasks keeps its identity TaskId and gains a foreign key from OperationId into
                // Operations.
                c.AddIdentityColumn("TaskId");
                c.AddColumn("OperationId");
                // Name is text, as CreateTasksTable in Alpha declares it.
                c.AddColumn("Name", r => r.Type = SqlQuery.Statements.ColumnType.String);
                c.AddColumn("EnterpriseUserId", null, (-1).ToString());

                c.AddForeignKey("Operations", fk =>
                {
                    fk.AddColumn("OperationId");
                    fk.AddForeignColumn("OperationId");
                });
            });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
             // Only rows whose State is not already Undefined are touched. Each of them becomes
             // Inactive, Undefined and Unknown with Time set to the current local time, so
             // afterwards no job is in any state other than Undefined.
             dbManager.UpdateItem<Job>(job => job.State != JobState.Undefined,
                                      job => new Job
                                      {
                                          IsActive = JobActiveness.Inactive,
                                          State = JobState.Undefined,
                                          Time = global::System.DateTime.Now,
                                          Result = JobResult.Unknown
                                      });

             // Host jobs get only State and Time reset. Their Result, CurrentStepId and
             // EnterpriseUserId keep whatever values are stored.
             dbManager.UpdateItem<HostJob>(hostJob => hostJob.State != JobState.Undefined,
                                          hostJob => new HostJob
                                          {
                                              State = JobState.Undefined,
                                              Time = global::System.DateTime.Now,
                                          });
        }
    }
}
