/*
 * Base for Logs-database migration points: it checks and writes the version through the Log
 * DbVersion entity, and it applies a point by running that point's queued ApplyStatements as one
 * script.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Entities.Db.Log;

namespace BranoMex.Dal.DbVersions.Log
{
    public abstract class LogMigrationPoint : MigrationPoint
    {
        protected LogMigrationPoint(MigrationPointVersion pointVersion)
            : base(pointVersion)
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
            // Only one delegate is returned, so a Logs point has no step after the script, unlike
            // SystemMigrationPoint.
            Action<IDbManager> dbDelegate = dbManager => dbManager.ExecuteScript(ApplyStatements);
            return new List<Action<IDbManager>> { dbDelegate };
        }
    }
}
