/*
 * Maps a row of the Tokens table, holding a token string issued for one computer and the time
 * until which it holds.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "Tokens" )]
	public sealed class PackageToken : SystemEntity
	{
		[DataMember]
		[PrimaryKey]
		[Identity]
		public long TokenId { get; set; }

		/// <summary>
		/// Plain long with no Reference attribute, unlike the ComputerId fields of other entities.
		/// </summary>
		[DataMember]
		public long ComputerId { get; set; }

		[DataMember]
		public string Token { get; set; }

		[DataMember]
		public DateTime ValidTime { get; set; }

		public override long GetId()
		{
			return TokenId;
		}
	}
}
