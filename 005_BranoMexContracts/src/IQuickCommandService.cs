/*
 * WCF contract, inherited by IEnterpriseService, that starts single actions on one computer, such
 * as enabling protection components, updating or uninstalling the client. Each start operation
 * returns a long, and the progress and result queries are keyed by a long jobId.
 */
using System.ServiceModel;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts
{
    [ServiceContract]
    public interface IQuickCommandService
    {
        [OperationContract]
        long EnableProtectionComponents(Computer computer);

        [OperationContract]
        long StartUpdate(Computer computer);

        [OperationContract]
        long DisconnectClientFromConsole(Computer computer);

        [OperationContract]
        long UninstallClientRemotely(Computer computer);

        [OperationContract]
        bool IsQuickCommandInProgress(long jobId);

        [OperationContract]
        int GetQuickCommandResult(long jobId);

        [OperationContract]
        long ResetClientSettingsToGroupPolicy(Computer computer);

        [OperationContract]
        long ChangeClientsLicense(Computer computer, string licenseKey);
    }
}
