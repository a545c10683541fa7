/*
 * Rewrites the settings of every computer group by unpacking each row's data and serializing it
 * again. The result is stored with a new Changed time. No setting is set explicitly; any
 * difference in Data comes only from what the unpack-and-serialize round trip keeps or drops.
 */
using System;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public class Point_1_0_55_0_RemoveSomeSettings : SystemMigrationPoint
    {
        public Point_1_0_55_0_RemoveSomeSettings()
            : base(new MigrationPointVersion(
                       Entities.DbName.System,
                       "1.0.55.0",                       
                       "Remove logging settings from EAM settings."
                       ))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            foreach (var computerGroupSettings in dbManager.GetItemList<ComputerGroupSettings>())
            {
                var settings = computerGroupSettings.GetSettingsDataEntryInternal();
                // Serialized straight after reading, with no field changed in between.
                var changedSerializedSettings = settings.Serialize();

                // Each update is matched by the group id of the row being looped over, so every
                // row gets its own rewritten data.
                dbManager.UpdateItem<ComputerGroupSettings>(_ => _.ComputerGroupId == computerGroupSettings.ComputerGroupId,
                updateItem => new ComputerGroupSettings
                {
                    Data = changedSerializedSettings,
                    Changed = DateTime.Now
                });
            }
        }
    }
}
