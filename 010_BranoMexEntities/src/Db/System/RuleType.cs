/*
 * Maps the RuleTypes table and publishes four predefined rule types, with ids 1 to 4, as
 * expression trees. Callers can compile these into new instances or inspect them. A new RuleType
 * starts with id -1 until it gets an identity value, and ToString shows only the Name.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableName (Name = "RuleTypes")]
	public sealed class RuleType : SystemEntity
	{
		#region Constructor
		public RuleType ()
		{
			// -1 marks an instance that has no stored id yet.
			RuleTypeId = -1;
		}
		#endregion

		#region Public methods

		public override string ToString ()
		{
			return Name;
		}

		public override long GetId ()
		{
			return RuleTypeId;
		}

		#endregion

		#region Properties

		[DataMember]
		[Identity]
		[PrimaryKey]
		public long RuleTypeId { get; set; }

		[DataMember]
		public string Name { get; set; }

		#endregion

		#region Fields

		/// <summary>
		/// Each field is an expression rather than an instance, so every Compile()() call yields a
		/// fresh object. No caller can change a shared copy.
		/// </summary>
		public static readonly Expression <Func <RuleType>> ExecutionRights = () => new RuleType
		{
			RuleTypeId = 1,
			Name = "Execution rights"
		};

		public static readonly Expression <Func <RuleType>> ProtectionComponents = () => new RuleType
		{
			RuleTypeId = 2,
			Name = "Protection Components"
		};

		public static readonly Expression <Func <RuleType>> DetectionHandling = () => new RuleType
		{
			RuleTypeId = 3,
			Name = "Detection Handling"
		};

		public static readonly Expression <Func <RuleType>> AntiMalwareSettings = () => new RuleType
		{
			RuleTypeId = 4,
			Name = "Anti-Malware Settings"
		};

		#endregion
	}
}
