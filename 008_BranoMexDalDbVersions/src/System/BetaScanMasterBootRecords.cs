using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BLToolkit.Data.Linq;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class BetaScanMasterBootRecords : SystemMigrationPoint
    {
        public BetaScanMasterBootRecords()
            : base(new MigrationPointVersion(DbName.System, "0.7.1.1", "Beta - operation steps fix"))
        {

        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // Deleting with an always-true predicate empties the table before any insert, so only
            // the current step lists remain afterwards.
            dbManager.GetTable<OperationStep>().Delete(step => true);
            InitOperationSteps(dbManager, Operation.Deploy);
            InitOperationSteps(dbManager, Operation.Scan);
            InitOperationSteps(dbManager, Operation.Uninstall);
            InitOperationSteps(dbManager, Operation.Update);
        }

        private static void InitOperationSteps(IDbManager dbManager, Operation operation)
        {
            var table = dbManager.GetTable<OperationStep>();
            var steps = OperationStepContainer.GetOperationSteps(operation);
            for (int index = 0, iCount = steps.Count; index < iCount; ++index)
            {
                var step = steps[index];
                // Only ActionId, OperationStepId and OperationId are copied into the inserted row.
                // An operation with no steps inserts nothing.
                table.Insert(() => new OperationStep
                {
                    ActionId = step.ActionId,
                    OperationStepId = step.OperationStepId,
                    OperationId = step.OperationId
                });
            }
        }
    }
}
