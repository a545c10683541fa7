/*
 * Abstract data-contract base that holds an operation, its argument values and a targets object.
 * The private readonly fields are the DataMembers, and the properties only expose them. Targets
 * start empty, and the argument list is stored as passed, so it is shared with the caller.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Tasks
{
	[DataContract]
	public abstract class RemoteTaskArguments 
	{
		[DataMember]
		private readonly Operation _operation;
		[DataMember]
		private readonly List<OperationArgumentValue> _arguments;
		[DataMember]
		private readonly RemoteTaskTargets _targets;
		public Operation Operation { get { return _operation; } }
		public RemoteTaskTargets Targets { get { return _targets; } }
		public List<OperationArgumentValue> Arguments { get{return _arguments; } }

		protected RemoteTaskArguments(Operation operation, List<OperationArgumentValue> arguments)
		{
			_operation = operation;
		_arguments = arguments;
		_targets = new RemoteTaskTargets();
		}
	}
}
