/*
 * Maps a row of the EAMInfoTable table, a per-computer record of the installed protection: its
 * version, license and its status, the last user, the feature switches and the times of the last
 * update, scan, detection and connection. The constructor presets the dates to DateTime.MinValue,
 * the license status to -1 and the update status to Unknown. ToString returns Version, and GetId
 * returns the row's own key rather than ComputerId.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "EAMInfoTable" )]
	public sealed class EAMInfo : SystemEntity
	{
		public EAMInfo()
		{
			// ComputerId starts at -1, not 0, so a record is not tied to a computer until the
			// caller sets it.
			ComputerId                  = -1;
			LastMalwareDetection        = DateTime.MinValue;
			LastScan                    = DateTime.MinValue;
			LastConnected               = DateTime.MinValue;
			ExpiredDate                 = DateTime.MinValue;
			LastMalwareDetection        = DateTime.MinValue;
			LastUpdate                  = DateTime.MinValue;
			EAMInstalled                = false;
			// LicenseStatus is a plain int, so -1 here is an int sentinel, while
			// LastLicenseUpdateStatus uses the Unknown member of its enum.
			LicenseStatus               = -1;
			LastLicenseUpdateStatus     = LicenseInfoSubType.Unknown;
			// UpToDate, FileGuard, BehaviorBlocker, SurfProtection, ScanRequired and
			// AutomaticUpdates are not set here and keep the bool default of false.
			SettingsChanged             = false;
			
		}

		public override string ToString()
		{
			// Yields null while Version is unset.
			return Version;
		}

		public override long GetId()
		{
			return EAMInfoId;
		}

		[DataMember]
		[PrimaryKey]
		[Identity]
		public long EAMInfoId { get; set; }

		/// <summary>
		/// Points to Computer.ComputerId; set by the caller and written on insert.
		/// </summary>
		[DataMember]
		[Reference(typeof(Computer))]
		public long ComputerId { get; set; }

		[DataMember]
		public string IP { get; set; }

		[DataMember]
		public string OperationSystem { get; set; }

		[DataMember]
		public string LastUser { get; set; }

		[DataMember]
		public string LastUserGroup { get; set; }

		[DataMember]
		public bool EAMInstalled { get; set; }

		[DataMember]
		public string Version { get; set; }

		[DataMember]
		public string License { get; set; }

		[DataMember]
		public int LicenseStatus { get; set; }		

		[DataMember]
		public LicenseInfoSubType LastLicenseUpdateStatus { get; set; }		

		[DataMember]
		public bool SettingsChanged { get; set; }				

		[DataMember]
		public DateTime ExpiredDate { get; set; }
		
		[DataMember]
		public bool UpToDate { get; set; }

		[DataMember]
		public DateTime LastUpdate { get; set; }

		[DataMember]
		public DateTime LastMalwareDetection { get; set; }

		[DataMember]
		public DateTime LastScan { get; set; }		

		[DataMember]
		public bool FileGuard { get; set; }

		[DataMember]
		public bool BehaviorBlocker { get; set; }

		[DataMember]
		public bool SurfProtection { get; set; }

		[DataMember]
		public bool ScanRequired { get; set; }
	
		[DataMember]
		public bool AutomaticUpdates { get; set; }

		[DataMember]
		public DateTime LastConnected { get; set; }	

	}
}
