/*
 * Contract for caching quick commands for a computer under long job ids, adding their answers, and
 * querying by id whether a job exists, is in progress or what integer result it has.
 */
using BranoMex.Entities.Db.System;
using BranoMex.Messages.Structures;

namespace BranoMex.Server.QuickCommands
{
    public interface IQuickCommandManager
    {
        long AddToCacheEnableProtection(Computer computer);

        long AddToCacheStartUpdate(Computer computer);

        bool IsJobExistInCache(long jobId);

        void AddCommandResult(QuickCommandMessage.QuickCommandAnswer commandAnswer);

        bool CommandInProgress(long jobId);

        int GetCommandResult(long jobId);
    }
}
