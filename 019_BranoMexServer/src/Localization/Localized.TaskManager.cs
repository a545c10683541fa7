/*
 * Holds the message texts for creating tasks and jobs: service status errors, creation progress
 * and failure, and a busy host. None opens with the HostJob[{0}] prefix. Each entry's Section is
 * tied by nameof to this class name.
 */
using BranoMex.Common;
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class TaskManager
	{
		/// <summary>
		/// GetServiceStatusError and GetServiceStatusErrorDetails have no placeholders and form a
		/// short-then-details pair.
		/// </summary>
		public static readonly LocalString GetServiceStatusError = new LocalString
		{
			Key = "GetServiceStatusError",
			DefaultValue = "Error retrieving service status.",
			Section = nameof(TaskManager)
		};

		public static readonly LocalString GetServiceStatusErrorDetails = new LocalString
		{
			Key = "GetServiceStatusErrorDetails",
			DefaultValue = "Please verify whether the computer is really online.",
			Section = nameof(TaskManager)
		};

		/// <summary>
		/// CreatingTask and TaskCreated show the same operation in square brackets as {0}.
		/// CreatingJob and JobCreated follow the same pattern, though only CreatingJob uses
		/// brackets.
		/// </summary>
		public static readonly LocalString CreatingTask = new LocalString
		{
			Key = "CreatingTask",
			DefaultValue = "Creating task for operation [{0}]",
			Section = nameof(TaskManager)
		};

		public static readonly LocalString TaskCreated = new LocalString
		{
			Key = "TaskCreated",
			DefaultValue = "Task for operation [{0}] created",
			Section = nameof(TaskManager)
		};

		public static readonly LocalString CreatingJob = new LocalString
		{
			Key = "CreatingJob",
			DefaultValue = "Creating job for task [{0}]",
			Section = nameof(TaskManager)
		};

		public static readonly LocalString JobCreated = new LocalString
		{
			Key = "JobCreated",
			DefaultValue = "Job for {0} created",
			Section = nameof(TaskManager)
		};

		public static readonly LocalString TaskCreationFailed = new LocalString
		{
			Key = "TaskCreationFailed",
			DefaultValue = "Unable to create a task due to error '{0}'",
			Section = nameof(TaskManager)
		};

		public static readonly LocalString HostBusy = new LocalString
		{
			Key = "HostBusy",
			DefaultValue = "Host {0} is busy with another task",
			Section = nameof(TaskManager)
		};
	}
}
