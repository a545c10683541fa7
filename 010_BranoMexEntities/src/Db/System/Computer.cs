/*
 * Maps a row of the Computers table: a machine's host name, domain, license, authorization flag,
 * busy flag, last scan time and result, group and settings time. ToString gives a display name
 * built from domain and host, and GetId exposes the identity key. IP travels in serialized copies
 * but has no column of its own.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "Computers" )]
	public sealed class Computer : SystemEntity
	{
		public const string UniqueIndexName = "DomainHostName";

		public Computer()
		{
			// -1 rather than the default 0 marks an instance whose key the database has not yet
			// assigned.
			ComputerId					= -1;
			LastScanTime				= DateTime.MinValue;
			LastScanResult              = ComputerScanResult.Completed;			
			SettingsUpdateTime          = DateTime.MinValue;
			// Group starts at -1 too, so a new computer belongs to no group until a caller assigns
			// one.
			ComputerGroupId				= -1;
			IsDomain					= false;
			IsAuthorized				= false;            
		}
	
		public override string ToString()
		{
			// An empty or null Domain yields the bare host, e.g. "PC01"; with Domain "CORP" the
			// result is "CORP\PC01".
			return string.IsNullOrEmpty( Domain ) ? HostName : string.Format( "{0}\\{1}", Domain, HostName );
		}

		public override long GetId()
		{
			return ComputerId;
		}

		[DataMember]
		[PrimaryKey]
		[Identity]
		public long ComputerId { get; set; }

		[DataMember]
		public bool IsAuthorized { get; set; }

		[DataMember]
		public string License { get; set; }

		[DataMember]
		public string HostName { get; set; }

		[DataMember]
		public bool IsDomain { get; set; }	

		[DataMember]
		public string Domain { get; set; }
  
		[DataMember]
		public bool IsBusy { get; set; }

		[DataMember]
		public DateTime LastScanTime { get; set; }

		[DataMember]
		public ComputerScanResult LastScanResult { get; set; }

		[DataMember]
		public long ComputerGroupId { get; set; }

		[DataMember]
		public DateTime SettingsUpdateTime { get; set; }

		[DataMember]
		[MapIgnore]
		public string IP { get; set; }
		
		}
}
