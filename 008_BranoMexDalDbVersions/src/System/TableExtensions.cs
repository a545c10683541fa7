/*
 * Defines the versioned schema migration points for the System database, each passing its version
 * and label to the base constructor. Schema work is queued on ApplyStatements in
 * DoActionBeforeMigration, and row seeding or fixing runs against an IDbManager in
 * InitBuiltInEntities. Inside an AlterTable callback, the listed columns, foreign keys and indexes
 * describe the table's target shape. A column given a null source column and a default value is
 * filled from that default rather than copied from an existing column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BLToolkit.Data.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
	internal sealed class Beta : SystemMigrationPoint
	{
		public Beta() : base(new MigrationPointVersion(DbName.System, "0.3.0.0", "Beta"))
		{
		}

		protected override void DoActionBeforeMigration()
		{
			ApplyStatements.AlterTable("JobActivities", c =>
			{
				c.AddIdentityColumn("JobActivityId");
				c.AddColumn("JobId");
				c.AddColumn("State");
				// Time is declared as Text, so timestamps are kept as strings rather than a native
				// date type.
				c.AddColumn("Time", i => { i.Type = SqlQuery.Statements.ColumnType.Text; });

				c.AddForeignKey("Jobs", fk => { fk.AddColumn("JobId").AddForeignColumn("JobId"); });
				// The unique index on State plus JobId lets each job have at most one activity row
				// per state.
				c.AddUniqueIndex("JobActivities", ix => { ix.AddColumn("State").AddColumn("JobId"); });
			});
		}
	}

	internal sealed class BetaGuestAccount : SystemMigrationPoint
	{
		public BetaGuestAccount() : base(new MigrationPointVersion(DbName.System, "0.3.1.0", "Beta (Guest account)"))
		{
		}
		protected override void InitBuiltInEntities(IDbManager dbManager)
		{
			dbManager.GetTable<User>().Insert(Entities.Db.System.User.Guest);
			// The same Guest expression is compiled and invoked to get an in-memory User, whose
			// UserId is used below to find and create the guest's policy rows.
			var guest = Entities.Db.System.User.Guest.Compile()();

			var securityStatus = Entities.Db.System.Rule.SecurityStatus.Compile()();

			var policies = new List<PolicyEntry>();
			// Rules are projected and materialized with ToList before the loop, which then runs a
			// further query for each rule.
			foreach (var rule in dbManager.GetItemList<Entities.Db.System.Rule>().Select(x => new { RuleName = x.Name, x.RuleId, x.RuleTypeId }).ToList())
			{
				// The rule type's Name is read unchecked, so every rule must have a matching
				// RuleType row.
				var ruleType = dbManager.FirstOrDefault<Entities.Db.System.RuleType>(r => r.RuleTypeId == rule.RuleTypeId);
				var policy = new PolicyEntry
				{
					RuleName = rule.RuleName,
					RuleId = rule.RuleId,
					RuleTypeId = rule.RuleTypeId,
					RuleTypeName = ruleType.Name,
					Allowed = false
				};

				// Only the security-status rule is allowed for the guest. For example, with three
				// rules of which one is security status, the guest gets one allowed entry and two
				// denied entries.
				if (policy.RuleId == securityStatus.GetId())
					policy.Allowed = true;

				policies.Add(policy);
			}

			// The guest's existing policies are deleted first, so the inserts below leave exactly
			// one entry per rule.
			dbManager.Delete<Entities.Db.System.UserPolicy>(userPolicy => userPolicy.UserId == guest.UserId);
			foreach (var policy in policies)
			{
				dbManager.AddItemWithIdentity(() => new Entities.Db.System.UserPolicy
				{
					RuleId = policy.RuleId,
					UserId = guest.UserId,
					Allowed = policy.Allowed
				});
			}
		}
	}

	internal sealed class BetaInfectionHandling : SystemMigrationPoint
	{
		public BetaInfectionHandling() : base(new MigrationPointVersion(DbName.System, "0.3.3.0", "Beta (Infection handling)"))
		{
		}

		protected override void DoActionBeforeMigration()
		{
			// Dropping and then recreating the table discards every existing Infections row. Risk
			// and Type keep the builder's default column type.
			ApplyStatements.DropTable("Infections");
			ApplyStatements.CreateTable("Infections")
                .AddIdentityColumn("InfectionId")
                .AddColumn("Data", c => { c.Type = SqlQuery.Statements.ColumnType.Text; })
                .AddColumn("Name", c => { c.Type = SqlQuery.Statements.ColumnType.Text; })
                .AddColumn("Risk")
                .AddColumn("Type")
                .AddColumn("HostJobId")
                .AddColumn("ComputerId")
                .AddForeignKey("HostJobs", fk => { fk.AddColumn("HostJobId").AddForeignColumn("HostJobId"); })
                .AddForeignKey("Computers", fk => { fk.AddColumn("ComputerId").AddForeignColumn("ComputerId"); });
		}
	}

	internal sealed class BetaInfectionHandlingClean : SystemMigrationPoint
	{
		public BetaInfectionHandlingClean() : base(new MigrationPointVersion(DbName.System, "0.3.3.1", "Beta (Clean infection handling)"))
		{
		}

		protected override void DoActionBeforeMigration()
		{
			// Tables are emptied from dependents to parents: Infections references HostJobs and
			// Computers, HostJobs references Jobs and Computers, and Jobs references Tasks.
			// Emptying in this order keeps each foreign key satisfied.
			ApplyStatements.EmptyTable("Infections");
			ApplyStatements.EmptyTable("HostJobs");
			ApplyStatements.EmptyTable("Jobs");
			ApplyStatements.EmptyTable("Tasks");
			ApplyStatements.EmptyTable("Computers");
		}
	}

	internal sealed class BetaInfectionManagementUpdate1 : SystemMigrationPoint
	{
		public BetaInfectionManagementUpdate1() : base(new MigrationPointVersion(DbName.System, "0.4.2.1", "Beta (Infection management.Part 1.)"))
		{
		}

		protected override void DoActionBeforeMigration()
		{
			// Both activity tables are dropped outright, and none of the alterations below
			// recreate them.
			ApplyStatements.DropTable("JobActivities");
			ApplyStatements.DropTable("HostJobActivities");
			AlterJobsTable();
			AlterHostJobsTable();
			AlterComputerTable();
		}

	    private void AlterComputerTable()
	    {
	        ApplyStatements.AlterTable("Computers", c =>
	        {
	            c.AddIdentityColumn("ComputerId");
	            c.AddColumn("HostName", t => { t.Type = SqlQuery.Statements.ColumnType.Text; });
	            c.AddColumn("Domain", x => {
	                x.Type = SqlQuery.Statements.ColumnType.Text;
	                x.AllowNull = true;
	            });
	            // Convert.ToInt32(false) gives "0", so existing computers start as not busy.
	            c.AddColumn("IsBusy", null, Convert.ToInt32(false).ToString());
	            // LastScanTime has no source column, so every existing row gets DateTime.MinValue
	            // formatted as "0001-01-01 00:00:00.000".
	            c.AddColumn("LastScanTime", t => { t.Type = SqlQuery.Statements.ColumnType.Text;})
	                .SetSourceColumn(null)
	                .SetDefaultValue(DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff"));
	            // Existing computers start with ComputerScanResult.Unknown stored as its integer value.
	            c.AddColumn("LastScanResult", null, ((int)ComputerScanResult.Unknown).ToString());
	            // Domain is nullable, and HostName plus Domain together form the unique key.
	            c.AddUniqueIndex("DomainHostName", ix => { ix.AddColumn("HostName").AddColumn("Domain"); });
	        });
	    }

	    private void AlterJobsTable()
		{
            ApplyStatements.AlterTable("Jobs", c =>
			{
				c.AddIdentityColumn("JobId");
				c.AddColumn("TaskId");
				// Existing jobs get JobState.WaitingForUsers, stored as its numeric value.
				c.AddColumn("State", null, ((long)JobState.WaitingForUsers).ToString());
                // DateTime.Now is read once when the statement is built, so every existing job
                // gets the same local migration timestamp as text.
                c.AddColumn("Time", i => { i.Type = SqlQuery.Statements.ColumnType.Text; }).SetSourceColumn(null).SetDefaultValue(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));
			    c.AddColumn("IsActive");
                c.AddForeignKey("Tasks", fk => { fk.AddColumn("TaskId").AddForeignColumn("TaskId"); });
			});
		}

		private void AlterHostJobsTable()
		{
            ApplyStatements.AlterTable("HostJobs", c =>
			{
				c.AddIdentityColumn("HostJobId");
				c.AddColumn("JobId");
				c.AddColumn("ComputerId");
				// Host jobs default to JobState.Created, unlike jobs, which default to
				// WaitingForUsers.
				c.AddColumn("State", null, ((long)JobState.Created).ToString());
				c.AddColumn("Time", i => { i.Type = SqlQuery.Statements.ColumnType.Text; }).SetSourceColumn(null).SetDefaultValue(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff"));

				c.AddForeignKey("Jobs", fk => { fk.AddColumn("JobId").AddForeignColumn("JobId"); });
				c.AddForeignKey("Computers", fk => { fk.AddColumn("ComputerId").AddForeignColumn("ComputerId"); });
			});
		}

	    protected override void InitBuiltInEntities(IDbManager dbManager)
	    {
            // The always-true predicate updates every HostJob, then every Job, overwriting Time
            // with the current time through the data layer.
            dbManager.UpdateItem<HostJob>(hj => true, hj => new HostJob { Time = DateTime.Now });
            dbManager.UpdateItem<Job>(j => true, j => new Job { Time = DateTime.Now });
	    }
	}

	internal sealed class BetaInfectionManagementUpdate2 : SystemMigrationPoint
	{
		public BetaInfectionManagementUpdate2() : base(new MigrationPointVersion(DbName.System, "0.4.2.2", "Beta (Infection management.Part 2.)"))
		{
		}

		protected override void DoActionBeforeMigration()
		{
			ApplyStatements.AlterTable("Infections", c =>
			{
				c.AddIdentityColumn("InfectionId");
				c.AddColumn("Data", t => { t.Type = SqlQuery.Statements.ColumnType.Text; });
				c.AddColumn("Name", x => { x.Type = SqlQuery.Statements.ColumnType.Text; });
				c.AddColumn("Risk", t => { t.Type = SqlQuery.Statements.ColumnType.Int32; });
				c.AddColumn("Type", t => { t.Type = SqlQuery.Statements.ColumnType.Int32; });
				c.AddColumn("HostJobId", t => { t.Type = SqlQuery.Statements.ColumnType.Int32; });
				c.AddColumn("ComputerId", t => { t.Type = SqlQuery.Statements.ColumnType.Int32; });
				// FoundTime is configured through property setters rather than the fluent calls,
				// and gets the DateTime.MinValue text "0001-01-01 00:00:00.000" as its default.
				var foundTime = c.AddColumn("FoundTime", i => { i.Type = SqlQuery.Statements.ColumnType.Text; });
				foundTime.SourceColumn = null;
				foundTime.DefaultValue = DateTime.MinValue.ToString("yyyy-MM-dd HH:mm:ss.fff");
				var isDeleted = c.AddColumn("IsDeleted");
				isDeleted.SourceColumn = null;
				// IsDeleted and IsQuarantined both default to "0", so existing infections start as
				// neither deleted nor quarantined.
				isDeleted.DefaultValue = Convert.ToInt32(false).ToString();
				var isQuarantined = c.AddColumn("IsQuarantined");
				isQuarantined.SourceColumn = null;
				isQuarantined.DefaultValue = Convert.ToInt32(false).ToString();
				c.AddForeignKey("HostJobs", fk => { fk.AddColumn("HostJobId").AddForeignColumn("HostJobId"); });
				c.AddForeignKey("Computers", fk => { fk.AddColumn("ComputerId").AddForeignColumn("ComputerId"); });
			});
		}
	}
}
