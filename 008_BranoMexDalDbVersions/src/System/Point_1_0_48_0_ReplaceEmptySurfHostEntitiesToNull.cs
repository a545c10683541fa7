/*
 * For every computer group except -10, rewrites the stored settings XML so Name entry types become
 * Process and an empty SurfProtection host list becomes null, saving only when either change
 * applies.
 */
using System;
using System.Linq;

using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Db.System;
using BranoMex.SqlQuery.Constraints;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_48_0_ReplaceEmptySurfHostEntitiesToNull : SystemMigrationPoint
    {
        public Point_1_0_48_0_ReplaceEmptySurfHostEntitiesToNull()
            : base(new MigrationPointVersion(Entities.DbName.System, "1.0.48.0", "Replace empty surf host entities to null value"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // Groups come from the ComputerGroup table, so settings rows without a group are not
            // visited.
            var allGroups = dbManager.GetItemList<Entities.Db.System.ComputerGroup>(cg => cg.ComputerGroupId != -10L).ToList();
            foreach (var group in allGroups)
            {
                UpdateComputerGroupSettings(dbManager, group.ComputerGroupId);
            }
        }

        private static void UpdateComputerGroupSettings(IDbManager dbManager, long computerGroupId)
        {
            var computerGroupSettings = dbManager.FirstOrDefault<ComputerGroupSettings>(r => r.ComputerGroupId == computerGroupId);
            var entity = computerGroupSettings.Data;
            // Checked on the raw text before the replace below, so it records whether that replace
            // changes anything.
            var containsNameEntryType = entity != null && entity.Contains("<EntryType>Name</EntryType>");
            if (entity == null)
            {
                return;
            }

            // The rename is a plain text replace before deserializing, covering every Name entry
            // type in the XML.
            entity = entity.Replace("<EntryType>Name</EntryType>", "<EntryType>Process</EntryType>");
            var settings = entity.DeserializeSettings<SettingsDataEntryInternal>();

            bool updateEntity = containsNameEntryType;
            // A null list stays null; only a present but empty list triggers an update.
            if (settings.SurfProtection.HostEntries != null && !settings.SurfProtection.HostEntries.Any())
            {
                settings.SurfProtection.HostEntries = null;
                updateEntity = true;
            }

            // Unchanged groups are not written, so their Changed time stays as it was.
            if (!updateEntity)
            {
                return;
            }
            computerGroupSettings.Data = Serializer.Serialize(settings);
            dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == computerGroupId,
                updateItem => new ComputerGroupSettings { Data = computerGroupSettings.Data, Changed = DateTime.Now });
        }
    }
}
