/*
 * Brings the System database to 1.0.19.0. DoActionBeforeMigration first reshapes Computers, adding
 * authorization, unique-name and domain columns plus a unique index over HostName and Domain. It
 * then replaces the Tokens table with a new one whose ComputerId refers to Computers. Finally,
 * InitBuiltInEntities marks every unauthorized computer as authorized and fills in missing domain
 * data from the local machine's workgroup or domain name.
 */
using BranoMex.Common;
using BranoMex.Common.Utility;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;
using System;


namespace BranoMex.Dal.DbVersions.System
{
    class Point_1_0_19_0_AddUniqueIdentification : SystemMigrationPoint
    {
        public Point_1_0_19_0_AddUniqueIdentification() :
            base(new MigrationPointVersion(DbName.System, "1.0.19.0",
                "Add UniqueName, IsDomain, IsAuthorized properties.Add token table."))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            AlterComputersTable();

            CreateTokenTable();
        }

        private void AlterComputersTable()
        {
            ApplyStatements.AlterTable("Computers", c =>
            {
                c.AddIdentityColumn("ComputerId");

                // Convert.ToInt32(false) is 0, so IsAuthorized, and IsDomain below, default to the
                // text 0.
                c.AddColumn("IsAuthorized", null, Convert.ToInt32(false).ToString());

                c.AddColumn("UniqueName", r => { r.Type = ColumnType.NString; r.AllowNull = true; }).SetSourceColumn(null);
                c.AddColumn("HostName", t => { t.Type = ColumnType.NString; });

                c.AddColumn("IsDomain", null, Convert.ToInt32(false).ToString());
                c.AddColumn("Domain", x => { x.Type = ColumnType.NString; x.AllowNull = true; });

                c.AddColumn("IsBusy");

                c.AddColumn("LastScanTime", r => { r.Type = ColumnType.NString; });
                c.AddColumn("LastScanResult");

                // Each pair of HostName and Domain must be unique across Computers.
                c.AddUniqueIndex("DomainHostName", ix =>
                {
                    ix.AddColumn("HostName");
                    ix.AddColumn("Domain");
                });
                c.AddColumn("ComputerGroupId", by =>
                {
                    by.AllowNull = true;
                    by.Type = ColumnType.Int64;
                });

                c.AddColumn("SettingsUpdateTime", r => { r.Type = ColumnType.NString; });
            });
        }

        private void CreateTokenTable()
        {
            // Tokens is dropped before it is created, so any earlier Tokens table and its rows are
            // replaced.
            ApplyStatements.DropTable("Tokens");

            ApplyStatements.CreateTable("Tokens")
                .AddIdentityColumn("TokenId")
                .AddColumn("ComputerId", c =>
                {
                    c.AllowNull = true;
                    c.Type = ColumnType.Int64;
                })
                .AddColumn("Token", c => { c.Type = ColumnType.NString; })
                .AddColumn("ValidTime", c => { c.Type = ColumnType.NString; })
                .AddForeignKey("Computers", fk =>
                {
                    fk.AddColumn("ComputerId");
                    fk.AddForeignColumn("ComputerId");
                });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {

            // The domain name is only looked up when the workgroup is null or empty. For example,
            // a machine in workgroup WORKGROUP keeps domain empty, so updatedProperty becomes
            // WORKGROUP and isDomain is false.
            var workgroup = NetworkUtility.GetCurrentWorkgroup();
            var domain = String.Empty;
            if (String.IsNullOrEmpty(workgroup))
            {
                domain = NetworkUtility.GetCurrentDomainName();
            }
            var updatedProperty = String.IsNullOrWhiteSpace(domain) ? workgroup : domain;
            bool isDomain = !String.IsNullOrWhiteSpace(domain);
            dbManager.UpdateItem<Entities.Db.System.Computer>(@_ => @_.IsAuthorized == false,
                updatedItem => new Entities.Db.System.Computer
                {
                    IsAuthorized = true
                });

            // This step has to run before the next one; otherwise the empty Domain values filled
            // in below would also be marked IsDomain true, whatever isDomain says.
            dbManager.UpdateItem<Entities.Db.System.Computer>(@_ => @_.Domain != null && @_.Domain != "",
                updatedItem => new Entities.Db.System.Computer{
                    IsDomain = true
                });

            // Computers with no domain take the local workgroup or domain name, and IsDomain
            // records whether a domain name was found.
            dbManager.UpdateItem<Entities.Db.System.Computer>(
                @_ => (@_.Domain == null || @_.Domain == ""),
                updatedItem => new Entities.Db.System.Computer
                {
                    Domain = updatedProperty,
                    IsDomain = isDomain
                });
        }
    }
}
