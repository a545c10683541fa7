using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Tasks
{
    /// <summary>
    /// An update task: the operation with its update arguments and the target computers.
    /// </summary>
    [DataContract]
    public sealed class UpdateTaskArguments : RemoteTaskArguments
    {
        public UpdateTaskArguments(Operation operation, List<OperationArgumentValue> arguments)
            : base(operation, arguments)
        {
        }
    }
}
