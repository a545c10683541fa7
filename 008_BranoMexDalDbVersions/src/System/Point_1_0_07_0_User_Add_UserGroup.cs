using System;

using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
	/// <summary>
	/// Add user group in user table
	/// </summary>
	public sealed class Point_1_0_07_0_User_Add_UserGroup : SystemMigrationPoint
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="Point_1_0_07_0_User_Add_UserGroup"/> class.
		/// </summary>
		public Point_1_0_07_0_User_Add_UserGroup() : base(new MigrationPointVersion(Entities.DbName.System, new[] { "1.0.7.0" }, "Add user group in user table"))
		{
		}

		/// <summary>
		/// Do action before data migration.
		/// </summary>
		protected override void DoActionBeforeMigration()
		{
			ApplyStatements.AlterTable("Users", c =>
			{
				// The table is listed in full; columns not added here are dropped.
				c.AddIdentityColumn("UserId");
				c.AddColumn("Name", r => r.Type = ColumnType.String);
				c.AddColumn("HostName", t => { t.Type = ColumnType.String; t.AllowNull = true; });
				c.AddColumn("Domain", x => { x.Type = ColumnType.String; x.AllowNull = true; });
				c.AddColumn("PolicyDefinition");
				c.AddUniqueIndex("NameDomainHost", ix => 
				{
					ix.AddColumn("Name");
					ix.AddColumn("HostName");
					ix.AddColumn("Domain");
				});
				// Existing rows have no source for this column, so every user starts with group
				// -1.
				c.AddColumn("UserGroupId", column =>
				{
					column.AllowNull = true;
					column.Type = ColumnType.Int64;
				}).SetSourceColumn(null).SetDefaultValue((-1L).ToString());
			});
		}
	}
}
