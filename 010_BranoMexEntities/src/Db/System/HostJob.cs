/*
 * Maps a row of the HostJobs table: the run of one Job on one Computer, with its own state,
 * result, time, current step and user. It mirrors the State, Result, Time and EnterpriseUserId
 * fields of Job, so every computer the job targets gets its own progress.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "HostJobs" )]
    public sealed class HostJob : SystemEntity
	{
        public HostJob()
		{
            // -1 marks a row the database has not yet keyed.
            HostJobId = -1;
		}

	    public override long GetId()
	    {
	        return HostJobId;
	    }

		[DataMember]
		[PrimaryKey]
		[Identity]
        public long HostJobId { get; set; }

        [DataMember]
        [Reference( typeof( Job ) )]
        public long JobId { get; set; }

		[DataMember]
		[Reference( typeof( Computer ) )]
		public long ComputerId { get; set; }

		[DataMember]
		public JobState State { get; set; }

		[DataMember]
		public JobResult Result { get; set; }

		[DataMember]
		public DateTime Time { get; set; }

		/// <summary>
		/// Plain long with no Reference attribute, so the mapper enforces no link for it.
		/// </summary>
		[DataMember]
		public long CurrentStepId { get; set; }

		[DataMember]
		public long EnterpriseUserId { get; set; }
	}
}
