using Driver = BranoMex.Contracts.Dal;

using BranoMex.Contracts;
using BranoMex.Dal.DbManagers;
using BranoMex.Dal.DbVersions;

namespace BranoMex.Dal.Migration
{
	/// <summary>
	/// performs database migration operations
	/// </summary>
	public static class Migrator
	{
		/// <summary>
		/// verify the established connection with the database
		/// </summary>
		/// <param name="idbManager">dal driver</param>
		/// <returns>a boolean indicating the presence of a valid connection</returns>
		public static bool CheckDatabaseConnectivity(Driver.IDbManager idbManager)
		{
			// The cast throws for any other driver type, and that happens outside the try block,
			// so it is not reported as false.
			BaseDbManager dbManager = (BaseDbManager)idbManager;

			try 
			{
				// A broken connection must be closed before it can be reopened for the check.
				if (dbManager.Connection.State == System.Data.ConnectionState.Broken)
				{
					dbManager.Connection.Close();
				}
				// An open connection is taken as reachable without a round trip; only a closed one
				// is tested by opening it.
				if (dbManager.Connection.State == System.Data.ConnectionState.Closed)
				{
					// test that connection is valid
					dbManager.Connection.Open();
					dbManager.Connection.Close();
				}
			}
			catch(System.Exception ex)
			{
				// Any failure is logged and reported as false instead of propagating.
				dbManager.ApplicationTools.LogException(ex);
				return false;
			}

			return true;
		}
		/// <summary>
		/// determines whether the current database requires migration
		/// </summary>
		/// <param name="dbManager">data manager descriptor</param>
		/// <returns>true when current database requires migration, otherwise false</returns>
		public static bool IsMigrationRequired(Driver.IDbManager dbManager)
		{
			// Migration points are looked up by database name; a non-empty pending set means the
			// schema is behind.
			var database = MigrationMap.GetMigrationPoints(dbManager.DbName);
			var pointsToBeMigrated = database.GetPointsToBeMigrated(dbManager);
			return pointsToBeMigrated.Count > 0;
		}

		/// <summary>
		/// migrates the underlying database starting from the version that is not up to date
		/// </summary>
		/// <param name="dbManager">data manager descriptor</param>
		/// <param name="tools">instance required for logging</param>
		public static void Migrate(Driver.IDbManager dbManager, IApplicationTools tools)
		{
			var database = MigrationMap.GetMigrationPoints(dbManager.DbName);
			var pointsToBeMigrated = database.GetPointsToBeMigrated(dbManager);

			// Points are popped from a stack, so the order they were pushed decides the version
			// order they are applied in.
			while (pointsToBeMigrated.Count > 0)
			{
				DbVersions.MigrationPoint migrationPoint = pointsToBeMigrated.Pop();
				// The version is logged before it is applied, so a failing step is still recorded
				// and the exception stops all later versions.
				tools.LogInfo(DbVersions.Localization.MigrationMap.MigrationSuccess, migrationPoint.PointVersion);
				migrationPoint.Apply(dbManager);
			}
		}
	}
}
