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

	internal sealed class Point_1_0_3_ADCheckRemove : MigrationPoint
	{
		private readonly Statements _statements;

		public Point_1_0_3_ADCheckRemove()
			: base(new MigrationPointVersion(DbName.Config, new[] { "1.0.3.0" }, "Remove AD check flag"))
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

		/// <summary>
		/// Matches by Name rather than EntryTypeId; deleting zero rows is allowed, so the step can
		/// run when the flag is already gone.
		/// </summary>
		static void RemoveConfig(IDbManager dbManager)
		{
			// clear old config records
			dbManager.Delete<ApplicationConfigEntry>(item => item.Name == "System.UseActiveDirectory");
		}

		protected override IEnumerable<Action<IDbManager>> GetApplyActions()
		{
			return new List<Action<IDbManager>>
			{
				RemoveConfig,
				(dbManager) => ExecuteScript(this._statements, dbManager),
				this.WriteVersion<DbVersion>
			};
		}
	}
}
