using BranoMex.Entities.Db.System;

using System.Collections.Generic;
using System.Runtime.Serialization;

namespace BranoMex.Entities.Tasks
{
    /// <summary>
    /// 部署任务参数
    /// </summary>
    [DataContract]
    public sealed class DeployTaskArguments : RemoteTaskArguments
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="operation">运行任务操作</param>
        /// <param name="arguments">任务参数</param>
        /// <exception cref="BranoMex.Common.PreconditionException">DeployTaskArguments不满足前置条件。</exception>
        public DeployTaskArguments(Operation operation, List<OperationArgumentValue> arguments) : base(operation, arguments)
        {

        }
    }
}
