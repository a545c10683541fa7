using System;
using System.Globalization;
using System.ServiceModel;
using BranoMex.Common;
using BranoMex.Contracts;

namespace BranoMex.Client
{
    /// <summary>
    /// Holds the WCF client of one server: Connect logs in and keeps the session id that the
    /// endpoint behaviour puts on every later call made through the Executor.
    /// </summary>
    public sealed class ProxyServiceProvider : IDisposable
    {
        private readonly IApplicationTools _tools;
        private readonly EnterpriseServiceClient _enterpriseServiceClient;
        private Guid _clientId;

        public Executor Executor { get; }

        public event EventHandler ConnectionLost;

        public ProxyServiceProvider(IApplicationTools tools, IProxyParametersProvider proxyParametersProvider)
        {
            _tools = tools;
            _enterpriseServiceClient = new EnterpriseServiceClient(() => _clientId, proxyParametersProvider ?? new ProxyParameters());
            Executor = new Executor(_enterpriseServiceClient, OnConnectionLost);
        }

        /// <summary>
        /// Faults of the login (authentication failed, password expired, server unreachable)
        /// reach the caller unchanged.
        /// </summary>
        public bool Connect(IdentificationInfo identificationInfo, CultureInfo culture)
        {
            // The client is opened first (see Executor.OpenClient); its own channel may already be
            // closed by the Executor, so the login goes over a channel of its factory.
            Executor.OpenClient();
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            var channel = (IClientChannel)service;
            try
            {
                _clientId = service.Connect(identificationInfo, culture.Name);
                channel.Close();
            }
            catch (Exception exception)
            {
                // A refused login (fault) leaves the channel usable: closed, not aborted (see Executor).
                if (exception is FaultException)
                    channel.Close();
                else
                    channel.Abort();
                throw;
            }

            return _clientId != Guid.Empty;
        }

        private void OnConnectionLost()
        {
            _tools.LogDebug("Connection with the server has been lost");
            ConnectionLost?.Invoke(this, EventArgs.Empty);
        }

        public void Dispose()
        {
            // A client never opened has nothing to close; Mono would connect to the server first
            // (and fail if it is down) just to close or abort it.
            if (_enterpriseServiceClient.State == CommunicationState.Created)
                return;

            try
            {
                _enterpriseServiceClient.Close();
            }
            catch
            {
                _enterpriseServiceClient.Abort();
            }
        }
    }
}
