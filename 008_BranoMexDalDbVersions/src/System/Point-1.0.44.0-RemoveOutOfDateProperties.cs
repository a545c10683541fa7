using BranoMex.Entities;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;
using System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_44_0_RemoveOutOfDateProperties : SystemMigrationPoint
    {
        public Point_1_0_44_0_RemoveOutOfDateProperties() : base(new MigrationPointVersion(DbName.System, new[] { "1.0.44.0" }, "Remove out-of-date properties.")) { }

        /// <summary>
        /// Computers is altered before EAMInfoTable, and ReportComputer before Infections and
        /// Issues, because the later tables declare foreign keys into the earlier ones. Keep that
        /// order when adding tables or reordering calls.
        /// </summary>
        protected override void DoActionBeforeMigration()
        {
            AlterComputersTable();
            AlterEamInfoTable();
            AlterReportComputersTable();
            AlterInfectionTable();
            AlterIssuesTable();
        }

        private void AlterEamInfoTable()
        {
            // Only some columns set AllowNull = true (IP, OperationSystem, LastConnected and
            // others). The BigInt flag columns such as FileGuard and UpToDate only set Type, so
            // their nullability comes from the AddColumn default.
            ApplyStatements.AlterTable("EAMInfoTable", c =>
            {
                c.AddIdentityColumn("EAMInfoId");
                c.AddColumn("ComputerId", i => i.Type = ColumnType.BigInt);
                c.AddColumn("IP", r => { r.Type = ColumnType.String; r.AllowNull = true; });
                c.AddColumn("OperationSystem", t => { t.Type = ColumnType.String; t.AllowNull = true; });
                c.AddColumn("Status", x => x.Type = ColumnType.BigInt);
                c.AddColumn("LastConnected", @as => { @as.Type = ColumnType.DateTime; @as.AllowNull = true; });
                c.AddColumn("EAMInstalled", by => by.Type = ColumnType.BigInt);
                c.AddColumn("Version", @do => { @do.Type = ColumnType.String; @do.AllowNull = true; });
                c.AddColumn("License", id => { id.Type = ColumnType.String; id.AllowNull = true; });
                c.AddColumn("LicenseStatus", @if => { @if.Type = ColumnType.BigInt; @if.AllowNull = true; });
                c.AddColumn("LastLicenseUpdateStatus", @in => { @in.Type = ColumnType.BigInt; @in.AllowNull = true; });
                c.AddColumn("ExpiredDate", @is => { @is.Type = ColumnType.DateTime; @is.AllowNull = true; });
                c.AddColumn("FileGuard", ix => ix.Type = ColumnType.BigInt);
                c.AddColumn("BehaviorBlocker", on => on.Type = ColumnType.BigInt);
                c.AddColumn("SurfProtection", or => or.Type = ColumnType.BigInt);
                c.AddColumn("AutomaticUpdates", add => add.Type = ColumnType.BigInt);
                c.AddColumn("UpToDate", and => and.Type = ColumnType.BigInt);
                c.AddColumn("LastUpdate", bis => { bis.Type = ColumnType.DateTime; bis.AllowNull = true; });
                c.AddColumn("LastScan", bit => { bit.Type = ColumnType.DateTime; bit.AllowNull = true; });
                // LastMalwareDetection, unlike the other DateTime columns here, is not marked
                // AllowNull. StatusText, below, is also the only string column left unmarked.
                c.AddColumn("LastMalwareDetection", biu => { biu.Type = ColumnType.DateTime; });
                c.AddColumn("LastUser", biv => { biv.Type = ColumnType.String; biv.AllowNull = true; });
                c.AddColumn("LastUserGroup", biw => { biw.Type = ColumnType.String; biw.AllowNull = true; });
                c.AddColumn("StatusText", bix => { bix.Type = ColumnType.String; });
                c.AddColumn("SettingsChanged", biy => biy.Type = ColumnType.BigInt);
                c.AddColumn("ScanRequired", biz => biz.Type = ColumnType.BigInt);

                // Ties EAMInfoTable.ComputerId to Computers.ComputerId, which depends on Computers
                // having been altered first in DoActionBeforeMigration.
                c.AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
            });
        }

        private void AlterComputersTable()
        {
            // Columns added with only a name (IsAuthorized, IsDomain, IsBusy, LastScanResult) take
            // whatever type and nullability AddColumn gives by default.
            ApplyStatements.AlterTable("Computers", c =>
            {
                c.AddIdentityColumn("ComputerId");
                c.AddColumn("IsAuthorized");

                c.AddColumn("UniqueName", i => { i.Type = ColumnType.String; i.AllowNull = true; });
                c.AddColumn("License", r => { r.Type = ColumnType.String; r.AllowNull = true; });
                c.AddColumn("HostName", t => { t.Type = ColumnType.String; });

                c.AddColumn("IsDomain");
                c.AddColumn("Domain", x => { x.Type = ColumnType.String; x.AllowNull = true; });

                c.AddColumn("IsBusy");
                c.AddColumn("LastScanTime", @as => { @as.Type = ColumnType.DateTime; });
                c.AddColumn("LastScanResult");

                // The index covers the HostName and Domain pair, not each column alone. For
                // example, the same host name may appear in two different domains, but not twice
                // in one domain.
                c.AddUniqueIndex("DomainHostName", ix =>
                {
                    ix.AddColumn("HostName");
                    ix.AddColumn("Domain");
                });

                // ComputerGroupId is nullable, so a computer can exist without a group.
                c.AddColumn("ComputerGroupId", by => { by.AllowNull = true; by.Type = ColumnType.BigInt; });
                c.AddColumn("SettingsUpdateTime", @do => @do.Type = ColumnType.DateTime);
            });
        }

        private void AlterReportComputersTable()
        {
            // Every ReportComputer column sets only its Type and none sets AllowNull.
            ApplyStatements.AlterTable("ReportComputer", c =>
            {
                c.AddIdentityColumn("ReportComputerId");
                c.AddColumn("DateAddedUtc", i => i.Type = ColumnType.DateTime);
                c.AddColumn("HostName", r => r.Type = ColumnType.String);
                c.AddColumn("IsDomain", t => t.Type = ColumnType.BigInt);
                c.AddColumn("Domain", x => x.Type = ColumnType.String);
                c.AddColumn("IP", @as => @as.Type = ColumnType.String);
            });
        }

        private void AlterIssuesTable()
        {
            // In Issues, ComputerId points at ReportComputer rather than at Computers; see the
            // foreign key at the end of this callback.
            ApplyStatements.AlterTable("Issues", c =>
            {
                c.AddIdentityColumn("IssueId");

                c.AddColumn("ComputerId", r => { r.AllowNull = true; r.Type = ColumnType.BigInt; });
                
                // HostJobId has its source column set to null and a default value of "-1", the
                // string form of -1L.
                c.AddColumn("HostJobId", t =>
                {
                    t.AllowNull = true;
                    t.Type = ColumnType.BigInt;
                }).SetSourceColumn(null).SetDefaultValue((-1L).ToString());

                c.AddColumn("IssueCodes", x => x.Type = ColumnType.BigInt);

                // ActionTime is nullable and takes DateAddedUtc as its source column.
                c.AddColumn("ActionTime", @as =>
                {
                    @as.Type = ColumnType.DateTime;
                    @as.AllowNull = true;
                }).SetSourceColumn("DateAddedUtc");

                // Maps Issues.ComputerId to ReportComputer.ReportComputerId even though the column
                // names differ.
                c.AddForeignKey("ReportComputer", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ReportComputerId");
                });
            });
        }

        private void AlterInfectionTable()
        {
            // Here the table builder is named t and each column builder c, the reverse of the
            // naming used in the other Alter methods.
            ApplyStatements.AlterTable("Infections", t =>
            {
                t.AddIdentityColumn("InfectionId");

                t.AddColumn("Data", c => { c.Type = ColumnType.String; });
                t.AddColumn("Type");

                // HostJobId, ComputerId, Type, Risk, IsDeleted and IsQuarantined are added by name
                // only, with default type and nullability.
                t.AddColumn("HostJobId");

                t.AddColumn("ComputerId");
                t.AddColumn("ActionTime", c => { c.Type = ColumnType.DateTime; c.AllowNull = true; });

                t.AddColumn("Name", c => { c.Type = ColumnType.String; });

                t.AddColumn("Risk");
                t.AddColumn("IsDeleted");
                t.AddColumn("IsQuarantined");

                t.AddColumn("User", c => { c.Type = ColumnType.String; c.AllowNull = true; });

                // UID is nullable and has its source column set to null, as HostJobId in Issues
                // does.
                t.AddColumn("UID", c => { c.Type = ColumnType.String; c.AllowNull = true; }).SetSourceColumn(null);

                // Infections carries two foreign keys. HostJobId points to HostJobs.HostJobId, and
                // ComputerId points to ReportComputer.ReportComputerId, so ReportComputer is
                // altered earlier.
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
    }
}
