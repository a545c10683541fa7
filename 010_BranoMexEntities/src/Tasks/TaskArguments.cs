/*
 * Argument contracts passed with task operations. RunTaskArguments keeps the Task in a readonly
 * field that is also a data member, set once by the constructor and read through a property;
 * RunScanTaskArguments adds a NetworkIdentification. ScanTaskArguments hands an operation and its
 * argument values to RemoteTaskArguments. The scheduling classes are marked Obsolete with error
 * set to true, so code outside them that uses them fails to compile.
 */
using BranoMex.Entities.Db.System;
using System;
using System.Runtime.Serialization;
using BranoMex.Interop;

namespace BranoMex.Entities.Tasks
{
	#region RunTaskArguments

	[DataContract]
	public abstract class RunTaskArguments
	{
		#region Private members

		/// <summary>
		/// DataContractSerializer writes and reads this private field directly; on deserialization
		/// it is filled without running the constructor, even though it is readonly.
		/// </summary>
		[DataMember]
		private readonly BranoMex.Entities.Db.System.Task _task;

		#endregion Private members

		#region Properties

		public BranoMex.Entities.Db.System.Task Task
		{
			get
			{
				return _task;
			}
		}

		#endregion Properties

		#region Constructor

		protected RunTaskArguments(BranoMex.Entities.Db.System.Task task)
		{
			_task = task;
		}

		#endregion Constructor
	}

	[DataContract]
	public sealed class RunScanTaskArguments : RunTaskArguments
	{
		#region Properties

		/// <summary>
		/// The constructor does not set this, so it is null until assigned.
		/// </summary>
		[DataMember]
		public Identification NetworkIdentification { get; set; }

		#endregion Properties

		#region Constructor

		public RunScanTaskArguments(BranoMex.Entities.Db.System.Task task)
			: base(task)
		{
		}

		#endregion Constructor
	}

	#endregion RunTaskArguments

	#region ScanTaskArguments

	[DataContract]
	public sealed class ScanTaskArguments : RemoteTaskArguments
	{
		#region Constructor

		public ScanTaskArguments(Operation operation, System.Collections.Generic.List<OperationArgumentValue> arguments)
			: base(operation, arguments)
		{
		}

		#endregion Constructor
	}

	#endregion ScanTaskArguments

	#region ScheduleTask

	[Obsolete("Scheduling is delayed", true)]
	[DataContract]
	public sealed class TaskScheduleArgument
	{
		#region Private members
		/// <summary>
		/// Both fields are data members, so they travel in serialized form even though they are
		/// private and readonly.
		/// </summary>
		[DataMember]
		private readonly Db.System.Task _task;
		[DataMember]
		private readonly ScheduleOptions _scheduleOptions;

		#endregion Private members

		#region Properties
		public Db.System.Task Task
		{
			get
			{
				return _task;
			}
		}

		public ScheduleOptions Options
		{
			get
			{
				return _scheduleOptions;
			}
		}

		#endregion Properties

		#region Constructor
		public TaskScheduleArgument(BranoMex.Entities.Db.System.Task task, ScheduleOptions scheduleOptions)
		{
			_task = task;
			_scheduleOptions = scheduleOptions;
		}

		#endregion Constructor
	}

	[Obsolete("Scheduling is delayed", true)]
	[DataContract]
	public sealed class ScheduleOptions
	{
		[DataMember]
		public Db.System.JobSchedulePeriod Period { get; set; }
		[DataMember]
		public DayOfWeek DayOfWeek { get; set; }
		[DataMember]
		public DateTime Time { get; set; }
		[DataMember]
		public TimeZoneInfo TimeZone { get; set; }
		[DataMember]
		public DateTime Date { get; set; }

		/// <summary>
		/// Defaults are fixed when the object is created: a one-off run on Monday, the current
		/// local time, the local time zone, and today's date at midnight.
		/// </summary>
		public ScheduleOptions()
		{
			Period = JobSchedulePeriod.Once;
			DayOfWeek = DayOfWeek.Monday;
			Time = DateTime.Now;
			TimeZone = TimeZoneInfo.Local;
			Date = DateTime.Today;
		}
	}

	#endregion
}
