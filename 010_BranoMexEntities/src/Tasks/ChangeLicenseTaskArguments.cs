using System.Collections.Generic;
using System.Runtime.Serialization;
using BranoMex.Entities.Db.System;

namespace BranoMex.Entities.Tasks
{
    /// <summary>
    /// A change-licence task: the operation with its licence key argument and the target computers.
    /// </summary>
    [DataContract]
    public sealed class ChangeLicenseTaskArguments : RemoteTaskArguments
    {
        public ChangeLicenseTaskArguments(Operation operation, List<OperationArgumentValue> arguments)
            : base(operation, arguments)
        {
        }
    }

    /// <summary>
    /// Starts a created change-licence task.
    /// </summary>
    [DataContract]
    public sealed class RunChangeLicenseTaskArguments : RunTaskArguments
    {
        public RunChangeLicenseTaskArguments(Task task)
            : base(task)
        {
        }
    }
}
