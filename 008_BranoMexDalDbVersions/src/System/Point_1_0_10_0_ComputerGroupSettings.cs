/*
 * Builds the schema and seed data that give each computer group a settings row.
 * DoActionBeforeMigration makes three schema calls in a fixed order: it drops the
 * ComputerGroupSettings table, creates it again, then alters Computers. The alter call lists the
 * whole Computers column set, including the group and timing columns. InitBuiltInEntities works
 * through the database manager it is handed. It inserts settings only for groups that have none,
 * so it adds no duplicates.
 */
using System;
using System.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    // ReSharper disable UnusedMember.Global
    internal sealed class Point_1_0_10_0_ComputerGroupSettings : SystemMigrationPoint
        // ReSharper restore UnusedMember.Global
    {
        public Point_1_0_10_0_ComputerGroupSettings()
            : base(new MigrationPointVersion(DbName.System, new[]
                                                                   {
                                                                       "1.0.10.0",
                                                                       "1.0.10.1",
                                                                   },
                "add computer group settings table"))
        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Dropping first lets the create call that follows start from a fresh definition, even
            // if a table by this name is left from an earlier run.
            ApplyStatements.DropTable("ComputerGroupSettings", null);
            CreateComputerGroupSettingsTable();
            // Runs after the drop and create, which keeps the three schema steps in this order.
            AlterComputersTable();
        }

        private void CreateComputerGroupSettingsTable()
        {
            // Each settings row belongs to one computer group through ComputerGroupId, and Data
            // and Changed are stored as text.
            ApplyStatements.CreateTable("ComputerGroupSettings")
                .AddIdentityColumn("ComputerGroupSettingsId")
                .AddColumn("ComputerGroupId", c => c.Type = ColumnType.Integer)
                .AddColumn("Data", c => c.Type = ColumnType.Text)
                .AddColumn("Changed", c => c.Type = ColumnType.Text)
                .AddForeignKey("ComputerGroups",
                               fk =>
                               {
                                   // The foreign key maps the local ComputerGroupId to the column
                                   // of the same name in ComputerGroups.
                                   fk.AddColumn("ComputerGroupId");
                                   fk.AddForeignColumn("ComputerGroupId");
                               });
        }

        private void AlterComputersTable()
        {
            // The column list covers the whole Computers table, not just the columns new at this
            // version.
            ApplyStatements.AlterTable("Computers", c =>
                {
                    c.AddIdentityColumn("ComputerId");
                    c.AddColumn("HostName", x => x.Type = ColumnType.Text);
                    c.AddColumn("Domain", x => { x.Type = ColumnType.Text; x.AllowNull = true; });
                    // Convert.ToInt32(false) is 0, so IsBusy gets the text "0" as its default.
                    c.AddColumn("IsBusy", null, Convert.ToInt32(false).ToString());
                    // This column is given no source column and relies on its default, which is
                    // DateTime.MinValue in this format, text such as 0001-01-01 00:00:00.000.
                    c.AddColumn("LastScanTime", x => x.Type = ColumnType.Text)
                        .SetSourceColumn(null)
                        .SetDefaultValue(DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                    // LastScanResult gets the text "1" as its default.
                    c.AddColumn("LastScanResult", null, 1.ToString());
                    // Each HostName and Domain pair must be unique, and Domain allows null.
                    c.AddUniqueIndex("DomainHostName",
                        ix =>
                        {
                            ix.AddColumn("HostName");
                            ix.AddColumn("Domain");
                        });
                    // Group membership is optional: the column allows null, has no source column
                    // and defaults to the text "-1".
                    c.AddColumn("ComputerGroupId", x =>
                        {
                            x.AllowNull = true;
                            x.Type = ColumnType.Integer;
                        })
                        .SetSourceColumn(null)
                        .SetDefaultValue((-1L).ToString());                   
                    c.AddColumn("SettingsUpdateTime", x => x.Type = ColumnType.Text)
                        .SetSourceColumn(null)
                        .SetDefaultValue(DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
                });
        }

        /// <summary>
        /// Seeds settings for groups that lack them, and skips any group that already has a row, so
        /// a rerun adds nothing.
        /// </summary>
        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // Only the ids are projected, and ToList reads all groups before the loop starts its
            // lookups and inserts.
            var computerGroups = dbManager.GetItemList<ComputerGroup>().Select(x=>new { x.ComputerGroupId }).ToList();
            foreach (var item in computerGroups)
            {
                // Example: if groups 1 and 2 exist and only 2 has settings, one row is added, for
                // group 1, with empty Data and Changed set to the current local time.
                if(dbManager.FirstOrDefault<ComputerGroupSettings>(r=> r.ComputerGroupId == item.ComputerGroupId)==null)
                    dbManager.AddItemWithIdentity(()=> new ComputerGroupSettings
                        {
                            ComputerGroupId = item.ComputerGroupId, 
                            Data = string.Empty,
                            Changed = DateTime.Now
                        });
            }
        }
    }
}
