/*
 * Maps a row of the ReportComputer table, a stored copy of a computer's host name, domain, IP and
 * domain flag, stamped with the UTC time it was added. Report rows point here through
 * ReportEntity.ComputerId rather than at Computer, and ToString builds the same domain and host
 * name as Computer.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "ReportComputer" )]
	public sealed class ReportComputer : SystemEntity
	{
		public ReportComputer()
		{
			// -1 marks a row the database has not yet keyed.
			ReportComputerId = -1;
		}

		[DataMember]
		[PrimaryKey]
		[Identity]
		public long ReportComputerId { get; set; }

		[DataMember]
		public DateTime DateAddedUtc { get; set; }

		[DataMember]
		public string HostName { get; set; }

		[DataMember]
		public bool IsDomain { get; set; }

		[DataMember]
		public string IP { get; set; }

		[DataMember]
		public string Domain { get; set; }

		public override long GetId()
		{
			return ReportComputerId;
		}

		public override string ToString()
		{
			// With Domain "CORP" and HostName "PC01" gives "CORP\PC01"; an empty Domain gives
			// "PC01".
			return string.IsNullOrEmpty( Domain ) ? HostName : string.Format( "{0}\\{1}", Domain, HostName );
		}
	}
}
