/*
 * Base for migration points on the Config database. GetApplyActions yields two steps in order: it
 * runs the ApplyStatements script, then InitDefaults. This means schema changes exist before
 * subclasses insert or delete data. Version checking and recording go through DBVersionHelper,
 * using the DbVersion entity and this point's PointVersion.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Dal.DbVersions.Config
{
    public abstract class ConfigMigrationPoint : MigrationPoint
    {
        #region Construction

        protected ConfigMigrationPoint(MigrationPointVersion pointVersion)
            : base(pointVersion)
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Removes every entry that shares the template's EntryTypeId, then inserts one fresh copy
        /// with the current local time, so that type is left with a single row.
        /// </summary>
        protected static void ClearAndSetDefaultConfig(IDbManager dbManager, ApplicationConfigEntry config)
        {
            dbManager.Delete<ApplicationConfigEntry>(item => item.EntryTypeId == config.EntryTypeId);
            dbManager.AddItemWithIdentity(() => new ApplicationConfigEntry
            {
                EntryValue = config.EntryValue,
                Name = config.Name,
                Modified = DateTime.Now,
                EntryTypeId = config.EntryTypeId
            });
        }

        #endregion

		#region Override of MigrationPoint

		public override bool Verify(IDbManager dbManager)
		{
			return DBVersionHelper.CheckDbVersion<DbVersion>(dbManager, PointVersion);
		}

		public override void WriteVersion(IDbManager dbManager)
		{
			DBVersionHelper.WriteVersion<DbVersion>(dbManager, PointVersion);
		}

        #endregion

        #region Overrides of MigrationPoint

        /// <summary>
        /// Empty by default; subclasses override it to seed or remove data after the script has
        /// run.
        /// </summary>
        protected virtual void InitDefaults(IDbManager dbManager)
        {
        }

        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            return new List<Action<IDbManager>>
            {
                dbManager =>
                    {
                        SqlScriptExecutor.ExecuteScript(dbManager, ApplyStatements);
                    },
                InitDefaults
            };
        }

        #endregion
    }
}
