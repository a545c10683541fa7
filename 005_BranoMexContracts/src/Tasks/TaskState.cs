using System;
using System.Runtime.Serialization;

namespace BranoMex.Common.Tasks
{
	/// <summary>
	/// State of the installer synchronization: Processing while a download runs, Idle otherwise.
	/// </summary>
	[DataContract]
	public enum SyncJobState
	{
		[EnumMember]
		Idle,
		[EnumMember]
		Processing
	}

	/// <summary>
	/// A snapshot of the synchronization job that the server hands to the GUI.
	/// </summary>
	[DataContract]
	public sealed class TaskState
	{
		[DataMember]
		public SyncJobState JobState { get; set; }

		/// <summary>
		/// Download progress in percent.
		/// </summary>
		[DataMember]
		public int Progress { get; set; }

		[DataMember]
		public DateTime? LastCheckTime { get; set; }

		public TaskState(SyncJobState jobState)
		{
			JobState = jobState;
		}

		public TaskState(SyncJobState jobState, int progress, DateTime lastCheckTime)
			: this(jobState)
		{
			Progress = progress;
			LastCheckTime = lastCheckTime;
		}

		public TaskState GetCopy() => new TaskState(JobState) { Progress = Progress, LastCheckTime = LastCheckTime };
	}
}
