/*
 * Maps a row of the JobSchedules table, giving a named schedule for a Task with a repeat period
 * and the next time it is due to start.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "JobSchedules" )]
	public sealed class JobSchedule : SystemEntity
	{
		public override long GetId()
		{
			return JobScheduleId;
		}

		[DataMember]
		[PrimaryKey]
		[NonUpdatable]
		[Identity]
		public long JobScheduleId { get; set; }

		[DataMember]
		[Reference( typeof( Task ) )]
		public long TaskId { get; set; }

		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// JobSchedulePeriod values go to the database through the mapper's enum handling.
		/// </summary>
		[DataMember]
		public JobSchedulePeriod Period { get; set; }
		
		[DataMember]
		public DateTime NextStartTime { get; set; }
	}
}
