/*
 * Maps a row of the ComputerGroups table, with groups nested through a parent id and ordered among
 * siblings by a position value. ToString returns the group's Name, and GetId exposes its key.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "ComputerGroups" )]
	public sealed class ComputerGroup : SystemEntity
	{
		public const long FactoryId					= -10;
		public const long NewComputersGroupId		= -9;

		[DataMember, PrimaryKey, Identity]
		public long ComputerGroupId { get; set; }

		[DataMember]
		public long ParentComputerGroupId { get; set; }

		[DataMember]
		public long ParentGroupPosition { get; set; }

		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// All three ids start at -1, not 0, so a fresh group has no key, no parent and no position
		/// until they are set.
		/// </summary>
		public ComputerGroup()
		{
			ComputerGroupId				= -1;
			ParentComputerGroupId		= -1;
			ParentGroupPosition			= -1;
		}

		public override string ToString()
		{
			// Returns null for a group whose Name was never set.
			return Name;
		}

		public override long GetId()
		{
			return ComputerGroupId;
		}
	}
}
