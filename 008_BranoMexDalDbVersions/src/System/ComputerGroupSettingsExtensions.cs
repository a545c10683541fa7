using System;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    /// <summary>
    /// Writing rebuilt settings back to a computer group's row.
    /// </summary>
    internal static class ComputerGroupSettingsExtensions
    {
        /// <summary>
        /// Stores data as the group's settings and stamps Changed with the local time.
        /// </summary>
        public static void UpdateComputerGroupSettings(this IDbManager dbManager, ComputerGroupSettings computerGroupSettings, string data)
        {
            long computerGroupId = computerGroupSettings.ComputerGroupId;
            dbManager.UpdateItem<ComputerGroupSettings>(item => item.ComputerGroupId == computerGroupId,
                item => new ComputerGroupSettings { Data = data, Changed = DateTime.Now });
        }
    }
}
