/*
 * Maps a row of the Jobs table, one run of a Task with its activeness, state, result, time and
 * user. The per-computer progress of the run lives in HostJob rows that point back here by JobId.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "Jobs" )]
	public sealed class Job : SystemEntity
	{
		public override long GetId()
		{
			return JobId;
		}

		public override string ToString()
		{
			// Formats the key, e.g. JobId 42 gives "Job[42]".
			return string.Format( "Job[{0}]", GetId() );
		}

		[DataMember]
		[PrimaryKey]
		[NonUpdatable]
		[Identity]
		public long JobId { get; set; }

		[DataMember]
		[Reference( typeof( Task ) )]
		public long TaskId { get; set; }

		[DataMember]
		public JobActiveness IsActive { get; set; }

		[DataMember]
		public JobState State { get; set; }

		[DataMember]
		public JobResult Result { get; set; }

		[DataMember]
		public DateTime Time { get; set; }

		[DataMember]
		public long EnterpriseUserId { get; set; }
	}
}
