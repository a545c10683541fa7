/*
 * WCF client for the enterprise service, built from the provider's binding and endpoint address,
 * with an endpoint behaviour that is given the client-id getter function.
 */
using System;
using System.ServiceModel;
using BranoMex.Client.Aspects;
using BranoMex.Contracts;

namespace BranoMex.Client
{
    public sealed class EnterpriseServiceClient : ClientBase<IEnterpriseService>
    {
        public EnterpriseServiceClient(Func<Guid> clientIdGetter, IProxyParametersProvider proxyParametersProvider)
            : base(proxyParametersProvider.Binding, proxyParametersProvider.EndpointAddress)
        {
            Endpoint.Behaviors.Add(new EnterpriseServiceClientEndpointBehavior(clientIdGetter));
        }
    }
}
