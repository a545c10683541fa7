/*
 * Forwards each task lifecycle callback to the application tools' log, pairing a localized message
 * from Tasks with the task itself; the severity follows the outcome.
 */
using System;
using BranoMex.Client.Localization;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;

namespace BranoMex.Client.Update {
	/// <summary>
	/// Logs each task lifecycle event.
	/// </summary>
	public sealed class ClientTaskObserver : TaskObserver {
		private readonly IApplicationTools _tools;

		public ClientTaskObserver(IApplicationTools tools) {
			_tools = tools;
		}

		public override void OnTaskAborted(Task task) {
			_tools.LogWarning(Tasks.TaskAborted, task);
		}

		public override void OnTaskCompleted(Task task) {
			_tools.LogInfo(Tasks.TaskCompleted, task);
		}

		public override void OnTaskFailed(Task task, Exception exception) {
			// Only failures pass the exception on, so its details reach the log.
			_tools.LogException(exception, Tasks.TaskFailed, task);
		}

		public override void OnTaskStartWrongCondition(Task task) {
			_tools.LogWarning(Tasks.TaskStartWrongCondition, task);
		}

		public override void OnTaskStartError(Task task) {
			_tools.LogWarning(Tasks.TaskStartError, task);
		}

		/// <summary>
		/// Starting is routine, so it logs at debug level, below the info used for completion.
		/// </summary>
		public override void OnTaskStarting(Task task) {
			_tools.LogDebug(Tasks.StartingTask, task);
		}
	}
}
