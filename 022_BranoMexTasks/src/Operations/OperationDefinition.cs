/*
 * Base for the job operations. Each operation holds a table from OperationStep to a step
 * definition, and a step is executed or aborted one at a time through it. A static table maps each
 * Operation value to one shared instance, built by the static initializer. Running a step first
 * records it in the database as the host job's current step, then logs, then calls the step's
 * delegates, which may skip or refuse the step before its action runs.
 */
namespace BranoMex.Tasks.Operations
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using BranoMex.Common;
    using BranoMex.Common.Extensions;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.System;
    using BranoMex.Log;
    using BranoMex.Tasks.Localization;

    [ImmutableObject(true)]
    internal abstract class OperationDefinition
    {
        private readonly Dictionary<OperationStep, OperationStepDefinition> definitions;

        public const string StepProgress = "StepProgress";

        /// <summary>
        /// Uninstall maps to null, so GetOperationDefinition returns null for it. An Operation
        /// value with no entry makes the indexer throw KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Entities.Db.System.Operation, OperationDefinition> OperationDefinitions =
            new Dictionary<Entities.Db.System.Operation, OperationDefinition> {
                {Entities.Db.System.Operation.Deploy, new Deploy()},
                {Entities.Db.System.Operation.Scan, new Scan()},
                {Entities.Db.System.Operation.Update, new Update()},
                {Entities.Db.System.Operation.ChangeLicense, new ChangeLicense()},
                {Entities.Db.System.Operation.Uninstall, null},
            };

        protected OperationDefinition(IDictionary<OperationStep, OperationStepDefinition> steps)
        {
            // Copies the caller's table so later changes to it do not reach this definition.
            this.definitions = new Dictionary<OperationStep, OperationStepDefinition>(steps);
        }

        public static OperationDefinition GetOperationDefinition(Entities.Db.System.Operation operation)
        {
            return OperationDefinitions[operation];
        }

        /// <summary>
        /// The database update runs before the step, so CurrentStepId already names the step while
        /// it runs. A step missing from this operation's table throws only after that update. If
        /// the step throws, the finished entry is not logged.
        /// </summary>
        public OperationStepResult ExecuteOperationStep(HostJobExecutionContext context, OperationStep step)
        {
            var environment = context.Environment;

            var stepName = ReflectionExtension.GetName<OperationStep>(OperationStepContainer.GetOperationStepNameExpression(step));
            environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.UpdateItem<HostJob>(item => item.HostJobId == context.HostJob.HostJobId, item => new HostJob
                {
                    CurrentStepId = step.OperationStepId
                }));
           environment.Log(context.HostJob, LogEntryType.Debug, JobManager.OperationStepStarted, context.HostJob, stepName);
           var result = this.definitions[step].Execute(context, stepName);
           environment.Log(context.HostJob, LogEntryType.Debug, JobManager.OperationStepFinished, context.HostJob, stepName);

           return result;
        }

        /// <summary>
        /// A null step returns at once, and a step without an abort delegate is ignored; only steps
        /// whose CanAbort is true reach their abort delegate.
        /// </summary>
        public void Abort(OperationStep step, HostJobExecutionContext context)
        {
            if (step == null)
            {
                return;
            }

            var stepDefinition = this.definitions[step];
            if (stepDefinition.CanAbort)
            {
                stepDefinition.Abort(context);
            }
        }

        protected delegate OperationStepResult OperationStepAction(HostJobExecutionContext context);

        protected delegate bool Validator(HostJobExecutionContext context);

        /// <summary>
        /// Wraps one step's delegates: the required action, an optional abort and two optional
        /// validators.
        /// </summary>
        [ImmutableObject(true)]
        protected sealed class OperationStepDefinition
        {
            private readonly OperationStepAction _action;
            private readonly OperationStepAction _abort;
            private readonly Validator _skip;
            private readonly Validator _executep;

            public OperationStepDefinition(
                OperationStepAction action,
                OperationStepAction abort = null,
                Validator skip = null,
                Validator execute = null)
            {
                Contract.NotNull(() => action);

                this._action = action;
                this._abort = abort;
                this._skip = skip;
                this._executep = execute;
            }

            /// <summary>
            /// The skip validator is checked first and wins, so a step that is skipped is never
            /// pre-validated. Skipping returns Completed("Skipped"); a false execute validator
            /// returns Error without running the action.
            /// </summary>
            public OperationStepResult Execute(HostJobExecutionContext context, string stepName)
            {
                if (this._skip != null && this._skip(context))
                {
                    context.Environment.Log(context.HostJob, LogEntryType.Information, JobManager.OperationStepSkipped, context.HostJob, stepName);
                    return OperationStepResult.Completed("Skipped");
                }
                if (this._executep != null && !this._executep(context))
                {
                    context.Environment.Log(context.HostJob, LogEntryType.Warning, JobManager.OperationPreValidationFailed, context.HostJob, stepName);
                    return OperationStepResult.Error("Execute validation failed");
                }
                return _action(context);
            }

            /// <summary>
            /// Calls the abort delegate without a null check, so it should be called only when
            /// CanAbort is true, as OperationDefinition.Abort does.
            /// </summary>
            public OperationStepResult Abort(HostJobExecutionContext context)
            {
                return _abort(context);
            }

            public Boolean CanAbort
            {
                get { return _abort != null; }
            }
        }
    }
}
