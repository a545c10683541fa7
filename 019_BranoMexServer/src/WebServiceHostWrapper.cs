using System;
using System.ServiceModel.Web;
using BranoMex.Contracts.Server;

namespace BranoMex.Server
{
    /// <summary>
    /// Hosts a service instance over HTTP as a web (REST) service.
    /// </summary>
    public sealed class WebServiceHostWrapper<T> : BaseHostWrapper<T>
    {
        public WebServiceHostWrapper(ServerTools tools, T serviceInstance, string address, string hostName, string httpPort)
            : base(tools, serviceInstance)
        {
            var serviceHostUri = new Uri(GetServiceHostUrl(address, hostName, httpPort));

            Host = new WebServiceHost(Instance, serviceHostUri);
        }
    }
}
