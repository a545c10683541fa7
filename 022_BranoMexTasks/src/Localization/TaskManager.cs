/*
 * Static localized message definitions for task handling. Each entry is a LocalString with a
 * lookup key, an English default and a section named after this class, so every key is grouped
 * under "TaskManager". Most defaults are composite format templates whose {0} placeholder is
 * filled by the caller when the message is formatted.
 */
using BranoMex.Localization;
using BranoMex.Log;
using BranoMex.Entities.Db.System;
using BranoMex.Contracts.Server;

namespace BranoMex.Tasks.Localization
{
	public static class TaskManager
	{
		public static readonly LocalString GetServiceStatusError = new LocalString {
			Key = "GetServiceStatusError", 
			DefaultValue = "Error retrieving service status.", 
			Section = typeof(TaskManager).Name
		};

		public static readonly LocalString GetServiceStatusError_Details = new LocalString {
			Key = "GetServiceStatusError_Details", 
			DefaultValue = "Please verify whether the computer is really online.", 
			Section = typeof(TaskManager).Name
		};

		/// <summary>
		/// CreatingTask and TaskCreated take the same {0} argument, so a caller can log them before
		/// and after creating a task with one value.
		/// </summary>
		public static readonly LocalString CreatingTask = new LocalString {
			Key = "CreatingTask",
			DefaultValue = "Creating task for operation [{0}]",
			Section = typeof(TaskManager).Name
		};

		public static readonly LocalString TaskCreated = new LocalString {
			Key = "TaskCreated",
			DefaultValue = "Task for operation [{0}] created",
			Section = typeof(TaskManager).Name
		};

		public static readonly LocalString CreatingJob = new LocalString {
			Key = "CreatingJob",
			DefaultValue = "Creating job for task [{0}]",
			Section = typeof(TaskManager).Name
		};

		public static readonly LocalString JobCreated = new LocalString {
			Key = "JobCreated", 
			DefaultValue = "Job for {0} created", 
			Section = typeof(TaskManager).Name
		};

		public static readonly LocalString TaskCreationFailed = new LocalString {
			Key = "TaskCreationFailed", 
			DefaultValue = "Unable to create a task due to error '{0}'", 
			Section = typeof(TaskManager).Name
		};

		public static readonly LocalString HostBusy = new LocalString {
			Key = "HostBusy", 
			DefaultValue = "Host {0} is busy with another task", 
			Section = typeof(TaskManager).Name
		};

		/// <summary>
		/// The default template "{0}" passes one argument through unchanged, so formatting it with
		/// "Disk full" yields "Disk full" but still goes through the localization lookup.
		/// </summary>
		public static readonly LocalString SimpleFormat = new LocalString {
			Key = "SimpleFormat",
			DefaultValue = "{0}",
			Section = typeof(TaskManager).Name
		};
	}
}
