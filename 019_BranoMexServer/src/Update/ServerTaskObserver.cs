using System;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Server.Update
{
    /// <summary>
    /// Mirrors each task lifecycle event into the application log after the base handler runs, with
    /// severity rising from debug for start events to exception for failures.
    /// </summary>
    public sealed class ServerTaskObserver : TaskObserver
    {
        private readonly IApplicationTools _tools;

        public ServerTaskObserver(IApplicationTools tools)
        {
            _tools = tools;
        }

        public override void OnTaskAborted(Task task)
        {
            base.OnTaskAborted(task);
            // The task object itself is the format argument, so its string form appears in the
            // message.
            _tools.LogWarning(Localization.Server.TaskAborted, task);
        }

        public override void OnTaskCompleted(Task task)
        {
            base.OnTaskCompleted(task);
            _tools.LogInfo(Localization.Server.TaskCompleted, task);
        }

        public override void OnTaskFailed(Task task, Exception exception)
        {
            base.OnTaskFailed(task, exception);
            // The exception is logged with its message so the cause is kept alongside the task.
            _tools.LogException(exception, Localization.Server.TaskFailed, task);
        }

        public override void OnTaskStartWrongCondition(Task task)
        {
            base.OnTaskStartWrongCondition(task);
            // Wrong start conditions are expected often, so they stay at debug level.
            _tools.LogDebug(Localization.Server.TaskStartWrongCondition, task);
        }

        public override void OnTaskStartError(Task task)
        {
            base.OnTaskStartError(task);
            _tools.LogWarning(Localization.Server.TaskStartError, task);
        }

        public override void OnTaskStarting(Task task)
        {
            base.OnTaskStarting(task);
            _tools.LogDebug(Localization.Server.StartingTask, task);
        }
    }
}
