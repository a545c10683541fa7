/*
 * System step 1.0.60.0. Before migration it queues an AlterTable of ReportComputer that lists an
 * identity column ReportComputerId and five more columns. When built-in entities are initialized,
 * it rewrites every computer group's settings, moving a FileGuard scan protection type below
 * ScanProtectionFast to ScanProtection.
 */
using System;
using BranoMex.Contracts.Dal;
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.FGSettings;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_60_0_RemoveUniqueChangeDefaultFG : SystemMigrationPoint
    {
        public Point_1_0_60_0_RemoveUniqueChangeDefaultFG()
            : base( new MigrationPointVersion( DbName.System,
                new[] { "1.0.60.0" },
                "Remove unique constraint from ReportComputers table." + 
                "Change default value for FG to 'Fast' and rename to 'Default'." ) )

        {
        }

        protected override void DoActionBeforeMigration()
        {
            // Adding the statement in the pre-migration hook puts it in ApplyStatements before
            // GetApplyActions is called.
            ApplyStatements.AlterTable("ReportComputer", c =>
            {
                // DateAddedUtc is declared VarChar, so the date is held as text; IsDomain is the
                // only Bool column.
                c.AddIdentityColumn("ReportComputerId");
                c.AddColumn(
                    "DateAddedUtc",
                    i => { i.Type = ColumnType.VarChar; });
                c.AddColumn(
                    "HostName",
                    r => { r.Type = ColumnType.VarChar; });
                c.AddColumn(
                    "IsDomain",
                    t => { t.Type = ColumnType.Bool; });
                c.AddColumn(
                    "Domain",
                    x => { x.Type = ColumnType.VarChar; });
                c.AddColumn(
                    "IP",
                    @as => { @as.Type = ColumnType.VarChar; });
            });
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            foreach (var cgs in dbManager.GetItemList<ComputerGroupSettings>())
            {
                SettingsDataEntryInternal settingsDataEntry = cgs.GetSettingsDataEntryInternal();
              
                // A missing value stays missing. Only a set value below ScanProtectionFast's
                // number is changed; values at or above it are kept.
                if(settingsDataEntry.FileGuard.ScanProtectionType.HasValue)
                {
                    if (settingsDataEntry.FileGuard.ScanProtectionType.Value < (int)FGActionType.ScanProtectionFast)
                        settingsDataEntry.FileGuard.ScanProtectionType = (int)FGActionType.ScanProtection;
                }

                // Every group is reserialized and updated, including groups where nothing changed,
                // so each row's Changed time is reset.
                var changedSerializedSettings = settingsDataEntry.Serialize();

                dbManager.UpdateItem<ComputerGroupSettings>(
                    _ => _.ComputerGroupId == cgs.ComputerGroupId,
                    updateItem => new ComputerGroupSettings
                    {
                        Data = changedSerializedSettings,
                        Changed = DateTime.Now
                    });
            }
        }
    }
} 
