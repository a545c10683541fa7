/*
 * Extension helpers that build localized server fault exceptions, optionally logging them, and
 * move jobs and host jobs between states in the system database. Job changes are checked in
 * SetState before SetJobState writes state, result, activeness and timestamp in one update. Host
 * job changes run under a caller-supplied lock, check and set the computer's busy flag alongside
 * the host job row, then invalidate that computer's cached info. Each helper reaches the tools by
 * casting environment.Tools to ApplicationTools.
 */
using System;
using BranoMex.Contracts;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using BranoMex.Server.Localization;
using BranoMex.Server.Tasks.Operations;
using System.Linq;
using System.ServiceModel;

namespace BranoMex.Server.Tasks
{
    internal static class Extensions
    {
        public static FaultException<ServerError> BuildServerErrorException(this IServerEnvironment environment, LocalString messageExpression, params object[] args)
            => ((ApplicationTools)environment.Tools).BuildServerError(messageExpression, args);

        public static void SetState(this Job job, JobState state, JobResult result, IServerEnvironment environment)
        {
            // Created is only a starting state, so requesting it for any job is rejected.
            if (state == JobState.Created)
                throw environment.BuildServerErrorException(JobManager.CannotSetCreatedStateToCreatedJob, job);

            // Running may only follow Created; for example, a Closed job asked to go Running
            // throws, with the job, its current state and the requested state passed as message
            // arguments.
            if (state == JobState.Running && job.State != JobState.Created)
                throw environment.BuildServerErrorException(JobManager.CannotChangeJobState, job, job.State, state);

            job.SetJobState(state, result, environment);
        }

        static void SetJobState(this Job job, JobState state, JobResult result, IServerEnvironment environment)
        {
            // Only Closed marks the job inactive; every other state keeps it active.
            var activeness = state == JobState.Closed ? JobActiveness.Inactive : JobActiveness.Active;

            // Writes only these columns of the row matching job.JobId, using local time; the
            // in-memory job object itself is left unchanged.
            environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.UpdateItem((Job j) => j.JobId == job.JobId, j => new Job
            {
                State = state, Result = result, IsActive = activeness, Time = DateTime.Now
            }));
        }

        public static void SetState(this HostJob hostJob, JobState state, JobResult result, IServerEnvironment environment, object syncRoot)
        {
            // Holding syncRoot makes the busy check and the write one step for callers sharing
            // that lock, so two host jobs cannot both start on one computer through this path.
            lock (syncRoot)
            {
                var computer = environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.FirstOrDefault((Computer c) => c.ComputerId == hostJob.ComputerId));

                // The computer counts as busy only while its host job is Running; any other state
                // frees it.
                var newHostBusiness = state == JobState.Running;

                // Starting a job on a computer already marked busy is refused before anything is
                // written.
                if (computer.IsBusy && newHostBusiness)
                    throw ((ApplicationTools)environment.Tools).BuildServerError(TaskManager.HostBusy, computer);

                environment.DalService.SystemDbExecutor.Execute(
                    dbManager =>
                    {
                        dbManager.UpdateItem((HostJob hj) => hj.HostJobId == hostJob.HostJobId,
                                             hj => new HostJob { State = state, Result = result, Time = DateTime.Now });

                        dbManager.UpdateItem((Computer c) => c.ComputerId == hostJob.ComputerId,
                                             c => new Computer { IsBusy = newHostBusiness });
                    });

                // Drops the cached computer info after IsBusy has changed.
                Context.ComputerInfoProviderService.InvalidateCache(computer);
            }
        }

        /// <summary>
        /// Same as the overload below, but the log entry is tied to the given entity.
        /// </summary>
        public static FaultException<ServerError> BuildAndLogServerErrorException(this IServerEnvironment environment,
            Entity entity, LocalString messageExpression, params object[] args)
        {
            var exception = environment.BuildServerErrorException(messageExpression, args);
            ((ApplicationTools)environment.Tools).LogException(entity, exception);
            return exception;
        }

        public static FaultException<ServerError> BuildAndLogServerErrorException(this IServerEnvironment environment,
            LocalString messageExpression, params object[] args)
        {
            var exception = environment.BuildServerErrorException(messageExpression, args);
            ((ApplicationTools)environment.Tools).LogException(exception);
            return exception;
        }

        /// <summary>
        /// The console user of the session that makes the current call.
        /// </summary>
        public static long GetUserId(this IServerEnvironment environment)
            => Context.ClientConnectionPoolService.GetCurrentClientSession().UserId;

        /// <summary>
        /// Returns the localized message as an error step result instead of throwing.
        /// </summary>
        public static OperationStepResult GetStepError(this HostJobExecutionContext context, LocalString messageFormat, params object[] args)
            => OperationStepResult.Error(((ApplicationTools)context.Environment.Tools).GetString(messageFormat, args));
    }
}
