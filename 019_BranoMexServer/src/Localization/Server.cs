/*
 * Holds server lifecycle and Update Proxy service texts, the job type labels and a login
 * validation error, all under Section "Server". Inside this class typeof(Server) resolves to the
 * class itself rather than the Server namespace segment, so the Section is "Server".
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class Server
	{
		/// <summary>
		/// {0} is the name placed before "Server"; ServiceListening adds the endpoint in {1}.
		/// </summary>
		public static readonly LocalString ServerStarted = new LocalString { Key = "ServerStarted", DefaultValue = "{0} Server started", Section = typeof(Server).Name };
		public static readonly LocalString ServiceListening = new LocalString { Key = "ServiceListening", DefaultValue = "{0} Server listening on endpoint {1}", Section = typeof(Server).Name };
		public static readonly LocalString ServerServiceStoppedError = new LocalString { Key = "ServerServiceStoppedError", DefaultValue = "{0} Server stopped with error", Section = typeof(Server).Name };
		public static readonly LocalString UpdateProxyServiceWasNotStarted = new LocalString { Key = "UpdateProxyServiceWasNotStarted", DefaultValue = "Update Proxy service was not started properly", Section = typeof(Server).Name };
		public static readonly LocalString UpdateProxyServiceIsNotInstalled = new LocalString { Key = "UpdateProxyServiceIsNotInstalled", DefaultValue = "Update Proxy service is not installed", Section = typeof(Server).Name };
		public static readonly LocalString UpdateProxyServiceConfigurationChanged = new LocalString { Key = "UpdateProxyServiceConfigurationChanged", DefaultValue = "Update Proxy service's configuration has been changed", Section = typeof(Server).Name };
		/// <summary>
		/// Four plain job type labels with no slots: deploy, scan, update and uninstall.
		/// </summary>
		public static readonly LocalString Deploy = new LocalString { Key = "Deploy", DefaultValue = "Deploy", Section = typeof(Server).Name };
		public static readonly LocalString Scan = new LocalString { Key = "Scan", DefaultValue = "Scan", Section = typeof(Server).Name };
		public static readonly LocalString Update = new LocalString { Key = "Update", DefaultValue = "Update", Section = typeof(Server).Name };
		public static readonly LocalString Uninstall = new LocalString { Key = "Uninstall", DefaultValue = "Uninstall", Section = typeof(Server).Name };
        /// <summary>
        /// Fixed text with no slots, for a rejected empty login or password.
        /// </summary>
        public static readonly LocalString WrongConnectionIdentification = new LocalString { Key = "WrongConnectionIdentification", DefaultValue = "Empty login and/or password are not allowed", Section = typeof(Server).Name };
	}
}
