/*
 * Maps a row of the ComputerInGroups table, a link row that places one Computer in one
 * ComputerGroup by their ids.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "ComputerInGroups" )]
	public sealed class ComputerInGroup : SystemEntity
	{
		public ComputerInGroup()
		{
			// -1 marks a link not yet stored; the two reference ids stay 0 until the caller fills
			// them.
			ComputerInGroupId = -1;
		}

	    public override long GetId()
	    {
	        return ComputerInGroupId;
	    }

		[DataMember]
		[PrimaryKey]
		[Identity]
		public long ComputerInGroupId { get; set; }

		[DataMember]
		[Reference( typeof( ComputerGroup ) )]
		public long ComputerGroupId { get; set; }

		[DataMember]
		[Reference( typeof( Computer ) )]
		public long ComputerId { get; set; }
	}
}
