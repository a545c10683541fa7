using System;
using System.Net.Sockets;
using System.ServiceModel;
using BranoMex.Contracts.Server;
using BranoMex.Server.Aspect;

namespace BranoMex.Server
{
    /// <summary>
    /// Hosts a service instance over TCP, adding server error handling and per-operation state
    /// validation.
    /// </summary>
    public sealed class TcpServiceHostWrapper<T> : BaseHostWrapper<T>
    {
        public TcpServiceHostWrapper(ServerTools tools, T serviceInstance, string address, string hostName, string tcpPort)
            : base(tools, serviceInstance)
        {
            var serviceHostUri = new Uri(GetServiceHostUrl(address, hostName, tcpPort));

            Host = new ServiceHost(Instance, serviceHostUri);
            Host.Description.Behaviors.Add(new ServerErrorHandlerServiceBehavior());

            // Runs after the host is created so that every endpoint it describes gets the
            // validation on each of its operations.
            foreach (var endpoint in Host.Description.Endpoints)
            {
                // Mono's net.tcp listener binds only the first address the host name resolves to,
                // where .NET listens on every address; the IPv6 wildcard takes IPv4 calls too.
                if (Type.GetType("Mono.Runtime") != null && Socket.OSSupportsIPv6)
                {
                    endpoint.ListenUri = new UriBuilder(endpoint.ListenUri) { Host = "[::]" }.Uri;
                }

                foreach (var operation in endpoint.Contract.Operations)
                {
                    operation.Behaviors.Add(new ServerStateOperationValidationBehavior(Tools));
                }
            }
        }
    }
}
