/*
 * Base for one migration step. It carries the step's version and a Statements collection that
 * subclasses fill. Apply runs a fixed sequence against one IDbManager: a pre-migration hook, then
 * the subclass's actions in order.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.SqlQuery.Statements;

namespace BranoMex.Dal.DbVersions
{
    public abstract class MigrationPoint
    {
        protected Statements ApplyStatements { get; private set; }

        public MigrationPointVersion PointVersion { get; private set; }

        protected MigrationPoint( MigrationPointVersion pointVersion )
        {
            ApplyStatements = new Statements();
            PointVersion = pointVersion;
        }

        public abstract bool Verify( IDbManager dbManager );

        protected virtual void DoActionBeforeMigration()
        {
        }
        
        public void Apply( IDbManager dbManager )
        {
            // The hook runs before GetApplyActions is called, so anything it adds to
            // ApplyStatements exists when the actions are produced.
            DoActionBeforeMigration();
            foreach ( Action<IDbManager> applyAction in GetApplyActions() ) {
                applyAction( dbManager );
            }
        }

        protected abstract IEnumerable<Action<IDbManager>> GetApplyActions();

        public abstract void WriteVersion( IDbManager dbManager );

    }

}
