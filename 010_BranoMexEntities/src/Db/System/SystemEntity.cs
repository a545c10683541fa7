/*
 * Defines the base for system-database entities and three mapped tables. Tasks holds the task
 * rows. TaskComputers and TaskComputerGroups are link rows, each joining one task id to one
 * computer id or one computer-group id. Each link type starts with its own id at -1 until the
 * identity is assigned.
 */
using System.Runtime.Serialization;
using BLToolkit.DataAccess;

namespace BranoMex.Entities.Db.System
{
	[DataContract]
	[TableDbName (DbName = DbName.System)]
	public abstract class SystemEntity : Entity
	{
		protected SystemEntity () {}
	}

	[DataContract]
	[TableName (Name = "Tasks")]
	public class Task : SystemEntity
	{
		/// <summary>
		/// A task would have been a regular task via the Administration Console.  Can have multiple ComputerId
		/// </summary>
		[DataMember]
		[PrimaryKey, NonUpdatable, Identity]
		public long TaskId { get; set; }

		[DataMember]
		public string Name { get; set; }

		/// <summary>
		/// Marked as a reference to the Operation entity.
		/// </summary>
		[DataMember]
		[Reference (typeof (Operation))]
		public long OperationId { get; set; }

		/// <summary>
		/// WHO created the task
		/// </summary>
		[DataMember]
		public long EnterpriseUserId { get; set; }

		public override long GetId ()
		{
			return TaskId;
		}

		public override string ToString ()
		{
			// For example, a Task with id 7 named "Scan" prints "Task: [7] {Scan}". The doubled
			// braces emit literal braces, and GetType() gives the subclass name for derived tasks.
			return string.Format ("{0}: [{1}] {{{2}}}", GetType ().Name, GetId (), Name);
		}
	}

	[DataContract]
	[TableName (Name = "TaskComputers")]
	public sealed class TaskComputer : SystemEntity
	{
		public TaskComputer ()
		{
			// -1 marks a link row without an identity value yet.
			TaskComputerId = -1;
		}

		[DataMember]
		[Identity, PrimaryKey]
		public long TaskComputerId { get; set; }

		[DataMember]
		[Reference (typeof (Task))]
		public long TaskId { get; set; }

		[DataMember]
		[Reference (typeof (Computer))]
		public long ComputerId { get; set; }

		public override long GetId ()
		{
			return TaskComputerId;
		}
	}

	[DataContract]
	[TableName (Name = "TaskComputerGroups")]
	public sealed class TaskComputerGroup : SystemEntity
	{
		public TaskComputerGroup ()
		{
			// Same -1 convention as TaskComputer, for a link row that has not been saved.
			TaskComputerGroupId = -1;
		}

		[DataMember]
		[Identity, PrimaryKey]
		public long TaskComputerGroupId { get; set; }

		[DataMember]
		[Reference (typeof (Task))]
		public long TaskId { get; set; }

		[DataMember]
		[Reference (typeof (ComputerGroup))]
		public long ComputerGroupId { get; set; }

		public override long GetId ()
		{
			return TaskComputerGroupId;
		}
	}
}
