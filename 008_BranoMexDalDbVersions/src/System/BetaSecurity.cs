using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Dal.DbVersions.System
{
    internal sealed class BetaSecurity : SystemMigrationPoint
    {
        public BetaSecurity()
            : base(new MigrationPointVersion(DbName.System, "0.3.2.0", "Beta (Improve security)"))
        {
        }

        protected override void InitBuiltInEntities(IDbManager dbManager)
        {
            // The local delegate takes the manager and one static Operation. It matches the stored
            // row on OperationId and sets id, description and name from that object, so the row
            // ends up with the text defined in code.
            var operationInitializer = new global::System.Action<IDbManager, Operation>((c, operation) => c.UpdateItem<Operation>(item => item.OperationId == operation.OperationId, item =>
                                                                                                                           new Operation
                                                                                                                           {
                                                                                                                               OperationId = operation.OperationId,
                                                                                                                               Description = operation.Description,
                                                                                                                               OperationName = operation.OperationName
                                                                                                                           }));
            operationInitializer(dbManager, Operation.Update);
            operationInitializer(dbManager, Operation.Uninstall);
            operationInitializer(dbManager, Operation.Scan);
            operationInitializer(dbManager, Operation.Deploy);

            // Four Deploy arguments (User, Domain, Password, Token) and the Uninstall Token
            // argument are removed. Every other operation argument row stays.
            var argumentsToRemove = new[]
				{
					OperationArgument.Deploy.User,
					OperationArgument.Deploy.Domain,
					OperationArgument.Deploy.Password,
                    OperationArgument.Deploy.Token,
					OperationArgument.Uninstall.Token
				};

            // Each delete matches on OperationArgumentId alone, so it removes every row with that
            // id. An id with no matching row deletes nothing.
            foreach (var argument in argumentsToRemove)
                dbManager.Delete<OperationArgument>(@_ => @_.OperationArgumentId == argument.OperationArgumentId);
        }
    }
}
