/*
 * Gathers the labels, checkbox captions and error messages of the proxy settings view as
 * LocalString fields, all sectioned under this class name. The fields cover the server's own
 * address and port, an outbound proxy's address and credentials, and the service's start and stop
 * results. The error texts carry one {0} item for the caller to fill.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class ProxyControl
    {
        public static readonly LocalString ServerName = new LocalString()
        {
            Key = "ServerName",
            DefaultValue = "Server name:",
            Section = typeof(ProxyControl).Name,
        };
        /// <summary>
        /// The field and its key keep the name A2UpsState, while the default text is just
        /// "Status:".
        /// </summary>
        public static readonly LocalString A2UpsState = new LocalString()
        {
            Key = "A2UpsState",
            DefaultValue = "Status:",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString Start = new LocalString()
        {
            Key = "Start",
            DefaultValue = "Start",
            Section = typeof(ProxyControl).Name,
        };

        public static readonly LocalString BindAddress = new LocalString()
        {
            Key = "BindAddress",
            DefaultValue = "Bind address:",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString Optional = new LocalString()
        {
            Key = "Optional",
            DefaultValue = "Optional",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString Port = new LocalString()
        {
            Key = "Port",
            DefaultValue = "Port:",
            Section = typeof(ProxyControl).Name,
        };

        /// <summary>
        /// CheckProxy and CheckStartUpdateProxy are checkbox captions. ProxyAddress, ProxyUsername
        /// and ProxyPassword below are the matching field labels.
        /// </summary>
        public static readonly LocalString CheckProxy = new LocalString()
        {
            Key = "CheckProxy",
            DefaultValue = "Use Proxy",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString CheckStartUpdateProxy = new LocalString()
        {
            Key = "CheckStartUpdateProxy",
            DefaultValue = "Start Update Proxy automatically",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString ProxyAddress = new LocalString()
        {
            Key = "ProxyAddress",
            DefaultValue = "Address:",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString ProxyUsername = new LocalString()
        {
            Key = "ProxyUsername",
            DefaultValue = "Username:",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString ProxyPassword = new LocalString()
        {
            Key = "ProxyPassword",
            DefaultValue = "Password:",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString UpdateProxyServer = new LocalString()
        {
            Key = "UpdateProxyServer",
            DefaultValue = "Update Proxy Server settings",
            Section = typeof(ProxyControl).Name,
        };
        /// <summary>
        /// This entry and UpdateServiceWasNotStopped each need one argument after "error:". For
        /// example, "access denied" yields "...has not been started due to error: access denied".
        /// </summary>
        public static readonly LocalString UpdateServiceWasNotStarted = new LocalString()
        {
            Key = "UpdateServiceWasNotStarted",
            DefaultValue = "Update service has not been started due to error: {0}",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString UpdateServiceWasNotStopped = new LocalString()
        {
            Key = "UpdateServiceWasNotStopped",
            DefaultValue = "Update service has not been stopped due to error: {0}",
            Section = typeof(ProxyControl).Name,
        };
        /// <summary>
        /// The default here is a bare phrase with no format item, unlike the two error texts before
        /// it.
        /// </summary>
        public static readonly LocalString UpdateServiceConfigurationFailed = new LocalString()
        {
            Key = "UpdateServiceConfigurationFailed",
            DefaultValue = "Update service configuration",
            Section = typeof(ProxyControl).Name,
        };
        public static readonly LocalString UpdateProxyService = new LocalString()
        {
            Key = "UpdateProxyService",
            DefaultValue = "Update Proxy service",
            Section = typeof(ProxyControl).Name,
        };
    }
}
