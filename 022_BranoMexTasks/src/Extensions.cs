/*
 * Helpers for building and logging server fault exceptions, and for saving job and host-job state
 * changes to the system database. Job state changes check the allowed transitions before writing.
 * Host-job state changes run under a caller-supplied lock. They also keep the host computer's busy
 * flag in step with whether the host job is executing.
 */
using System;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Server.Services;
using System.Linq.Expressions;
using BranoMex.Localization;
using System.ServiceModel;
using BranoMex.Entities.Errors;
using BranoMex.Entities.Db;	
using BranoMex.Tasks.Operations;
using BranoMex.Log;
namespace BranoMex.Tasks
{
	internal static class Extensions
	{
		/// <summary>
		/// Wraps the application tools' error builder so callers can write
		/// environment.BuildServerErrorException(...) directly.
		/// </summary>
		public static FaultException<ServerError> BuildServerErrorException(this IServerEnvironment environment, LocalString messageExpression, params object[] args)
		{
			return environment.ApplicationTools.BuildServerError(messageExpression, args);
		}
		/// <summary>
		/// Moving back to Created is always rejected. Executing is accepted only from Created. Any
		/// other target state, including Finished, is written without a check.
		/// </summary>
		public static void SetState(this Job job, JobState state, JobResult result, IServerEnvironment environment)
		{
			if (state == JobState.Created)
			{
				throw BuildServerErrorException(environment, Localization.JobManager.CannotSetCreatedStateToCreatedJob, job);
			}
			if (state == JobState.Executing && job.State != JobState.Created)
			{
				throw BuildServerErrorException(environment, Localization.JobManager.CannotChangeJobState, job, job.State, state);
			}
			SetJobState(job, state, result, environment);
		}
		private static void SetJobState(this Job job, JobState state, JobResult result, IServerEnvironment environment)
		{
			// Any state other than Finished leaves the job active, so a job is marked inactive
			// only when it finishes.
			var activeness = state != JobState.Finished ? JobActiveness.Active : JobActiveness.Inactive;
			// Writes State, Result, IsActive and a local-time stamp to the row matching this job's
			// JobId.
			environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.UpdateItem((Job j) => j.JobId == job.JobId, j => new Job { State = state, Result = result, IsActive = activeness, Time = DateTime.Now }));
		}
		/// <summary>
		/// The lock serialises the busy check and the update between callers sharing syncRoot; each
		/// HostJobExecutionContext creates its own root.
		/// </summary>
		public static void SetState(this HostJob hostJob, JobState state, JobResult result, IServerEnvironment environment, object syncRoot)
		{
			lock (syncRoot)
			{
				var hostComputer = environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.GetItem((Computer c) => c.ComputerId == hostJob.ComputerId));
				// The computer is marked busy only while the host job is Executing; any other
				// state clears the flag.
				var newHostBusiness = state == JobState.Executing;
				// A second host job cannot start executing on a computer already flagged busy.
				if (hostComputer.IsBusy && newHostBusiness)
				{
				 	throw environment.ApplicationTools.BuildServerError(Localization.TaskManager.HostBusy, hostComputer);   
				}
				// Both updates share one executor call, so the host job row and the computer's
				// busy flag are written together.
				environment.DalService.SystemDbExecutor.Execute(dbManager =>
				{
					dbManager.UpdateItem((HostJob hj) => hj.HostJobId == hostJob.HostJobId, hj => new HostJob { State = state, Result = result, Time = DateTime.Now });
					dbManager.UpdateItem((Computer c) => c.ComputerId == hostJob.ComputerId, c => new Computer { IsBusy = newHostBusiness });
				});
				// The cached computer info is dropped so later reads see the new busy flag.
				environment.ComputerInfoProvider.InvalidateCache(hostComputer);
			}
		}
		/// <summary>
		/// Logs against the given entity before returning, so callers can write `throw` on the
		/// result.
		/// </summary>
		public static FaultException<ServerError> BuildAndLogServerErrorException(this IServerEnvironment environment, Entity entity, LocalString messageExpression, params object[] args)
		{
			var exception = BuildServerErrorException(environment, messageExpression, args);
			environment.ApplicationTools.LogException(entity, exception);
			return exception;
		}

		public static FaultException<ServerError> BuildAndLogServerErrorException(this IServerEnvironment environment, LocalString messageExpression, params object[] args)
		{
			var exception = BuildServerErrorException(environment, messageExpression, args);
			environment.ApplicationTools.LogException(exception);
			return exception;
		}

		/// <summary>
		/// Lets a step report failure as an Error result carrying the formatted localized message,
		/// rather than throwing.
		/// </summary>
		public static OperationStepResult GetStepError(this HostJobExecutionContext context, LocalString messageFormat, params object[] args)
		{
			var message = context.Environment.ApplicationTools.GetString(messageFormat, args);
			return OperationStepResult.Error(message);
		}
	}
}
