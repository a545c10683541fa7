/*
 * Carries the two credentials needed to run a deploy task remotely: one identity for impersonation
 * on the controlled machine and one for connecting to its shared directory. They are passed along
 * with the task to the base RunTaskArguments and are exposed only through read-only properties.
 */
using BranoMex.Common;
using BranoMex.Entities.Db.System;
using System.Runtime.Serialization;

namespace BranoMex.Entities.Tasks
{
    /// <summary>
    /// The data contract serializes the private readonly fields directly, so a deserialized
    /// instance gets its values without this constructor or its null check running.
    /// </summary>
    [DataContract]
    public sealed class RunDeployTaskArguments : RunTaskArguments
    {
        /// <summary>
        /// 获取远程计算机上运行服务任务的本地用户名和密码
        /// 此本地用户帐号将作为3. TaskDeployServer与被控端客户端约定的项,故我们命名为ImpersonationIdentification
        /// </summary>
        /// <remarks>
        /// 为了安全，被控客户端计算机上不能保存任何必要的帐户及密码
        /// 因此，备测计算机中，远程马达(A2RemoteMotionWP)所运行的帐户必须与本地管理运行实验帐户具备相同的用户名和密码
        /// 它们从控制端传入，给3. TaskDeployServer用于impersonation
        /// </remarks>
        [DataMember]
        private readonly Identification _impersonationIdentification;

        /// <summary>
        /// 获取连接被控端共享目录的身份信息
        /// </summary>
        [DataMember]
        private readonly Identification _networkIdentification;

        /// <summary>
        /// 获取、设置远程计算机上运行实验任务的本地用户名和密码
        /// 此本地用户帐号将作为3. TaskDeployServer与被控端客户端约定的项,故我们命名为ImpersonationIdentification
        /// </summary>
        public Identification ImpersonationIdentification
        {
            get
            {
                return _impersonationIdentification;
            }
        }

        /// <summary>
        /// 获取连接被控端共享目录的身份信息
        /// </summary>
        public Identification NetworkIdentification
        {
            get
            {
                return _networkIdentification;
            }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="impersonationIdentification">获取远程计算机上运行服务任务的本地用户名和密码</param>
        /// <param name="networkIdentification">获取连接被控端共享目录的身份信息</param>
        /// <exception cref="BranoMex.Common.PreconditionException">RunDeployTaskArguments不满足前置条件。</exception>
        public RunDeployTaskArguments(Identification impersonationIdentification, Identification networkIdentification, Db.System.Task task) : base(task)
        {
            // The base constructor has already taken the task; the anonymous object lets the check
            // see both identities by name, and per the exception doc a failure raises
            // PreconditionException.
            Contract.NotNull(new { impersonationIdentification, networkIdentification });

            // The fields are assigned only here, so the values are fixed after construction.
            _impersonationIdentification = impersonationIdentification;
            _networkIdentification = networkIdentification;
        }
    }
}
