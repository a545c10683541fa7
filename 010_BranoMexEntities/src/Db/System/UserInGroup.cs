/*
 * Maps a row of the UserInGroups table, a link row that places one User in one UserGroup by their
 * ids.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "UserInGroups" )]
	public sealed class UserInGroup : SystemEntity
	{
		public UserInGroup()
		{
			// -1 marks a link not yet stored; UserId and UserGroupId stay 0 until set.
			UserInGroupId = -1;
		}

	    public override long GetId()
	    {
	        return UserInGroupId;
	    }

		[DataMember]
		[PrimaryKey]
		[Identity]
		public long  UserInGroupId  { get; set; }

		[DataMember]
		[Reference( typeof( User ) )]
		public long  UserId         { get; set; }

		[DataMember]
		[Reference( typeof( UserGroup ) )]
		public long  UserGroupId    { get; set; }
	}
}
