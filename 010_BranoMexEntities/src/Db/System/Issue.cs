/*
 * Maps a row of the Issues table, which inherits the host job, report computer and action time of
 * ReportEntity and adds an IssueCodes value of type IssueType. ToString pairs the key and the
 * codes, and GetId returns the key.
 */
using System;
using System.Runtime.Serialization;
using BranoMex.Entities.FriendlyProperties;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "Issues" )]
	public class Issue : ReportEntity
	{
		public Issue()
		{
			// Both ids start at -1 to mark them unset, while HostJobId is set to -1 further down
			// for the same reason.
			ComputerId  = -1;
			IssueId     = -1;
			// The action time is stamped in UTC when the object is built, not when it is saved.
			ActionTime  = DateTime.UtcNow;
			HostJobId   = -1;
		}

		public override string ToString()
		{
			// E.g. IssueId 15 gives "15:" followed by the IssueCodes value's ToString.
			return string.Format( "{0}:{1}", IssueId, IssueCodes );
		}

		public override long GetId()
		{
			return IssueId;
		}

		[DataMember]
		[PrimaryKey]
		[Identity]
		public long       IssueId   { get; set; }

        [DataMember]
		public IssueType IssueCodes { get; set; }
	}
}
