using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Dal;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class BetaJobsUpdate : SystemMigrationPoint
    {
        public BetaJobsUpdate()
            : base(new MigrationPointVersion(DbName.System, "0.4.1.0", "Beta (Jobs update and TaskComputerGroup foreign key fix)"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            AlterJobsTable();
            AlterTaskComputerGroupTable();
        }

        private void AlterJobsTable()
        {
            ApplyStatements.AlterTable("Jobs", c =>
            {
                c.AddIdentityColumn("JobId");
                c.AddColumn("TaskId");
                // The default is JobActiveness.Active's integer value written as a string, so a
                // job row that sets no IsActive counts as active.
                c.AddColumn("IsActive", null, ((int)JobActiveness.Active).ToString());

                c.AddForeignKey("Tasks", fk =>
                {
                    fk.AddColumn("TaskId");
                    fk.AddForeignColumn("TaskId");
                });
            });
        }

        private void AlterTaskComputerGroupTable()
        {
            ApplyStatements.AlterTable("TaskComputerGroups", c =>
            {
                c.AddIdentityColumn("TaskComputerGroupId");
                c.AddColumn("ComputerGroupId");
                c.AddColumn("TaskId");

                // A TaskComputerGroups row can only point at an existing task and an existing
                // computer group.
                c.AddForeignKey("Tasks", fk =>
                {
                    fk.AddColumn("TaskId");
                    fk.AddForeignColumn("TaskId");
                });

                c.AddForeignKey("ComputerGroups", fk =>
                {
                    fk.AddColumn("ComputerGroupId");
                    fk.AddForeignColumn("ComputerGroupId");
                });

                // The unique index is named TaskComputerGroup and covers TaskComputerGroupId and
                // TaskId, in that column order.
                c.AddUniqueIndex("TaskComputerGroup", ix =>
                {
                    ix.AddColumn("TaskComputerGroupId");
                    ix.AddColumn("TaskId");
                });
            });
        }
    }
}
