/*
 * Maps a row of the ClientTypes table that carries only its identity key, which GetId returns to
 * satisfy the SystemEntity contract.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "ClientTypes" )]
	public sealed class ClientType : SystemEntity
	{
	    public override long GetId()
	    {
	        return ClientTypeId;
	    }

		/// <summary>
		/// NonUpdatable keeps the key out of UPDATE statements, so an existing row's id never
		/// changes.
		/// </summary>
		[PrimaryKey]
		[NonUpdatable]
		[Identity]
		[DataMember]
		public long ClientTypeId { get; set; }
	}
}
