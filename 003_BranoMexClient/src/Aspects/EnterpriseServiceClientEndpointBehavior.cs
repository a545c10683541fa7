using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace BranoMex.Client.Aspects
{
    /// <summary>
    /// Puts the session id into every outgoing message as the header the server reads
    /// (BranoMex.Server GetCallerId): name and namespace must match it exactly.
    /// </summary>
    public sealed class EnterpriseServiceClientEndpointBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Renaming either constant changes the header on the wire, and the server side would then
        /// no longer find the id.
        /// </summary>
        public const string HEADER_NAME = "EnterpriseClientID";
        public const string HEADER_NAMESPACE = "https://www.vendor.example/en/software/enterprise/";

        private readonly Func<Guid> _clientIdGetter;

        public EnterpriseServiceClientEndpointBehavior(Func<Guid> clientIdGetter)
        {
            _clientIdGetter = clientIdGetter;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // Once registered as the inspector, this adds the header to every request sent through
            // an endpoint carrying this behavior.
            clientRuntime.MessageInspectors.Add(this);
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // The getter runs for each message, so the id sent is the current one at send time,
            // not the one at construction.
            request.Headers.Add(MessageHeader.CreateHeader(HEADER_NAME, HEADER_NAMESPACE, _clientIdGetter()));
            // No correlation state is needed because AfterReceiveReply does nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}
