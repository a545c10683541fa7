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
    internal sealed class Point_1_0_0_UpdatingSystem : MigrationPoint
    {
        private readonly Statements _statements;

        public Point_1_0_0_UpdatingSystem() : 
            base(new MigrationPointVersion(DbName.Config, new[] {
                        "1.0.0.0",
                        "1.0.0.1",
                        "1.0.0.2",
                        "1.0.0.3"
                }, "Updating system"))
        {
            _statements = new Statements();
        }

        protected override IEnumerable<Func<IDbManager, bool>> GetVerifyActions()
        {
            var actions = new List<Func<IDbManager, bool>> { CheckDbVersion<DbVersion> };
            return actions;
        }

        /// <summary>
        /// Replaces every row whose EntryTypeId matches the given default with one new row carrying
        /// the default's value and name. Duplicates of that type collapse into one, and any value
        /// changed since is overwritten.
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
        /// Each call is a separate delete-and-insert, so the four entry types are reset one after
        /// another in this order.
        /// </summary>
        private static void InitDefaults(IDbManager dbManager)
        {
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.UpdateVersionUrl);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.UpdatePackageName);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.EnterpriseKey);
            ClearAndSetDefaultConfig(dbManager, ApplicationConfigEntry.System.SessionLifeTime);
        }

        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            // The version write is the final step, after the defaults have been reset and the
            // script has been run.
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
