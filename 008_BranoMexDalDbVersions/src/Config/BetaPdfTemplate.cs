/*
 * Resets two PDF report settings in the Config database for the listed version strings.
 * InitDefaults deletes the stored template path and margins rows. It then re-adds both from their
 * static definitions, so their values return to those defaults.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
	internal sealed class BetaPdfTemplate : ConfigMigrationPoint
	{
		public BetaPdfTemplate()
			: base(
				new MigrationPointVersion(
					Entities.DbName.Config,
					new[]
					{
						"0.6.0.0",
						"0.6.0.1"
					},
					"Beta - pdf report template"
				)
			)
		{
		}

		/// <summary>
		/// Copies EntryValue, Name and EntryTypeId from the definition and stamps Modified with the
		/// local current time. ApplicationConfigEntryId is left unset.
		/// </summary>
		private static void AddDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
		{
			dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
			{
				EntryValue = config.EntryValue,
				Name = config.Name,
				Modified = DateTime.Now,
				EntryTypeId = config.EntryTypeId
			});
		}


		private static void DeleteConfigEntry(IDbManager dbManager, ApplicationConfigEntry configEntry)
		{
			// Rows are matched only by the ApplicationConfigEntryId carried on the passed
			// definition, not by EntryTypeId.
			dbManager.Delete<ApplicationConfigEntry>(entry => entry.ApplicationConfigEntryId == configEntry.ApplicationConfigEntryId);
		}

		protected override void InitDefaults(IDbManager dbManager)
		{
			// Both deletes run before both adds.
			DeleteConfigEntry(dbManager,ApplicationConfigEntry.Application.PdfReportTemplatePath);
			DeleteConfigEntry(dbManager, ApplicationConfigEntry.Application.PdfReportTemplateMargins);
			AddDefaultConfig(dbManager,ApplicationConfigEntry.Application.PdfReportTemplatePath);
			AddDefaultConfig(dbManager, ApplicationConfigEntry.Application.PdfReportTemplateMargins);
		}
	}
}
