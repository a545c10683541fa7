/*
 * Implements every TaskObserver callback by logging a localized message from
 * Contracts.Localization.ServerTaskObserver, with the task passed as the message argument.
 */
using System;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Server.Update
{
    /// <summary>
    /// Mirrors each task lifecycle event into the application log, with severity rising from debug
    /// for start events to exception for failures.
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
            _tools.LogWarning(Contracts.Localization.ServerTaskObserver.TaskAborted, task);
        }

        public override void OnTaskCompleted(Task task)
        {
            _tools.LogInfo(Contracts.Localization.ServerTaskObserver.TaskCompleted, task);
        }

        /// <summary>
        /// Only this callback receives the exception, and it hands it to LogException together with
        /// the message.
        /// </summary>
        public override void OnTaskFailed(Task task, Exception exception)
        {
            _tools.LogException(exception, Contracts.Localization.ServerTaskObserver.TaskFailed, task);
        }

        /// <summary>
        /// A start blocked by a condition is logged only at debug level. A start error, handled
        /// below, is logged as a warning.
        /// </summary>
        public override void OnTaskStartWrongCondition(Task task)
        {
            _tools.LogDebug(Contracts.Localization.ServerTaskObserver.TaskStartWrongCondition, task);
        }

        public override void OnTaskStartError(Task task)
        {
            _tools.LogWarning(Contracts.Localization.ServerTaskObserver.TaskStartError, task);
        }

        public override void OnTaskStarting(Task task)
        {
            _tools.LogDebug(Contracts.Localization.ServerTaskObserver.StartingTask, task);
        }
    }
}
