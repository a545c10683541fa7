/*
 * Base for System-database migration points: versions are checked and written through the System
 * DbVersion entity. Applying a point runs two steps in order, first the queued ApplyStatements
 * script and then InitBuiltInEntities.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    public abstract class SystemMigrationPoint : MigrationPoint
    {
        protected SystemMigrationPoint(MigrationPointVersion pointVersion)
            : base(pointVersion)
        {
        }
        /// <summary>
        /// Empty by default; a subclass can override it to work with the database after the script
        /// has run, when the schema changes are already in place.
        /// </summary>
        protected virtual void InitBuiltInEntities(IDbManager dbManager)
        {
        }
        public override bool Verify(IDbManager dbManager)
        {
            return dbManager.CheckDbVersion<DbVersion>(PointVersion);
        }
        public override void WriteVersion(IDbManager dbManager)
        {
            dbManager.WriteVersion<DbVersion>(PointVersion);
        }
        protected override IEnumerable<Action<IDbManager>> GetApplyActions()
        {
            Action<IDbManager> firstDelegate = dbManager => dbManager.ExecuteScript(ApplyStatements);
            var delegates = new List<Action<IDbManager>> { firstDelegate, InitBuiltInEntities };
            return delegates;
        }

    }
}
