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
    /// Define default deploy and scan credentials
    /// </summary>
    internal sealed class Point_1_0_6_Deploy_And_Scan_Credentials : MigrationPoint
    {
        /// <summary>
        /// Statements for creating the database tables.
        /// </summary>
        private readonly Statements _statements;

        /// <summary>
        /// Creates a new instance of <see cref="Point_1_0_6_Deploy_And_Scan_Credentials"/>.
        /// </summary>
        public Point_1_0_6_Deploy_And_Scan_Credentials()
            : base(new MigrationPointVersion(DbName.IT3000, new[] { "1.0.6.0", "1.0.6.1", "1.0.6.2", "1.0.6.3" },
                "Add deploy and scan credentials for remote login"))
        {
            // Kept empty here and passed to ExecuteScript in the apply actions.
            _statements = new Statements();
        }

        /// <summary>
        /// Gives back a set of verification functions for the template point.
        /// </summary>
        /// <returns>collection of verification functions.</returns>
        protected override IEnumerable<Func<IDbManager, bool>> GetVerifyActions()
        {
            // Only the stored version is checked; this point is verified when the database reports
            // one of the versions given to the base constructor.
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
            // Order matters: defaults are written first, then the script runs, and the version is
            // recorded last, so a failure partway through leaves the old version in place.
            return new List<Action<IDbManager>>
            {
                InitDefaults,
                dbManager => { ExecuteScript(_statements, dbManager); },
                WriteVersion<DbVersion>
            };
        }
        /// <summary>
        /// Removes every row sharing the entry's type id before inserting one fresh row, so each
        /// type ends with exactly one entry even if duplicates existed.
        /// </summary>
        private static void ClearAndSetDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            // delete existing
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == config.EntryTypeId);

            // Copied to a local so the insert lambda takes the default value rather than reading
            // the entry again.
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
                ApplicationConfigEntry.Deploy.RemoteAdminUsername,
                ApplicationConfigEntry.Deploy.RemoteAdminPassword,

                ApplicationConfigEntry.Deploy.LocalAdminUsername,
                ApplicationConfigEntry.Deploy.LocalAdminPassword,

                ApplicationConfigEntry.RemoteCredentials.RemoteUsername,
                ApplicationConfigEntry.RemoteCredentials.RemoteUserPassword,
            };

            // Any value saved earlier for these credentials is discarded and replaced with the
            // default.
            foreach (var config in entriesToSave)
            {
                ClearAndSetDefaultConfig(dbManager, config);
            }

            // Matches rows by EntryTypeId and updates only Modified and EntryValue; Name and the
            // identity column are left as stored.
            dbManager.SaveConfiguration(entriesToSave, config => c => config.EntryTypeId == c.EntryTypeId, config => c => new ApplicationConfigEntry { Modified = config.Modified, EntryValue = config.EntryValue });
        }
    }
}
