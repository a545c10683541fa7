/*
 * WCF contract for quick commands to managed computers. The start operations return a long, and
 * the last two operations take a long job id to ask whether that command is still running and to
 * read its integer result.
 */
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.QuickCommands
{
    [ServiceContract]
    public interface IQuickCommandService
    {
        [OperationContract]
        long EnableProtectionComponents(Computer computer);
        [OperationContract]
        long StartUpdate(Computer computer);
        [OperationContract]
        long StartUpdates(List<Computer> computers);
        [OperationContract]
        long DisconnectEAMFromConsole(Computer computer);
        [OperationContract]
        long UninstallEAMRemotely(Computer computer);
        [OperationContract]
        bool QuickCommandInProgress(long jobId);
        [OperationContract]
        int GetQuickCommandResult(long jobId);
    }
}
