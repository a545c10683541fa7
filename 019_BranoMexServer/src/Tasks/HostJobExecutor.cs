/*
 * Runs one host job's operation steps on a worker thread and records the outcome on the host job.
 * Start queues Run with a CountdownEvent. Run logs the start, impersonates the configured identity
 * and calls ExecuteOperationSteps, which runs the steps in order until they run out, one fails or
 * a stop is requested. Stop may be called from another thread: it sets _isStopping, which the step
 * loop checks before each step, aborts the step held in _currentStep and marks the host job
 * Aborted. Run signals the CountdownEvent once, whether the job succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Impersonation;
using BranoMex.Server.Tasks.Operations;
using static BranoMex.Server.Context;
using BranoMex.Server.Localization;
using BranoMex.Log;

namespace BranoMex.Server.Tasks
{
    internal sealed class HostJobExecutor
    {
        #region Fields
        private readonly object _stopSyncRoot = new object();
        /// <summary>
        /// Set only by Stop and read by the step loop before each step. It is never reset, so a
        /// stopped executor does not resume.
        /// </summary>
        private bool _isStopping;
        /// <summary>
        /// Holds the step in progress so Stop can hand it to Abort. It is null before the first
        /// step and after the loop ends.
        /// </summary>
        private OperationStep _currentStep;
        private readonly OperationDefinition _operationDefinition;
        private readonly HostJob _hostJob;
        private readonly IServerEnvironment _environment;
        #endregion

        #region Constructors

        /// <summary>
        /// Contract.NotNull throws when context is null. hostJob and environment are stored
        /// unchecked, and Run's error path logs against them.
        /// </summary>
        public HostJobExecutor(IServerEnvironment environment, HostJob hostJob, HostJobExecutionContext context)
        {
            Contract.NotNull(new { context });
            _hostJob = hostJob;
            _environment = environment;
            _isStopping = false;
            _currentStep = null;

            Context = context;
            _operationDefinition = OperationDefinition.GetOperationDefinition(Context.Operation);
            Steps = OperationStepContainer.GetOperationSteps(Context.Operation);
        }

        #endregion

        #region Properties

        public HostJobExecutionContext Context { get; }

        #endregion

        #region Methods

        private void ExecuteOperationSteps(List<OperationStep> steps)
        {
            var state = JobState.Running;
            var result = JobResult.Unknown;

            Extensions.SetState(Context.HostJob, state, result, Context.Environment, Context.HostChangeStateSyncRoot);

            OperationStepResult stepResult = null;
            var stepCount = steps.Count;
            var stepIndex = -1;

            try
            {
                // The loop first advances stepIndex, then checks for a stop, then checks whether
                // the previous step failed. With three steps where the second fails, steps 0 and 1
                // run, and the loop exits with stepIndex 2 and a Failed stepResult.
                while (++stepIndex < stepCount && CanExecuteOperationStep() && IsStepFailed(stepResult) == false)
                {
                    _currentStep = steps[stepIndex];
                    stepResult = _operationDefinition.ExecuteOperationStep(Context, _currentStep);
                }
            }
            finally
            {
                _currentStep = null;

                state = JobState.Finished;

                // The outcome comes from the last step that returned. With no steps, stepIndex
                // ends at 0, which equals a count of 0, so the job counts as Completed. If a stop
                // came before any step of a non-empty list, the result stays Unknown until the
                // stop check below. If a step throws, this block still marks the job Finished,
                // using the previous step's result.
                if (stepResult != null)
                {
                    result = stepResult.Result;
                }
                else if (stepIndex == stepCount)
                {
                    result = JobResult.Completed;
                }

                // A stop overrides any step result. A job stopped mid-run is recorded as Aborted
                // even if its last step succeeded, which matches what Stop already wrote.
                if (IsRequestingForStop())
                {
                    result = JobResult.Aborted;
                }

                Extensions.SetState(Context.HostJob, state, result, Context.Environment, Context.HostChangeStateSyncRoot);
            }

            // The error is thrown only after the final state is saved, so the host job is already
            // Finished with result Failed when the step's message is raised.
            if (stepResult != null && stepResult.Result == JobResult.Failed)
            {
                throw Extensions.BuildAndLogServerErrorException(Context.Environment, Context.HostJob,
                    JobManager.HostJobFailed, Context.HostJob, stepResult.Message);
            }
        }

        private bool CanExecuteOperationStep()
        {
            return !IsRequestingForStop();
        }

        private static bool IsStepFailed(OperationStepResult result)
        {
            return result != null && result.Result == JobResult.Failed;
        }

        /// <summary>
        /// A stop is also seen when the parent Job in the context is Finished. Finishing the parent
        /// job therefore halts the remaining steps without Stop being called on this executor.
        /// </summary>
        private bool IsRequestingForStop()
        {
            return _isStopping || Context.Job.State == JobState.Finished;
        }

        /// <summary>
        /// Callback queued by Start; state must be the CountdownEvent passed to Start.
        /// </summary>
        private void Run(object state)
        {
            var countdownEvent = (CountdownEvent)state;

            try
            {
                var environment = Context.Environment;
                var hostJob = Context.HostJob;


                environment.Tools.Log(hostJob, LogEntryType.Info, JobManager.JobStarted, hostJob, Context.Computer);

                var steps = OperationStepContainer.GetOperationSteps(Context.Operation);

                var impersonator = new Impersonator(Context.Environment.Tools);

                var identification = Context.NetworkIdentification;

                // For host-type identification, the host name is overwritten with the target
                // computer's host name before impersonation starts.
                if (identification != null && identification.IdentificationType == ComputerType.Host)
                {
                    identification.HostName = Context.Computer.HostName;
                }

                impersonator.Execute(() => ExecuteOperationSteps(steps), hostJob, c => new ServerError(c), Context.ServerIdentification, Context.NetworkIdentification);

                environment.Tools.Log(hostJob, LogEntryType.Info, JobManager.JobCompleted, hostJob, Context.Computer);

                // Reached only when the run threw no exception; it drops the cached computer
                // information for this computer.
                ComputerInfoProviderService.InvalidateCache(Context.Computer);
            }
            catch (Exception ex)
            {

                // The catch logs against the host job and environment given to the constructor.
                // Each message check below adds one log entry for a known failure text, and more
                // than one check may match.
                _environment.Tools.LogException(_hostJob, ex, JobManager.JobFailed, _hostJob, Context.Computer, ex.Message);

                if (ex.Message.Contains("Failed to log on as"))
                {
                    _environment.Tools.LogException(_hostJob, ex, JobManager.JobFailedDetails);
                }

                if (ex.Message.Contains("failed with the following message: Connection failed. Access is denied."))
                {
                    _environment.Tools.LogException(_hostJob, ex, JobManager.UnableToConnect);
                }

                if (ex.Message.Contains("failed with the following message: Connection failed. Remote computer doesn't respond."))
                {
                    _environment.Tools.LogException(_hostJob, ex, JobManager.UnableToConnectComputerDoesntRespond);                    
                }


                // Any failure marks the host job Finished with result Failed, so it does not stay
                // Running.
                Extensions.SetState(_hostJob, JobState.Finished, JobResult.Failed, _environment, Context.HostChangeStateSyncRoot);
            }
            finally
            {
                // Signalled on every path, so a caller waiting on the event is released even when
                // the job fails.
                countdownEvent.Signal();
            }
        }

        /// <summary>
        /// Returns null for a null host job or a CurrentStepId of -1. Otherwise it looks the step
        /// up by id, and it also returns null when no row matches.
        /// </summary>
        public OperationStep GetCurrentOperationStep(HostJob hostJob)
        {
            if (hostJob == null || hostJob.CurrentStepId == -1)
            {
                return null;
            }

            return Context.Environment.DalService.SystemDbExecutor.Execute(c => c.FirstOrDefault<OperationStep>(os => os.OperationStepId == hostJob.CurrentStepId));
        }

        public List<OperationStep> Steps { get; }

        /// <summary>
        /// Run executes asynchronously, and the caller learns it has finished only through the
        /// CountdownEvent. Each Run signals once, so the event's count must include one for this
        /// executor.
        /// </summary>
        public void Start(CountdownEvent countdownEvent)
        {
            Context.Environment.Tools.QueueThread(Run, countdownEvent);
        }

        /// <summary>
        /// The lock only keeps Stop calls from overlapping; the step loop does not take it and sees
        /// the change through _isStopping at its next check. _currentStep may be null here when no
        /// step is running.
        /// </summary>
        public void Stop()
        {
            lock (_stopSyncRoot)
            {
                _isStopping = true;

                _operationDefinition.Abort(_currentStep, Context);

                Extensions.SetState(Context.HostJob, JobState.Finished, JobResult.Aborted, Context.Environment,
                    Context.HostChangeStateSyncRoot);
            }
        }
        #endregion
    }
}
