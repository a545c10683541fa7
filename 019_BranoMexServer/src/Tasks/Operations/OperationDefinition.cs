/*
 * Maps each Operation to one shared definition object holding its step table, and runs or aborts
 * single steps. ExecuteOperationStep records the step as the host job's current step in the system
 * database, logs the start, hands off to the step's definition, and logs the finish.
 * OperationStepDefinition wraps a required action plus optional abort, skip and pre-execution
 * validators. It checks skip first, then the validator, and only then runs the action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BranoMex.Common.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.Server.Localization;
using HostJob = BranoMex.Entities.Db.System.HostJob;
using BranoMex.Common;

namespace BranoMex.Server.Tasks.Operations
{
    [ImmutableObject(true)]
    internal abstract class OperationDefinition
    {
        public const string STEP_PROGRESS = "StepProgress";

        /// <summary>
        /// Built once in the static initializer and shared by all jobs, so definitions hold no
        /// per-job state; per-job values travel in the HostJobExecutionContext argument.
        /// </summary>
        private static readonly Dictionary<Operation, OperationDefinition> operationDefinitions =
                new Dictionary<Operation, OperationDefinition>()
                {
                    { Operation.Deploy, new Deploy() },
                    { Operation.Scan, new Scan() },
                    { Operation.Update, new Update() },
                    { Operation.ChangeLicense, new ChangeLicense() },
                    { Operation.Uninstall, new Uninstall() }
                };

        private readonly Dictionary<OperationStep, OperationStepDefinition> _definitions;

        protected OperationDefinition(IDictionary<OperationStep, OperationStepDefinition> steps)
        {
            // Copies the caller's table so later changes to that dictionary do not alter this
            // definition.
            _definitions = new Dictionary<OperationStep, OperationStepDefinition>(steps);
        }

        public static OperationDefinition GetOperationDefinition(Operation operation)
        {
            // An Operation without an entry here throws KeyNotFoundException.
            return operationDefinitions[operation];
        }

        public OperationStepResult ExecuteOperationStep(HostJobExecutionContext context, OperationStep step)
        {
            HostJob hostJob = context.HostJob;
            var environment = context.Environment;

            // Prepare step
            string stepName = OperationStepContainer.GetOperationStepNameExpression(step).GetName();
            // The step id is stored as the job's current step before the action runs, so it is
            // recorded even if the action throws.
            environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.UpdateItem((HostJob item) => item.HostJobId == hostJob.HostJobId, item => new HostJob() { CurrentStepId = step.OperationStepId }));
            environment.Tools.Log(hostJob, LogEntryType.Debug, JobManager.OperationStepStarted, hostJob, stepName);

            // Process step       
            OperationStepResult result = _definitions[step].Execute(context, stepName);

            // Complete step
            environment.Tools.Log(hostJob, LogEntryType.Debug, JobManager.OperationStepFinished, hostJob, stepName);
            return result;
        }

        public void Abort(OperationStep step, HostJobExecutionContext context)
        {
            // A null step means there is no step to abort, so the call does nothing.
            if (step == null)
            {
                return;
            }

            OperationStepDefinition currentStep = _definitions[step];
            // Steps defined without an abort delegate are left running; no error is reported.
            if (currentStep.CanAbort)
            {
                currentStep.Abort(context);
            }
        }

        protected delegate OperationStepResult OperationStepAction(HostJobExecutionContext context);

        protected delegate bool Validator(HostJobExecutionContext context);

        [ImmutableObject(true)]
        protected sealed class OperationStepDefinition
        {
            private readonly OperationStepAction _action;
            private readonly OperationStepAction _abort;
            private readonly Validator _skip;
            private readonly Validator _executep;

            /// <summary>
            /// Only action is required; a null abort makes CanAbort false, and null validators are
            /// not consulted.
            /// </summary>
            public OperationStepDefinition(OperationStepAction action, OperationStepAction abort = null, Validator skip = null, Validator execute = null)
            {
                Contract.NotNull(new { action });

                _action = action;
                _abort = abort;
                _skip = skip;
                _executep = execute;
            }

            public OperationStepResult Execute(HostJobExecutionContext context, string stepName)
            {
                // Skip takes priority: a skipped step returns Completed("Skipped") without running
                // the execute validator or the action.
                if (_skip != null)
                {
                    if (_skip(context))
                    {
                        context.Environment.Tools.Log(context.HostJob, LogEntryType.Info, JobManager.OperationStepSkipped, context.HostJob, stepName);
                        return OperationStepResult.Completed("Skipped");
                    }
                }
                if (_executep != null)
                {
                    if (!_executep(context))
                    {
                        context.Environment.Tools.Log(context.HostJob, LogEntryType.Error, JobManager.OperationPreValidationFailed, context.HostJob, stepName);
                        return OperationStepResult.Error("Execute validation failed");
                    }
                }
                return _action(context);
            }

            /// <summary>
            /// Invokes _abort directly, so call it only when CanAbort is true, as
            /// OperationDefinition.Abort does.
            /// </summary>
            public OperationStepResult Abort(HostJobExecutionContext context)
            {
                return _abort(context);
            }

            public bool CanAbort { get { return _abort != null; } }
        }
    }
}
