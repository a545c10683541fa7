/*
 * Adds license support to the system database. The Computers table gains a nullable License
 * column, EAMInfoTable gains License and LastLicenseUpdateStatus, and a new Licenses table is
 * created. DoActionBeforeMigration makes these schema changes, and each AlterTable call lists the
 * table's full column set. InitBuiltInEntities seeds the ChangeLicense operation and its steps,
 * and it inserts the operation before its steps.
 */
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;
using BLToolkit.Data.Linq;
using System;

namespace BranoMex.Dal.DbVersions.System
{
    internal class Point_1_0_21_0_AddComputerLicenseKey : SystemMigrationPoint
    {
        public Point_1_0_21_0_AddComputerLicenseKey() : base(new MigrationPointVersion(Entities.DbName.System, "1.0.21.0", "Add license key for computer." + "Add license table. "))
	    {}

        protected override void DoActionBeforeMigration()
        {
            AlterComputersTable();
            AlterEamInfoTable();
            CreateLicenseTable();
        }

        protected override void InitBuiltInEntities(Contracts.Dal.IDbManager dbManager)
        {
            InsertOperation(dbManager, Operation.ChangeLicense);

            InitOperationSteps(dbManager, Operation.ChangeLicense);
        }

        /// <summary>
        /// Lists every Computers column for AlterTable. Only License is given no source column, so
        /// existing rows carry null in it.
        /// </summary>
        private void AlterComputersTable()
        {
            ApplyStatements.AlterTable("Computers",
                c =>
                {
                    c.AddIdentityColumn("ComputerId");
                    c.AddColumn("IsAuthorized");
                    c.AddColumn("UniqueName", i => { i.Type = ColumnType.NVarChar; i.AllowNull = true; });
                    c.AddColumn("License", r => { r.Type = ColumnType.NVarChar; r.AllowNull = true; })
                        .SetSourceColumn(null);
                    c.AddColumn("HostName", t => { t.Type = ColumnType.NVarChar; });
                    c.AddColumn("IsDomain");
                    c.AddColumn("Domain", x => { x.Type = ColumnType.NVarChar; x.AllowNull = true; });
                    c.AddColumn("IsBusy");
                    c.AddColumn("LastScanTime", i => { i.Type = ColumnType.DateTime; });
                    c.AddColumn("LastScanResult");
                    // HostName and Domain together must be unique. Two computers may share a host
                    // name only when their domains differ.
                    c.AddUniqueIndex("DomainHostName", ix =>
                    {
                        ix.AddColumn("HostName");
                        ix.AddColumn("Domain");
                    });
                    c.AddColumn("ComputerGroupId", col => { col.AllowNull = true; col.Type = ColumnType.Int64; });
                    c.AddColumn("SettingsUpdateTime", i => { i.Type = ColumnType.DateTime; });
                });
        }

        /// <summary>
        /// Lists the full EAMInfoTable column set, keeps the ComputerId foreign key to Computers,
        /// and appends the two license columns.
        /// </summary>
        private void AlterEamInfoTable()
        {
            ApplyStatements.AlterTable("EAMInfoTable",
                c =>
                {
                    c.AddIdentityColumn("EAMInfoId");
                    c.AddColumn("ComputerId", r => { r.Type = ColumnType.Int64; });
                    c.AddColumn("EAMInstalled", t => { t.Type = ColumnType.Int64; });
                    c.AddColumn("Version", x => { x.Type = ColumnType.NVarChar; x.AllowNull = true; });
                    c.AddColumn("UpToDate", i => { i.Type = ColumnType.Int32; });
                    c.AddColumn("LastMalwareDetection", d => { d.Type = ColumnType.DateTime; });
                    c.AddColumn("LastScan", d => { d.Type = ColumnType.DateTime; d.AllowNull = true; });
                    c.AddColumn("FileGuard", col => col.Type = ColumnType.Int32);
                    c.AddColumn("BehaviorBlocker", col => col.Type = ColumnType.Int32);
                    c.AddColumn("SurfProtection", col => col.Type = ColumnType.Int32);
                    c.AddColumn("AutomaticUpdates", col => col.Type = ColumnType.Int32);
                    c.AddColumn("Status", col => col.Type = ColumnType.Int32);
                    c.AddColumn("StatusText", col => col.Type = ColumnType.NVarChar);
                    c.AddColumn("LastUpdate", i => { i.Type = ColumnType.DateTime; i.AllowNull = true; });
                    c.AddColumn("LastUser", col => { col.Type = ColumnType.NVarChar; col.AllowNull = true; });
                    c.AddColumn("LastUserGroup", col => { col.Type = ColumnType.NVarChar; col.AllowNull = true; });
                    c.AddColumn("IP", col => { col.Type = ColumnType.NVarChar; col.AllowNull = true; });
                    c.AddColumn("OperationSystem", col => { col.Type = ColumnType.NVarChar; col.AllowNull = true; });
                    c.AddColumn("LastConnected", col => { col.Type = ColumnType.DateTime; col.AllowNull = true;});
                    c.AddColumn("LicenseStatus", col => { col.Type = ColumnType.Int32; col.AllowNull = true;});
                    c.AddColumn("ExpiredDate", col => { col.Type = ColumnType.DateTime; col.AllowNull = true; });
                    // License and LastLicenseUpdateStatus have no source column; existing rows get
                    // null and the LicenseInfoSubType.Unknown default respectively.
                    c.AddColumn("License", col => { col.Type = ColumnType.NVarChar; col.AllowNull = true; })
                        .SetSourceColumn(null);
                    // The default is written as the enum's integer value in text form, because
                    // SetDefaultValue is given a string.
                    c.AddColumn("LastLicenseUpdateStatus", col => { col.Type = ColumnType.Int32; col.AllowNull = true; })
                        .SetSourceColumn(null)
                        .SetDefaultValue(((int) LicenseInfoSubType.Unknown).ToString());
                    c.AddForeignKey(
                        "Computers",
                        fk =>
                        {
                            fk.AddColumn("ComputerId");
                            fk.AddForeignColumn("ComputerId");
                        });
                });
        }

        private void CreateLicenseTable()
        {
            // Any existing Licenses table is dropped together with its rows before CreateTable
            // builds the new one with eight columns.
            ApplyStatements.DropTable("Licenses");
            
            ApplyStatements.
                CreateTable("Licenses")
                .AddIdentityColumn("LicenseId")
                .AddColumn("LicenseKey", c => c.Type = ColumnType.NVarChar)
                .AddColumn("LicenseStatus", c => c.Type = ColumnType.Int32)
                .AddColumn("Remarks", c => c.Type = ColumnType.NVarChar)
                .AddColumn("Seats", c => c.Type = ColumnType.Int32)
                .AddColumn("FreeSeats", c => c.Type = ColumnType.Int32)
                .AddColumn("ExpireDate", c => c.Type = ColumnType.DateTime)
                .AddColumn("LastUpdateDate", c => c.Type = ColumnType.DateTime);
        }

        /// <summary>
        /// Copies only the id, name and description of the given operation into a new row. The row
        /// therefore keeps the operation's predefined id rather than getting a generated one.
        /// </summary>
        private static void InsertOperation(IDbManager dbManager, Operation operation)
        {
            dbManager.GetTable<Operation>().Insert(() => new Operation { OperationId = operation.OperationId, Description = operation.Description, OperationName = operation.OperationName });
        }

        /// <summary>
        /// Inserts one row for each step that OperationStepContainer returns for the operation,
        /// keeping its step id, action id and operation id. An empty step list inserts nothing.
        /// </summary>
        private static void InitOperationSteps(IDbManager dbManager, Operation operation)
        {
            var t = dbManager.GetTable<OperationStep>();
            var allOperationSteps = OperationStepContainer.GetOperationSteps(operation);
            for (int i = 0; i < allOperationSteps.Count; i++)
            {
                // step is declared inside the loop, so each insert expression captures the value
                // from its own iteration.
                var step = allOperationSteps[i];
                t.Insert(() => new OperationStep { ActionId = step.ActionId, OperationStepId = step.OperationStepId, OperationId = step.OperationId });
            }
        }
    }
}
