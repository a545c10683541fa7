using System;
using System.Collections.Generic;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Dal.Migration;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions.Config
{
    /// <summary>
    /// Define default groups ids for new and edit machines forms
    /// </summary>
    internal sealed class Point_1_0_9_AddDefaultGroupsIds : MigrationPoint
    {
        /// <summary>
        /// Statements for creating the database tables.
        /// </summary>
        private readonly Statements _statements;

        /// <summary>
        /// Creates a new instance of <see cref="Point_1_0_9_AddDefaultGroupsIds"/>.
        /// </summary>
        public Point_1_0_9_AddDefaultGroupsIds()
            : base(new MigrationPointVersion(DbName.IT3000, new[] { "1.0.9.0" },
                "Add default user and computer groups"))
        {
            _statements = new Statements();
        }

        /// <summary>
        /// Gives back a set of verification functions for the template point.
        /// </summary>
        /// <returns>collection of verification functions.</returns>
        protected override IEnumerable<Func<IDbManager, bool>> GetVerifyActions()
        {
            // As in the credentials point, the only check is the stored database version.
            return new List<Func<IDbManager, bool>>
            {
                CheckDbVersion<DbVersion>,
            };
        }

        /// <summary>
        /// Gives back a set of actions for saving and applying the template point.
        /// </summary>
        /// <returns>collection of actions.</returns>
        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            // Defaults are written before the version, so a rerun after a failure repeats the
            // whole step.
            return new List<Action<IDbManager>>
            {
                InitDefaults,
                dbManager => { ExecuteScript(_statements, dbManager); },
                WriteVersion<DbVersion>
            };
        }
        /// <summary>
        /// Deleting by type id first makes repeated runs end with a single row per setting, not
        /// duplicates.
        /// </summary>
        private static void ClearAndSetDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            // delete existing
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == config.EntryTypeId);

            var value = config.EntryValue;

            // add default
            dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
            {
                EntryValue = value,
                Name = config.Name,
                Modified = DateTime.Now,
                EntryTypeId = config.EntryTypeId
            });
        }

        private static void InitDefaults(IDbManager dbManager)
        {
            // insert default values
            var entriesToSave = new List<ApplicationConfigEntry>
            {
                ApplicationConfigEntry.System.DefaultUserGroupId,
                ApplicationConfigEntry.System.DefaultComputerGroupId,
            };

            // Existing group choices are overwritten with the defaults, even if an administrator
            // changed them.
            foreach (var config in entriesToSave)
            {
                ClearAndSetDefaultConfig(dbManager, config);
            }

            // The update leaves Name unchanged and writes only Modified and EntryValue for rows
            // whose EntryTypeId matches.
            dbManager.SaveConfiguration(entriesToSave, config => c => config.EntryTypeId == c.EntryTypeId, config => c => new ApplicationConfigEntry { Modified = config.Modified, EntryValue = config.EntryValue });
        }
    }
}
