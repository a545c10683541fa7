/*
 * Describes one row of the ForensicsLog table for BLToolkit mapping and data-contract
 * serialization, deriving from LogEntity, which is tagged for the logs database. The related
 * Computer is not a table column, so after a load it is empty until SetComputer attaches it. GetId
 * reports the identity key ForensicsLogId.
 */
using System;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;
using BLToolkit.Mapping;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Db.Log
{
	[DataContract]
	[TableName (Name = "ForensicsLog")]
	public sealed class ForensicsLog : LogEntity
	{
		[DataMember]
		[PrimaryKey, Identity]
		public long ForensicsLogId { get; set; }

		[DataMember]
		public long ReportComputerId { get; set; }

		[DataMember]
		public DateTime Date { get; set; }

		[DataMember]
		public string UserName { get; set; }

		[DataMember]
		public int Component { get; set; }

		[DataMember]
		public int Action { get; set; }

		[DataMember]
		public int GroupComponent { get; set; }

		/// <summary>
		/// Nullable, unlike the other Group columns except GroupId, so a row may carry no group
		/// action.
		/// </summary>
		[DataMember]
		public int? GroupAction { get; set; }

		[DataMember]
		public int GroupType { get; set; }

		[DataMember]
		public int GroupImage { get; set; }

		[DataMember]
		public int GroupMode { get; set; }

		[DataMember]
		public int? GroupId { get; set; }

		[DataMember]
		public string Details { get; set; }

		[DataMember]
		public string AdditionalInfoXML { get; set; }

		/// <summary>
		/// Excluded from mapping by MapIgnore but still serialized; the private setter leaves
		/// SetComputer as the only way to assign it from outside the class.
		/// </summary>
		[MapIgnore]
		[DataMember]
		public Computer Computer { get; private set; }

		public void SetComputer (Computer computer)
		{
			Computer = computer;
		}

		public override long GetId ()
		{
			return ForensicsLogId;
		}
	}
}
