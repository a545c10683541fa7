using System;
using System.Configuration;
using System.Net;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;

namespace BranoMex.Server
{
    /// <summary>
    /// Host for all services declared by Enterprise service.
    /// </summary>
    public sealed class ServiceHostProvider : IDisposable
    {
        private TcpServiceHostWrapper<IEnterpriseService> _enterpriseServiceHostWrapper;
        private WebServiceHostWrapper<IEnterpriseStreamService> _enterpriseStreamServiceHostWrapper;
        private readonly ServerTools _tools;

        /// <summary>
        /// Gets the enterprise service host.
        /// </summary>
        /// <value>The enterprise service host.</value>
        public IServiceHost<IEnterpriseService> EnterpriseServiceHost
        {
            get { return _enterpriseServiceHostWrapper; }
        }

        /// <summary>
        /// Gets the enterprise stream service host.
        /// </summary>
        /// <value>The enterprise stream service host.</value>
        public IServiceHost<IEnterpriseStreamService> EnterpriseStreamServiceHost
        {
            get { return _enterpriseStreamServiceHostWrapper; }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceHostProvider"/> class.
        /// </summary>
        /// <param name="tools">The tools.</param>
        /// <param name="workingFolder">The working folder.</param>
        public ServiceHostProvider(ServerTools tools, string workingFolder)
        {
            // Assigning CurrentDirectory changes it for the whole process, so relative paths
            // elsewhere resolve against workingFolder.
            Contract.NotNull(new { tools });

            _tools = tools;
            Environment.CurrentDirectory = workingFolder;
        }

        /// <summary>
        /// Stops communication with clients.
        /// </summary>
        public void Close()
        {
            // Close works before Open and can run more than once, because the wrappers stay null
            // until Open creates them.
            _enterpriseServiceHostWrapper?.Close();
            _enterpriseStreamServiceHostWrapper?.Close();
        }

        /// <summary>
        /// Starts listening for client communication.
        /// </summary>
        public void Open()
        {
            var hostname = Dns.GetHostName();

            // Addresses and ports are read raw from app settings. Missing keys arrive as null, and
            // the wrappers must handle that.
            var tcpAdress = ConfigurationManager.AppSettings["tcpAddress"];
            var tcpPort = ConfigurationManager.AppSettings["tcpPort"];

            var httpAdress = ConfigurationManager.AppSettings["httpAddress"];
            var httpPort = ConfigurationManager.AppSettings["httpPort"];

            // Both hosts are built before either one opens. If the TCP host fails to open, the
            // HTTP host is never opened.
            _enterpriseServiceHostWrapper = new TcpServiceHostWrapper<IEnterpriseService>(_tools, ServiceDispatcher.GetService<EnterpriseService>(), tcpAdress, hostname, tcpPort);
            _enterpriseStreamServiceHostWrapper = new WebServiceHostWrapper<IEnterpriseStreamService>(_tools, ServiceDispatcher.GetService<EnterpriseStreamService>(), httpAdress, hostname, httpPort);

            _enterpriseServiceHostWrapper.Open();
            _enterpriseStreamServiceHostWrapper.Open();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
