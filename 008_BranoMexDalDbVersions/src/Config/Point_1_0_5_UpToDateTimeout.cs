using System;
using BLToolkit.Reflection;
using BranoMex.Dal.Migration;
using BranoMex.SqlQuery.Minters;
using BranoMex.SqlQuery.Statements;
using BranoMex.SqlQuery.Columns;
using System.Collections.Generic;
using System.Runtime;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Dal.DbVersions.Config;
using BranoMex.Dal.DbVersions.Scripts.Plugins;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.SqlQuery.Constraints;
using BranoMex.SqlQuery.References;
using BranoMex.Entities.Db.Plugins;


namespace BranoMex.Dal.DbVersions.Config
{
    internal sealed class Point_1_0_5_UpToDateTimeout : MigrationPoint
    {
        private readonly Statements _statements;

        public Point_1_0_5_UpToDateTimeout() :
            base(new MigrationPointVersion(DbName.Config, new[]
                {
                    "1.0.5.0",
                    "1.0.5.1"
                }, "Add UpToDate and GridUpateInterval to LORDEMEX settings"))
        {
            _statements = new Statements();
        }

        protected override IEnumerable<Func<IDbManager, bool>> GetVerifyActions()
        {
            var actions = new List<Func<IDbManager, bool>> { CheckDbVersion<DbVersion> };
            return actions;
        }

        /// <summary>
        /// Deletes all rows of the default's entry type, then inserts one row with the default
        /// value, the default's name and the local current time as Modified. Any existing custom
        /// value for that type is lost.
        /// </summary>
        private static void ClearAndSetDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == config.EntryTypeId);
            var value = config.EntryValue;
            dbManager.AddItemWithIdentity<ApplicationConfigEntry>(() => new ApplicationConfigEntry
            {
                EntryValue = value,
                Name = config.Name,
                Modified = DateTime.Now,
                EntryTypeId = config.EntryTypeId,
            });
        }

        /// <summary>
        /// Only these two entry types are touched; other config rows are left as they are.
        /// </summary>
        private static void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.UptodateTimeout);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.GridUpdateInterval);
        }

        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            // The version write comes last in the list, after the defaults and the script.
            var actions = new List<Action<IDbManager>>
                {
                    InitDefaults, 
                    dbManager => ExecuteScript(_statements, dbManager), 
                    WriteVersion<DbVersion>
                };
            return actions;
        }
    }
}
