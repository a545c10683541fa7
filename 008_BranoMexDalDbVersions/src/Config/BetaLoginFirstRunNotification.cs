/*
 * Upgrades the Config database for the listed version strings by reshaping the ApplicationConfig
 * table and correcting existing rows. InitDefaults moves the FirstRun entry from the user config
 * into the application config. It then collapses duplicate application entries and resets the
 * password entry's Modified time. GetApplyActions lists those same repair steps and ends with
 * running the ApplyStatements script, whose AlterTable definition is set up in
 * DoActionBeforeMigration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.Config;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Config
{
	internal sealed class BetaLoginFirstRunNotification : ConfigMigrationPoint
	{
		public BetaLoginFirstRunNotification()
			: base(
				new MigrationPointVersion(
					Entities.DbName.Config,
					new[]
					{
						"0.9.3.0",
						"0.9.3.1",
						"0.9.3.2",
						"0.9.3.3",
						"0.9.3.4",
						"0.9.3.5",
						"0.9.3.6",
						"0.9.3.7",
						"0.9.4.0"
					},
					"Beta - first run notification"
				)
			)
		{
		}

		protected override void DoActionBeforeMigration()
		{
			// Only records the table change in ApplyStatements; the actual SQL runs in the final
			// apply action via SqlScriptExecutor.
			ApplyStatements.AlterTable("ApplicationConfig", delegate (AlterTable table)
			{
				table.AddIdentityColumn("ApplicationConfigEntryId");

				table.AddColumn("EntryTypeId");
				table.AddColumn("Name", delegate (ColumnDefinition c) { c.Type = ColumnType.Text; });
				table.AddColumn("EntryValue", delegate (ColumnDefinition c) { c.Type = ColumnType.Text; });

				table.AddColumn("Modified", delegate (ColumnDefinition c) { c.Type = ColumnType.Text; });

				// This unique index allows one row per EntryTypeId, which the deduplication step
				// earlier in the apply list produces.
				table.AddUniqueIndex("EntryTypeId", delegate(UniqueIndex index) { index.AddColumn("EntryTypeId"); });
			});
		}

		protected override void InitDefaults(IDbManager dbManager)
		{
			var configEntry = dbManager.FirstOrDefault<EnterpriseUserConfigEntry>(entry => entry.EntryTypeId == ApplicationConfigEntry.Application.FirstRun.EntryTypeId);
			// Without a user-level FirstRun entry, the method returns here, so the two fix calls
			// at its end are skipped as well.
			if(configEntry == null)
				return;

			dbManager.Delete<EnterpriseUserConfigEntry>(entry => entry.EnterpriseUserConfigEntryId == configEntry.EnterpriseUserConfigEntryId);

			//The EntryTypeId for FirstRun is the same in user and application configs. Thus we should delete it in the user config and copy it to the application config
			dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry()
			{
				EntryValue = configEntry.EntryValue,
				Name = ApplicationConfigEntry.Application.FirstRun.Name,
				Modified = DateTime.Now,
				EntryTypeId = ApplicationConfigEntry.Application.FirstRun.EntryTypeId
			});

			// Deduplication comes after the insert above, so an application FirstRun row that
			// already existed is merged with the copied one.
			FixDoubleApplicationConfigEntries(dbManager);
			FixPasswordModifiedTime(dbManager);
		}

		private static void FixPasswordModifiedTime(IDbManager dbManager)
		{
			// Only the first matching password entry is read and updated.
			var passwordEntry = dbManager.FirstOrDefault<EnterpriseUserConfigEntry>(entry => entry.EntryTypeId == EnterpriseUserConfigEntry.System.Password.EntryTypeId);

			// Without a password entry there is nothing to reset.
			if(passwordEntry == null)
				return;

			// The row is matched by its EnterpriseUserConfigEntryId, and Modified is set to
			// DateTime.MinValue.
			dbManager.UpdateItem((EnterpriseUserConfigEntry entry) => entry.EnterpriseUserConfigEntryId == passwordEntry.EnterpriseUserConfigEntryId,
							  ((entry) => new EnterpriseUserConfigEntry() { Modified = DateTime.MinValue }));
		}

		/// <summary>
		/// Every EntryTypeId group is rebuilt, including groups of one. For example, three rows
		/// with the same type are all deleted, and one row is added with the Name and EntryValue of
		/// the last row in list order. Each rebuilt row gets a fresh identity and Modified =
		/// DateTime.Now.
		/// </summary>
		private static void FixDoubleApplicationConfigEntries(IDbManager dbManager)
		{
			var applicationConfigEntries = dbManager.GetItemList<ApplicationConfigEntry>();
			var groupedConfigEntries = applicationConfigEntries.GroupBy(i => i.EntryTypeId).ToList();

			foreach (var groupingItem in groupedConfigEntries)
			{
				// Remove all entries
				dbManager.Delete<ApplicationConfigEntry>(i => i.EntryTypeId == groupingItem.Key);

				// Add last modified entry again
				var lastEntry = groupingItem.Last();
				dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry()
				{
					EntryTypeId = groupingItem.Key,
					EntryValue = lastEntry.EntryValue,
					Modified = DateTime.Now,
					Name = lastEntry.Name
				});
			}
		}

		protected override IEnumerable<Action<IDbManager>> GetApplyActions()
		{
			// The listed delegates are InitDefaults, the two fixes again, and finally the script
			// built from ApplyStatements.
			return new List<Action<IDbManager>>
			{
				InitDefaults,
				dbManager1 => FixDoubleApplicationConfigEntries(dbManager1),
				dbManager2 => FixPasswordModifiedTime(dbManager2),
				dbManager =>
				{
					SqlScriptExecutor.ExecuteScript(dbManager, ApplyStatements);
				},
			};
		}
	}
}
