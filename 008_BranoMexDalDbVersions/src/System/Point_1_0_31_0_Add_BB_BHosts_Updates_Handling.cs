using BranoMex.Entities;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class Point_1_0_31_0_Add_BB_BHosts_Updates_Handling : SystemMigrationPoint
    {
        public Point_1_0_31_0_Add_BB_BHosts_Updates_Handling()
            : base(new MigrationPointVersion(DbName.System, "1.0.31.0", "Behaviour blockers, Blocked hosts, Eam updates handling added"))
        { }

        protected override void DoActionBeforeMigration()
        {
            // All three drops run before any create, so each table is rebuilt from scratch and its
            // existing rows are lost.
            ApplyStatements.DropTable("BehaviorBlockers");
            ApplyStatements.DropTable("BlockedHosts");
            ApplyStatements.DropTable("EamUpdates");

            CreateBehaviourBlockersTable();
            CreateBlockedHostsTable();
            CreateEamUpdatesTable();
        }

        private void CreateBehaviourBlockersTable()
        {
            // Columns are configured in three ways. A lambda sets the type (Data, FoundTime). An
            // overload takes the type directly (Type). A bare name leaves the type to the builder
            // (HostJobId, ComputerId, Event).
            ApplyStatements.CreateTable("BehaviorBlockers")
                    .AddIdentityColumn("BehaviorBlockerId")
                    .AddColumn("Data", c =>
                            c.Type = ColumnType.Text)
                    .AddColumn("Type", ColumnType.Int32)
                    .AddColumn("HostJobId")
                    .AddColumn("ComputerId")
                    .AddColumn("FoundTime", c => c.Type = ColumnType.DateTime)
                    .AddColumn("Event")
                    .AddForeignKey("HostJobs", fk =>
                            {
                                // Links the local HostJobId to HostJobs.HostJobId. The second key
                                // below does the same for ComputerId against Computers.
                                fk.AddColumn("HostJobId");
                                fk.AddForeignColumn("HostJobId");
                            })
                    .AddForeignKey("Computers", fk =>
                            {
                                fk.AddColumn("ComputerId");
                                fk.AddForeignColumn("ComputerId");
                            })
                    ;
        }

        private void CreateBlockedHostsTable()
        {
            // Same columns and keys as BehaviorBlockers, with an extra Name column of type Text
            // inserted after Data.
            ApplyStatements.CreateTable("BlockedHosts")
                    .AddIdentityColumn("BlockedHostId")
                    .AddColumn("Data", c =>
                            c.Type = ColumnType.Text)
                    .AddColumn("Name", c =>
                            c.Type = ColumnType.Text)
                    .AddColumn("Type", ColumnType.Int32)
                    .AddColumn("HostJobId")
                    .AddColumn("ComputerId")
                    .AddColumn("FoundTime", c => c.Type = ColumnType.DateTime)
                    .AddColumn("Event")
                    .AddForeignKey("HostJobs", fk =>
                            {
                                fk.AddColumn("HostJobId");
                                fk.AddForeignColumn("HostJobId");
                            })
                    .AddForeignKey("Computers", fk =>
                            {
                                fk.AddColumn("ComputerId");
                                fk.AddForeignColumn("ComputerId");
                            });
        }

        private void CreateEamUpdatesTable()
        {
            // Started and Finished are nullable DateTime columns. Success is made nullable but its
            // type is left to the builder, as are HostJobId and ComputerId.
            ApplyStatements.CreateTable("EamUpdates")
                    .AddIdentityColumn("EamUpdateId")
                    .AddColumn("HostJobId")
                    .AddColumn("ComputerId")
                    .AddColumn("Started", c => { c.Type = ColumnType.DateTime; c.AllowNull = true; })
                    .AddColumn("Finished", c => { c.Type = ColumnType.DateTime; c.AllowNull = true; })
                    .AddColumn("Success", c => c.AllowNull = true)
                    .AddForeignKey("HostJobs", fk =>
                            {
                                // Like the other two tables, EamUpdates references both HostJobs
                                // and Computers, so both of those tables must exist when this
                                // runs.
                                fk.AddColumn("HostJobId");
                                fk.AddForeignColumn("HostJobId");
                            })
                    .AddForeignKey("Computers", fk =>
                            {
                                fk.AddColumn("ComputerId");
                                fk.AddForeignColumn("ComputerId");
                            });
        }
    }
}
