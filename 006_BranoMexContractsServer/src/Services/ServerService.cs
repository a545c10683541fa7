/*
 * Services deriving from this inherit its DalManager dependency, since AttributeUsage leaves
 * Inherited at true.
 */
using BranoMex.Common.Extensions;

namespace BranoMex.Contracts.Server.Services
{
    [DependencyAttribute(ServiceId.DalManager)]
    public abstract class ServerService : BaseServerService
    {
        protected ServerService(ServerTools tools)
            : base(tools)
        {
        }
    }
}
