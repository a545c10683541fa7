namespace BranoMex.Dal.DbVersions.Config
{
	using System;
	using System.Collections.Generic;

	using BranoMex.Contracts.Server;
	using BranoMex.Contracts.Server.Dal;
	using BranoMex.Dal.Migration;
	using BranoMex.Entities;
	using BranoMex.Entities.Db.Config;
	using BranoMex.SqlQuery;
	using BranoMex.SqlQuery.Statements;

	internal sealed class Point_1_0_1_A2UpdateProxySettings : MigrationPoint
	{
		private readonly Statements _statements;

		public Point_1_0_1_A2UpdateProxySettings()
			: base(new MigrationPointVersion(DbName.Config, new[] { "1.0.1.0", "1.0.1.1" }, "A2Update Proxy Settings"))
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
			var entries = new List<ApplicationConfigEntry>
			{
				ApplicationConfigEntry.Proxy.Address,
				ApplicationConfigEntry.Proxy.Username,
				ApplicationConfigEntry.Proxy.Password,
				ApplicationConfigEntry.Proxy.IsUsed,
			};

			foreach (var group in entries)
			{
				ClearAndSetDefaultConfig(dbManager, group);
			}

			// The first selector matches stored rows by EntryTypeId. The second updates only
			// Modified and EntryValue, and takes Modified from the entry itself rather than the
			// DateTime.Now stamped on insert.
			dbManager.SaveConfiguration(entries, (ApplicationConfigEntry config) => c => config.EntryTypeId == c.EntryTypeId, (ApplicationConfigEntry config) => c => new ApplicationConfigEntry { Modified = config.Modified, EntryValue = config.EntryValue });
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
