using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Dal;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_42_0_AddReportComputerTable : SystemMigrationPoint
    {
        public Point_1_0_42_0_AddReportComputerTable()
            : base(new MigrationPointVersion(DbName.System, new[] { "1.0.42.0" }, @"Add ReportComputer table."))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // This call must come before the four Alter calls. Each of them adds a foreign key
            // whose target is ReportComputer.ReportComputerId, which would not exist yet.
            CreateReportComputerTable();
            AlterInfectionTable();
            AlterBehaviourBlockersTable();
            AlterBlockedHostsTable();
            AlterEamUpdatesTable();
        }

        private void CreateReportComputerTable()
        {
            // DateAddedUtc is stored as a string and IsDomain as a 64-bit integer, so readers must
            // parse or compare them in those forms.
            ApplyStatements
                .CreateTable("ReportComputer")
                .AddIdentityColumn("ReportComputerId")
                .AddColumn("DateAddedUtc", c => c.Type = ColumnType.String)
                .AddColumn("HostName", c => c.Type = ColumnType.String)
                .AddColumn("IsDomain", c => c.Type = ColumnType.Int64)
                .AddColumn("Domain", c => c.Type = ColumnType.String)
                .AddColumn("IP", c => c.Type = ColumnType.String)
                ;
        }

        private void AlterInfectionTable()
        {
            // The table is redefined column by column inside one AlterTable call. Columns given
            // only a name get no type or nullability settings here.
            ApplyStatements
                .AlterTable("Infections", t =>
                {
                    t.AddIdentityColumn("InfectionId");

                    t.AddColumn("Data", c => c.Type = ColumnType.String);
                    t.AddColumn("Type");
                    t.AddColumn("HostJobId");
                    t.AddColumn("ComputerId");
                    // ActionTime is nullable, and SetSourceColumn names FoundTime as the column
                    // its values come from.
                    t.AddColumn("ActionTime", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn("FoundTime");
                    t.AddColumn("Name", c => c.Type = ColumnType.String);
                    t.AddColumn("Risk");
                    t.AddColumn("IsDeleted");
                    t.AddColumn("IsQuarantined");
                    // User names a null source column, so it has nothing to take values from.
                    // AllowNull keeps it valid when it stays empty.
                    t.AddColumn("User", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn(null);

                    // HostJobId keeps its link to HostJobs alongside the new link added below.
                    t.AddForeignKey("HostJobs", fk =>
                    {
                        fk.AddColumn("HostJobId");
                        fk.AddForeignColumn("HostJobId");
                    });

                    // ComputerId now references ReportComputer.ReportComputerId. The values stored
                    // in it are rewritten by InitBuiltInEntities so they match rows in that table.
                    t.AddForeignKey("ReportComputer", fk =>
                    {
                        fk.AddColumn("ComputerId");
                        fk.AddForeignColumn("ReportComputerId");
                    });
                });
        }

        private void AlterBehaviourBlockersTable()
        {
            ApplyStatements
                .AlterTable("BehaviorBlockers", t =>
                {
                    t.AddIdentityColumn("BehaviorBlockerId");

                    t.AddColumn("Data", c => c.Type = ColumnType.String);
                    t.AddColumn("Type");
                    t.AddColumn("HostJobId");
                    t.AddColumn("ComputerId");
                    // ActionTime takes its values from FoundTime here, the same way as in
                    // Infections.
                    t.AddColumn("ActionTime", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn("FoundTime");
                    t.AddColumn("Event");
                    t.AddColumn("User", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn(null);

                    t.AddForeignKey("HostJobs", fk =>
                    {
                        fk.AddColumn("HostJobId");
                        fk.AddForeignColumn("HostJobId");
                    });

                    t.AddForeignKey("ReportComputer", fk =>
                    {
                        fk.AddColumn("ComputerId");
                        fk.AddForeignColumn("ReportComputerId");
                    });
                });
        }

        private void AlterBlockedHostsTable()
        {
            ApplyStatements
                .AlterTable("BlockedHosts", t =>
                {
                    t.AddIdentityColumn("BlockedHostId");

                    t.AddColumn("Data", c => c.Type = ColumnType.String);
                    t.AddColumn("Name", c => c.Type = ColumnType.String);
                    t.AddColumn("Type");
                    t.AddColumn("HostJobId");
                    t.AddColumn("ComputerId");
                    // ActionTime takes its values from FoundTime here too, and User again has no
                    // source.
                    t.AddColumn("ActionTime", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn("FoundTime");
                    t.AddColumn("Event");
                    t.AddColumn("User", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn(null);

                    t.AddForeignKey("HostJobs", fk =>
                    {
                        fk.AddColumn("HostJobId");
                        fk.AddForeignColumn("HostJobId");
                    });

                    t.AddForeignKey("ReportComputer", fk =>
                    {
                        fk.AddColumn("ComputerId");
                        fk.AddForeignColumn("ReportComputerId");
                    });
                });
        }

        private void AlterEamUpdatesTable()
        {
            ApplyStatements
                .AlterTable("EamUpdates", t =>
                {
                    t.AddIdentityColumn("EamUpdateId");

                    t.AddColumn("HostJobId");
                    t.AddColumn("ComputerId");
                    t.AddColumn("Started", c => { c.Type = ColumnType.String; c.AllowNull = true; });
                    // Unlike the other three tables, EamUpdates takes ActionTime from Finished.
                    // Started stays a separate nullable string.
                    t.AddColumn("ActionTime", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn("Finished");
                    // Success is only made nullable; its type is left unset here.
                    t.AddColumn("Success", c => c.AllowNull = true);

                    t.AddForeignKey("HostJobs", fk =>
                    {
                        fk.AddColumn("HostJobId");
                        fk.AddForeignColumn("HostJobId");
                    });

                    t.AddForeignKey("ReportComputer", fk =>
                    {
                        fk.AddColumn("ComputerId");
                        fk.AddForeignColumn("ReportComputerId");
                    });
                });
        }

        /// <summary>
        /// For each Computer, GetOrAddReportComputer is called with a null second argument. The
        /// ReportComputerId it yields replaces the old Computer id in all four tables.
        /// </summary>
        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            foreach (Computer computer in dbManager.GetItemList<Computer>())
            {
                long reportComputerId = dbManager.GetOrAddReportComputer(computer, null).ReportComputerId;

                // Rows are matched by the old Computer id, and the new-object expression lists
                // only ComputerId. For example, a BehaviorBlocker with ComputerId 5, whose
                // computer maps to ReportComputerId 12, ends with ComputerId 12.
                dbManager.UpdateItem<Entities.Db.System.BehaviorBlocker>(bb => bb.ComputerId == computer.ComputerId,
                    item => new Entities.Db.System.BehaviorBlocker { ComputerId = reportComputerId });

                // BlockedHosts are remapped with the same old-to-new id rule.
                dbManager.UpdateItem<Entities.Db.System.BlockedHost>(bb => bb.ComputerId == computer.ComputerId,
                                    item => new Entities.Db.System.BlockedHost { ComputerId = reportComputerId });

                // Infections are remapped with the same old-to-new id rule.
                dbManager.UpdateItem<Entities.Db.System.Infection>(bb => bb.ComputerId == computer.ComputerId,
                                    item => new Entities.Db.System.Infection { ComputerId = reportComputerId });

                // EamUpdates rows are remapped with the same old-to-new id rule.
                dbManager.UpdateItem<Entities.Db.System.EamUpdateInfo>(bb => bb.ComputerId == computer.ComputerId,
                                    item => new Entities.Db.System.EamUpdateInfo { ComputerId = reportComputerId });
            }
        }
    }
}
