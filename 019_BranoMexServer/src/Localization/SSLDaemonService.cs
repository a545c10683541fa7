/*
 * Collects the texts for the lifecycle of client connections handled by the SSL daemon: connects
 * and disconnects, daemon errors, identity and token requests, detection reports from clients, and
 * throttling. Each field is a static readonly LocalString with Section "SSLDaemonService" taken
 * from typeof(SSLDaemonService).Name. Most entries open with "[{0}]:", so a bracketed value leads
 * the message, and later slots carry codes, descriptions or names. The numbered slots fix the
 * argument order, so swapping a caller's values changes which text lands where.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class SSLDaemonService
	{
        /// <summary>
        /// Three slots: the bracketed prefix, the client's local time, then the message; "PC01",
        /// "10:00" and "started" give "[PC01]: Client local time: 10:00, message: started".
        /// </summary>
        public static readonly LocalString LogMessage = new LocalString { Key = "LogMessage", DefaultValue = "[{0}]: Client local time: {1}, message: {2}", Section = typeof(SSLDaemonService).Name };
        /// <summary>
        /// A code and a description follow the prefix, in the same order the disconnect and
        /// connection failure texts below use.
        /// </summary>
        public static readonly LocalString SSLDaemonError = new LocalString { Key = "SSLDaemonError", DefaultValue = "[{0}]: SSL daemon error:  code - '{1}', description - '{2}'", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ConnectionErrorComputerNotFound = new LocalString { Key = "ConnectionErrorComputerNotFound", DefaultValue = "[{0}]: Computer can not be connected to server. Information was not found: name = {0}, workgroup/domain = {1}", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString EAMClientDisconnected = new LocalString { Key = "EAMClientDisconnected", DefaultValue = "[{0}]: Client is disconnected with code - '{1}' and  description - '{2}'", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ClientIsNotConnected = new LocalString { Key = "ClientIsNotConnected", DefaultValue = "[{0}]: Client is not connected", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString EAMClientConnectionFailed = new LocalString { Key = "EAMClientConnectionFailed", DefaultValue = "[{0}]: Client connection failed with code - '{1}' and description - '{2}'", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString UndefinedEAMComputerInfo = new LocalString { Key = "UndefinedEAMComputerInfo", DefaultValue = "[{0}]: Undefined {1} computer info from {2}", Section = typeof(SSLDaemonService).Name };
        /// <summary>
        /// Detection texts: malware and blocked host take five values and the behavior blocker
        /// four, with the user always in the last slot.
        /// </summary>
        public static readonly LocalString InfectionFound = new LocalString { Key = "InfectionFound", DefaultValue = "Malware {0}: {1}. Type - {2}, Path - {3}, User - {4}", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString BlockedHostFound = new LocalString { Key = "BlockedHostFound", DefaultValue = "Host {0}: {1}. Type - {2}, Application - {3}, User - {4}", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString BehaviorBlockerFound = new LocalString { Key = "BehaviorBlockerFound", DefaultValue = "Behavior blocker {0}: Type - {1}, Path - {2}, User - {3}", Section = typeof(SSLDaemonService).Name };
        /// <summary>
        /// {0} is the name shown before "server" and {1} the full certificate details; the text
        /// asks for manual removal from the Windows certificate store and a restart.
        /// </summary>
        public static readonly LocalString DeleteCertificateManually = new LocalString { Key = "DeleteCertificateManually", DefaultValue = "Please delete certificate from the Windows certificate store manually and restart the {0} server. The certificate full information: {1}", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ClientIsConnected = new LocalString { Key = "ClientIsConnected", DefaultValue = "[{0}]: Client is connected to the server", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ComputerIsDisconnectionFromServer = new LocalString { Key = "ComputerIsDisconnectionFromServer", DefaultValue = "[{0}]: Computer is disconnected from Server", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString UpdateComputerConnectionError = new LocalString { Key = "UpdateComputerConnectionError", DefaultValue = "[{0}]: Unable to check whether client keeps connection to the server", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ComputerInfoNotFound = new LocalString { Key = "ComputerInfoNotFound", DefaultValue = "Sending a command failed because computer = {0} is not (temporarily) connected.", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString SendClientInfoRequest = new LocalString { Key = "SendClientInfoRequest", DefaultValue = "[{0}]: sent client info request", Section = typeof(SSLDaemonService).Name };
        /// <summary>
        /// Same default text as SendClientInfoRequest but a separate Key, so the two can be
        /// translated differently.
        /// </summary>
        public static readonly LocalString SendingEAMInfoRequest = new LocalString { Key = "SendingEAMInfoRequest", DefaultValue = "[{0}]: sent client info request", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString SendingTokenInfoRequest = new LocalString { Key = "SendingTokenInfoRequest", DefaultValue = "[{0}]: sent request for token", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString EAMGetEAMInfo = new LocalString { Key = "EAMGetEAMInfo", DefaultValue = "[{0}]: Received client info.", Section = typeof(SSLDaemonService).Name };
        /// <summary>
        /// No slots: the text only marks that data arrived for an unknown client.
        /// </summary>
        public static readonly LocalString DataInForUnknownComputer = new LocalString { Key = "DataInForUnknownComputer", DefaultValue = "Warning: Data in event fired for unknown client", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString IncomeTestMessageReceived = new LocalString { Key = "IncomeTestMessageReceived", DefaultValue = "[{0}]: Incoming test message received", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ConnectionErrorComputerNotProvideToken = new LocalString { Key = "ConnectionErrorComputerNotProvideToken", DefaultValue = "[{0}]: {1} can not be connected to server. {1} did not provide a validation token: name = {0}, workgroup/domain = {2}", Section = typeof(SSLDaemonService).Name };
        /// <summary>
        /// The three-minute span is fixed wording in the text; nothing in this class sets or reads
        /// the throttle period, and the next entry marks the end of throttling.
        /// </summary>
        public static readonly LocalString ThrottleClientStopAccept = new LocalString { Key = "ThrottleClientStopAccept", DefaultValue = "[{0}]: too many requests from this client, server stopped to accept its data for 3 minutes", Section = typeof(SSLDaemonService).Name };
        public static readonly LocalString ThrottleClientStartAccept = new LocalString { Key = "ThrottleClientStartAccept", DefaultValue = "[{0}]: server started to accept its data again", Section = typeof(SSLDaemonService).Name };
    }
}
