namespace BranoMex.Dal.DbVersions.Config
{
	using System;
	using System.Collections.Generic;

	using BranoMex.Contracts.Server.Dal;
	using BranoMex.Dal.Migration;
	using BranoMex.Entities;
	using BranoMex.Entities.Db.Config;
	using BranoMex.SqlQuery;
	using BranoMex.SqlQuery.Statements;

	internal sealed class Point_1_0_2_SyncSystemChanges : MigrationPoint
	{
		private readonly Statements _statements;

		public Point_1_0_2_SyncSystemChanges()
			: base(new MigrationPointVersion(DbName.Config, new[] { "1.0.2.0", "1.0.2.1", "1.0.2.2" }, "Synchronization system changes"))
		{
			this._statements = new Statements();
		}

		protected override IEnumerable<Func<IDbManager, bool>> GetVerifyActions()
		{
			return new List<Func<IDbManager, bool>>
			{
				this.CheckDbVersion<DbVersion>
			};
		}

		static void ClearAndSetDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
		{
			// clear old config records
			dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == config.EntryTypeId);

			var value = config.EntryValue;

			// set default value
			dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry { EntryValue = value, Name = config.Name, Modified = DateTime.Now, EntryTypeId = config.EntryTypeId });
		}

		static void InitDefaults(IDbManager dbManager)
		{
			// The update and deploy groups each get their scheduled-time and last-check-time
			// entries reset. Each new row's Modified is the local DateTime.Now.
			ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Update.CheckScheduledTime);
			ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Update.LastChecktime);
			ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Deploy.CheckScheduledTime);
			ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.Deploy.LastChecktime);
		}

		protected override IEnumerable<Action<IDbManager>> GetApplyActions()
		{
			return new List<Action<IDbManager>>
			{
				InitDefaults,
				(dbManager) => ExecuteScript(this._statements, dbManager),
				this.WriteVersion<DbVersion>
			};
		}
	}
}
