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
            // The login goes over the client's own channel, which the Executor closes after every
            // call: Mono aborts the channel factory all channels share when a channel that was never
            // opened is closed.
            var channel = _enterpriseServiceClient.InnerChannel;
            var service = (IEnterpriseService)channel;
            try
            {
                _clientId = service.Connect(identificationInfo, culture.Name);
                channel.Close();
            }
            catch
            {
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
