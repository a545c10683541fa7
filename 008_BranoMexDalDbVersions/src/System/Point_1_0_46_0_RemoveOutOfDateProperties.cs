using System;

using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    /// <summary>
	/// Remove out-of-date properties.
	/// </summary>
	public class Point_1_0_46_0_RemoveOutOfDateProperties : SystemMigrationPoint
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Point_1_0_46_0_RemoveOutOfDateProperties"/> class.
		/// </summary>
		public Point_1_0_46_0_RemoveOutOfDateProperties() : base(new MigrationPointVersion(Entities.DbName.System, new[] { "1.0.46.0" }, "Remove out-of-date properties."))
		{
		}

		/// <summary>
		/// Do action before data migration.
		/// </summary>
		protected override void DoActionBeforeMigration()
		{
			ApplyStatements.AlterTable("Computers", c =>
			{
                // Columns added without a configurer take AddColumn's defaults; only License,
                // Domain and ComputerGroupId are marked nullable here, so HostName, LastScanTime
                // and SettingsUpdateTime are declared as non-null strings.
                c.AddIdentityColumn("ComputerId");
                c.AddColumn("IsAuthorized");
                c.AddColumn("License", i => { i.Type = ColumnType.String; i.AllowNull = true; });
				c.AddColumn("HostName", i => i.Type = ColumnType.String);

                c.AddColumn("IsDomain");
				c.AddColumn("Domain", i => { i.Type = ColumnType.String; i.AllowNull = true; });

                c.AddColumn("IsBusy");
				c.AddColumn("LastScanTime", t => t.Type = ColumnType.String);
                c.AddColumn("LastScanResult");

                // HostName and Domain together must be unique, with Domain allowed to be null.
                c.AddUniqueIndex("DomainHostName", t => 
				{ 
					t.AddColumn("HostName");
					t.AddColumn("Domain");
				});
				c.AddColumn("ComputerGroupId", column => 
				{
					column.AllowNull = true;
					column.Type = ColumnType.Int64;
				});
				c.AddColumn("SettingsUpdateTime", column => column.Type = ColumnType.String);
			});
		}
	}
}
