/*
 * Maps a row of the ComputerGroupSettings table, linking one settings payload held as a string to
 * a ComputerGroup, stamped with the time it changed.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.EditableObjects;


namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName( Name = "ComputerGroupSettings" )]
	public sealed class ComputerGroupSettings : SystemEntity
	{
		[DataMember]
		[Identity]
		[PrimaryKey]
		public long ComputerGroupSettingsId { get; set; }

		[DataMember]
		[Reference( typeof( ComputerGroup ) )]
		public long ComputerGroupId { get; set; }

		[DataMember]
		public string Data { get; set; }

		[DataMember]
		public DateTime Changed { get; set; }

		public ComputerGroupSettings()
		{
			// Only the key is preset; Changed keeps DateTime.MinValue and Data stays null until
			// assigned.
			ComputerGroupSettingsId = -1;
		}

		public override long GetId()
		{
			return ComputerGroupSettingsId;
		}
	}
}
