/*
 * Runs one host job's operation steps on a queued worker thread, under impersonation, and records
 * its state. Start queues Run. Run logs, prepares the identifications and executes the steps, then
 * signals the countdown event whatever the outcome. The steps run in order until all finish, a
 * stop is requested or one returns Error. Stop may be called from another thread: it sets a flag
 * checked before each step and aborts the step in progress.
 */
using System.Collections.Generic;
using System.Threading;
using BranoMex.Common;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Impersonation;
using BranoMex.Log;
using BranoMex.Tasks.Operations;
using Localization = BranoMex.Tasks.Localization;

namespace BranoMex.Tasks
{
	internal sealed class HostJobExecutor
	{
		private bool _isStopping;
		/// <summary>
		/// Set while a step runs and cleared in the finally block, so Stop knows which step to
		/// abort.
		/// </summary>
		private OperationStep _currentStep;
		private readonly object _stopSyncRoot = new object();
		private readonly OperationDefinition _operationDefinition;
		private readonly HostJob _hostJob;
		private readonly IServerEnvironment _environment;

		public HostJobExecutionContext Context { get; }
		public List<OperationStep> Steps { get; }

		public HostJobExecutor(IServerEnvironment environment, HostJob hostJob, HostJobExecutionContext context)
		{
			// The anonymous object lets the contract check report the argument by name.
			Contract.NotNull(new { context });

			_hostJob = hostJob;
			_environment = environment;
			_isStopping = false;
			_currentStep = null;
			Context = context;
			_operationDefinition = OperationDefinition.GetOperationDefinition(Context.Operation);
			Steps = OperationStepContainer.GetOperationSteps(Context.Operation);

		}

		private void ExecuteOperationSteps(List<OperationStep> steps)
		{
			var jobState = JobState.Executing;
			var result = JobResult.Undefined;
			// Marks the host job Executing first; this throws if the host computer is already
			// busy, and then no step runs.
			Context.HostJob.SetState(jobState, result, Context.Environment, Context.HostChangeStateSyncRoot);
			OperationStepResult stepResult = null;
			var numberOfSteps = steps.Count;
			var i = -1;
			try
			{
				// The index is bumped before the checks, so it ends at the count only if the steps
				// ran out. The failure check uses the previous step's result, so a failed step
				// stops the loop before the next one.
				while (++i < numberOfSteps && CanExecuteOperationStep() && !IsStepFailed(stepResult))
				{
					_currentStep = steps[i];
					stepResult = _operationDefinition.ExecuteOperationStep(Context, _currentStep);
				}
			}
			finally
			{
				_currentStep = null;
				jobState = JobState.Finished;
				// The last step's result becomes the job result. With no result at all, Success
				// applies only when the list was empty: with 0 steps, i becomes 0, which equals
				// the count.
				if (stepResult != null)
				{
					result = stepResult.Result;
				}
				else
				{
					// Example: a stop before the first of 3 steps leaves i at 0 and no step
					// result, so the result stays Undefined here and becomes Stopped just below.
					if (i == numberOfSteps)
					{
						result = JobResult.Success;
					}
				}
				// A stop request overrides whatever result the steps produced.
				if (IsRequestingForStop())
				{
					result = JobResult.Stopped;
				}
				Context.HostJob.SetState(jobState, result, Context.Environment, Context.HostChangeStateSyncRoot);
			}
			// Thrown after the Finished state is saved, so the database already shows the error
			// when Run catches this.
			if (stepResult != null && stepResult.Result == JobResult.Error)
			{
				throw Context.Environment.BuildAndLogServerErrorException(Context.HostJob, Localization.JobManager.HostJobFailed, Context.HostJob, stepResult.Message);
			}
		}

		private bool CanExecuteOperationStep()
		{
			return !IsRequestingForStop();
		}

		private static bool IsStepFailed(OperationStepResult result)
		{
			return result != null && result.Result == JobResult.Error;
		}

		private bool IsRequestingForStop()
		{
			// A finished parent job counts as a stop request for each of its host jobs.
			return _isStopping || Context.Job.State == JobState.Finished;
		}

		private void Run(object state)
		{
			var countdownEvent = (CountdownEvent)state;
			try
			{
				var environment = Context.Environment;
				var hostJob = Context.HostJob;
				environment.Log(hostJob, LogEntryType.Information, Localization.JobManager.JobStarted, hostJob, Context.Computer);
				var operationSteps = OperationStepContainer.GetOperationSteps(Context.Operation);

				var impersonator = new Impersonator(Context.Environment.ApplicationTools);
				var identification = Context.NetworkIdentification; 
				// For hostname-based identification, the target computer's host name is filled in
				// before impersonating.
				if (identification != null && identification.IdentificationType == Identification.Type.Hostname)
				{
					identification.HostName = Context.Computer.HostName;
				}

				// All steps, including both SetState calls, run inside the impersonated context,
				// and impersonation failures are reported as ServerError.
				impersonator.Execute(() => ExecuteOperationSteps(operationSteps), hostJob, message => new ServerError(message), Context.ServerIdentification, Context.NetworkIdentification);

				environment.Log(hostJob, LogEntryType.Information, Localization.JobManager.JobCompleted, hostJob, Context.Computer);
				Context.Environment.ComputerInfoProvider.InvalidateCache(Context.Computer);
			}
			catch (System.Exception e)
			{
				_environment.LogException(_hostJob, e, Localization.JobManager.JobFailed, _hostJob, Context.Computer, e.Message);

				// Some known connection and log-on failures are recognised from the message text,
				// and a more specific entry is logged for each.
				if (e.Message.Contains("Failed to log on as"))
				{
					_environment.LogException(_hostJob, e, Localization.JobManager.JobFailed_Details);
				}

				if (e.Message.Contains("failed with the following message: Connection failed. Access is denied."))
				{
					_environment.LogException(_hostJob, e, Localization.JobManager.UnableToConnect);
				}
				if (e.Message.Contains("failed with the following message: Connection failed. Remote computer doesn't respond."))
				{
					_environment.LogException(_hostJob, e, Localization.JobManager.UnableToConnectComputerDoesntRespond);
				}
				// Any failure, including the step error rethrown by ExecuteOperationSteps, ends
				// with the host job marked Finished with Error.
				_hostJob.SetState(JobState.Finished, JobResult.Error, _environment, Context.HostChangeStateSyncRoot);
			}
			finally
			{
				// Signalled in finally so a caller waiting on the countdown is released even when
				// the run throws.
				countdownEvent.Signal();
			}
		}

		public OperationStep GetCurrentOperationStep(HostJob hostJob)
		{
			// A null host job, or CurrentStepId -1, means there is no current step.
			if (hostJob == null || hostJob.CurrentStepId == -1)
			{
				return null;
			}

			long id = hostJob.CurrentStepId;
			return Context.Environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.GetItem((OperationStep os) => os.OperationStepId == id));
		}

		public void Start(CountdownEvent countdownEvent)
		{
			Context.Environment.ApplicationTools.QueueThread(Run, countdownEvent);
		}

		public void Stop()
		{
			// Setting the flag before aborting means the step loop will not start another step
			// after the abort.
			lock (_stopSyncRoot)
			{
				_isStopping = true;
				_operationDefinition.Abort(_currentStep, Context);
				Context.HostJob.SetState(JobState.Finished, JobResult.Stopped, Context.Environment, Context.HostChangeStateSyncRoot);
			}

		}
	}
}
