/*
 * Maps a row of the Licenses table: a key, its type and status, remarks, seat counts and dates.
 * Two License objects are equal when their keys match ignoring case and their types are the same,
 * no matter their row ids, and GetHashCode hashes the key alone. IsTrialLicense decides by
 * searching the remarks text.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using static BranoMex.Common.Extensions.StringExtensions;
using BranoMex.Entities.Localization;
using BLToolkit.DataAccess;



namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName(Name = "Licenses")]
	public sealed class License : SystemEntity,
	                              IEquatable< License >
	{
		[PrimaryKey]
		[Identity]
		[DataMember]
		public long LicenseId { get; set; }

		[DataMember]
		public string LicenseKey { get; set; }

		[DataMember]
		public LicenseType LicenseType  { get; set; }

		[DataMember]
		public LicenseInfoSubType LicenseStatus  { get; set; }

		[DataMember]
		public string Remarks { get; set; }
        
		[DataMember]
		public long Seats { get; set; }

		[DataMember]
		public long FreeSeats { get; set; }

		[DataMember]
		public DateTime ExpireDate { get; set; }

		[DataMember]
		public DateTime LastUpdateDate { get; set; }

        public override long GetId()
	    {
	        return LicenseId;
	    }

		/// <summary>
		/// Remarks must not be null here, since Contains is called on it; the match is ordinal and
		/// case-sensitive, so "trial license" would not count.
		/// </summary>
		public bool IsTrialLicense()
		{
			return Remarks.Contains( "Trial license" );
		}

		#region Equatable members
		/// <summary>
		/// Row id, seats and dates are ignored: "ABC-1" and "abc-1" with the same LicenseType
		/// compare equal even when stored as different rows.
		/// </summary>
		public bool Equals( License other )
		{
			if( other == null )
			{
				return false;
			}

			if( ReferenceEquals( this, other ) )
			{
				return true;
			}

			// LicenseKey is the receiver of the extension call, so how a null key compares rests
			// on EqualsOrdinalIgnoreCase.
			return LicenseKey.EqualsOrdinalIgnoreCase( other.LicenseKey ) && LicenseType == other.LicenseType;
		}

		public override bool Equals( object obj )
		{
			if( obj == null )
			{
				return false;
			}

			if( ReferenceEquals(this, obj ) )
			{
				return true;
			}
			// Non-License objects return false; License objects go to the typed Equals so both
			// overloads agree.
			return obj is License && Equals( ( License ) obj );
		}

		public override int GetHashCode( )
		{
			// A null key hashes to 0.
			return LicenseKey != null ? LicenseKey.GetHashCode() : 0;
		}
		#endregion
    }
}
