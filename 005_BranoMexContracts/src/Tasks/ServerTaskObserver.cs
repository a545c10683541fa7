using System;
using BranoMex.Contracts.Localization;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Task observer with basic logging itegration.
    /// </summary>
    public sealed class ServerTaskObserver : TaskObserver
    {
        /// <summary>
        /// Maps each task lifecycle event to a log entry. Aborts and start errors are warnings,
        /// completion is info, starting and wrong-condition skips are debug, and failures are
        /// logged with their exception.
        /// </summary>
        private readonly IApplicationTools _tools;

        /// <summary>
        /// Constrictor
        /// </summary>
        /// <param name="tools">Application tools, sush as logger etc.</param>
        public ServerTaskObserver(IApplicationTools tools)
        {
            _tools = tools;
        }

        /// <summary>
        /// Called when task is aborted.
        /// </summary>
        /// <param name="task">Aborted task.</param>
        public override void OnTaskAborted(Task task)
        {
            // Every message takes the task as its format argument, so the task's string form
            // appears in the log.
            _tools.LogWarning(Localization.ServerTaskObserver.TaskAborted, task);
        }

        /// <summary>
        /// Called when task succesfully finished.
        /// </summary>
        /// <param name="task">Succesfully completed task.</param>
        public override void OnTaskCompleted(Task task)
        {
            _tools.LogInfo(Localization.ServerTaskObserver.TaskCompleted, task);
        }

        /// <summary>
        /// Called when task failed.
        /// </summary>
        /// <param name="task">Failed task.</param>
        /// <param name="exception">Exception describes fail reason.</param>
        public override void OnTaskFailed(Task task, Exception exception)
        {
            // Only logs the failure; TaskController rethrows it afterwards.
            _tools.LogException(exception, Localization.ServerTaskObserver.TaskFailed, task);
        }

        /// <summary>
        /// Called when was attempt to start task with failed condition (task was skipped).
        /// </summary>
        /// <param name="task">Task with failed condition to be started.</param>
        public override void OnTaskStartWrongCondition(Task task)
        {
            // A false condition is routine on every timer tick, so it is logged at debug level
            // only.
            _tools.LogDebug(Localization.ServerTaskObserver.TaskStartWrongCondition, task);
        }

        /// <summary>
        /// Called when was attempt to start task that alrady being executed (task was skipped).
        /// </summary>
        /// <param name="task">Task that alrady being executed.</param>
        public override void OnTaskStartError(Task task)
        {
            _tools.LogWarning(Localization.ServerTaskObserver.TaskStartError, task);
        }

        /// <summary>
        /// Called when task is starting.
        /// </summary>
        /// <param name="task"></param>
        public override void OnTaskStarting(Task task)
        {
            _tools.LogDebug(Localization.ServerTaskObserver.StartingTask, task);
        }

    }
}
