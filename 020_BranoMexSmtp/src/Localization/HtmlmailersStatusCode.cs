namespace BranoMex.Smtp.Localization
{
	using BranoMex.Localization;

	/// <summary>
	/// Holds one shared LocalString per status message, built once when the class is first used and
	/// never reassigned. Each entry keeps its Key identical to its field name, so keep them in step
	/// when adding or renaming entries. Keys are matched exactly as written, so changing a key's
	/// spelling gives it a different key, even where it looks odd. Every entry takes its Section
	/// from typeof(HtmlmailersStatusCode).Name, so renaming this class moves all of them to a new
	/// section name. DefaultValue holds the English text. CantChangeLocalHost and
	/// CannotChangeLocalHost are separate keys that share the same default text, so a translation
	/// of one does not cover the other.
	/// </summary>
	public static class HtmlmailersStatusCode
	{
		/// <summary>
		///  Invalid image index (out of range).
		/// </summary>
		public static readonly LocalString InvalidImageIndex = new LocalString { Key = "InvalidImageIndex", DefaultValue = " Invalid image index (out of range).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		///   Invalid attachment index (out of range).
		/// </summary>
		public static readonly LocalString InvalidAttachmentIndex = new LocalString { Key = "InvalidAttachmentIndex", DefaultValue = "  Invalid attachment index (out of range).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't create the file for write (illegal name or disk is write-protected).
		/// </summary>
		public static readonly LocalString IllegalName = new LocalString { Key = "IllegalName", DefaultValue = "Can't create the file for write (illegal name or disk is write-protected).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't open the file for read (doesn't exist?).
		/// </summary>
		public static readonly LocalString FileDoesNotExist = new LocalString { Key = "FileDoesNotExist", DefaultValue = "Can't open the file for read (doesn't exist?).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't read from file.
		/// </summary>
		public static readonly LocalString CannotReadFromFile = new LocalString { Key = "CannotReadFromFile", DefaultValue = "Can't read from file.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't write to file (disk full?).
		/// </summary>
		public static readonly LocalString DiskIsFull = new LocalString { Key = "DiskIsFull", DefaultValue = "Can't write to file (disk full?).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Invalid Part Index.
		/// </summary>
		public static readonly LocalString InvalidPartIndex = new LocalString { Key = "InvalidPartIndex", DefaultValue = "Invalid Part Index.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Unknown MIME type.
		/// </summary>
		public static readonly LocalString UnkownMimeType = new LocalString { Key = "UnkownMimeType", DefaultValue = "Unknown MIME type.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// No MIME-boundary found.
		/// </summary>
		public static readonly LocalString NoMimeBoundary = new LocalString { Key = "NoMimeBoundary", DefaultValue = "No MIME-boundary found.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// No file given.
		/// </summary>
		public static readonly LocalString NoFileGiven = new LocalString { Key = "NoFileGiven", DefaultValue = "No file given.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// The component is busy.
		/// </summary>
		public static readonly LocalString ComponentBusy = new LocalString { Key = "ComponentBusy", DefaultValue = "The component is busy.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Could not create a temporary file to decode the data.
		/// </summary>
		public static readonly LocalString CouldNotCreateTemporaryFile = new LocalString { Key = "CouldNotCreateTemporaryFile", DefaultValue = "Could not create a temporary file to decode the data.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't read Message file.
		/// </summary>
		public static readonly LocalString CantReadMessageFile = new LocalString { Key = "CantReadMessageFile", DefaultValue = "Can't read Message file.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// No header separator found.
		/// </summary>
		public static readonly LocalString NoHeaderFound = new LocalString { Key = "NoHeaderFound", DefaultValue = "No header separator found.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// No separator found.
		/// </summary>
		public static readonly LocalString NoSeparatorFound = new LocalString { Key = "NoSeparatorFound", DefaultValue = "No separator found.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Input stream must have seeking enabled.
		/// </summary>
		public static readonly LocalString InputStreamMustSeek = new LocalString { Key = "InputStreamMustSeek", DefaultValue = "Input stream must have seeking enabled.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Firewall Error. Error message contains detailed description.
		/// </summary>
		public static readonly LocalString FirewallError = new LocalString { Key = "FirewallError", DefaultValue = "Firewall Error. Error message contains detailed description.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// SMTP protocol error.
		/// </summary>
		public static readonly LocalString SmtpProtocolError = new LocalString { Key = "SmtpProtocolError", DefaultValue = "SMTP protocol error.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Error communicating with server. Error text is attached.
		/// </summary>
		public static readonly LocalString CommunicationError = new LocalString { Key = "CommunicationError", DefaultValue = "Error communicating with server. Error text is attached.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Please specify a MailServer.
		/// </summary>
		public static readonly LocalString SpecifyServer = new LocalString { Key = "SpecifyServer", DefaultValue = "Please specify a MailServer.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Please specify a sender (From). 
		/// </summary>
		public static readonly LocalString SpecifySender = new LocalString { Key = "SpecifySender", DefaultValue = "Please specify a sender (From).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Please specify a recipient.
		/// </summary>
		public static readonly LocalString SpecifyRecipient = new LocalString { Key = "SpecifyRecipient", DefaultValue = "Please specify a recipient.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Busy executing current method. 
		/// </summary>
		public static readonly LocalString BusyExecuting = new LocalString { Key = "BusyExecuting", DefaultValue = "Busy executing current method.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Operation interrupted.
		/// </summary>
		public static readonly LocalString OperationInterrupted = new LocalString { Key = "OperationInterrupted", DefaultValue = "Operation interrupted.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't open AttachedFile.
		/// </summary>
		public static readonly LocalString CantOpenAttached = new LocalString { Key = "CantOpenAttached", DefaultValue = "Can't open AttachedFile.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You cannot change the RemotePort at this time. A connection is in progress.
		/// </summary>
		public static readonly LocalString CantChangeRemotePort = new LocalString { Key = "CantChangeRemotePort", DefaultValue = "You cannot change the RemotePort at this time. A connection is in progress.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You cannot change the RemoteHost (Server) at this time. A connection is in progress.
		/// </summary>
		public static readonly LocalString CantChangeRemoteHost = new LocalString { Key = "CantChangeRemoteHost", DefaultValue = "You cannot change the RemoteHost (Server) at this time. A connection is in progress.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// The RemoteHost address is invalid (0.0.0.0).
		/// </summary>
		public static readonly LocalString RemoteHostInvalid = new LocalString { Key = "RemoteHostInvalid", DefaultValue = "The RemoteHost address is invalid (0.0.0.0).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Already connected. If you want to reconnect, close the current connection first.
		/// </summary>
		public static readonly LocalString AlreadyConnected = new LocalString { Key = "AlreadyConnected", DefaultValue = "Already connected. If you want to reconnect, close the current connection first.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You cannot change the LocalPort at this time. A connection is in progress.
		/// </summary>
		public static readonly LocalString CantChangeLocalPort = new LocalString { Key = "CantChangeLocalPort", DefaultValue = "You cannot change the LocalPort at this time. A connection is in progress.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You cannot change the LocalHost at this time. A connection is in progress.
		/// </summary>
		public static readonly LocalString CantChangeLocalHost = new LocalString { Key = "CantChangeLocalHost", DefaultValue = "You cannot change the LocalHost at this time. A connection is in progress.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You cannot change MaxLineLength at this time. A connection is in progress.
		/// </summary>
		public static readonly LocalString CantChangeMaxLine = new LocalString { Key = "CantChangeMaxLine", DefaultValue = "You cannot change MaxLineLength at this time. A connection is in progress.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// RemotePort cannot be zero. Please specify a valid service port number.
		/// </summary>
		public static readonly LocalString RemotePortZero = new LocalString { Key = "RemotePortZero", DefaultValue = "RemotePort cannot be zero. Please specify a valid service port number.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot change UseConnection option while the component is Active.
		/// </summary>
		public static readonly LocalString CanChangeUseConnection = new LocalString { Key = "CanChangeUseConnection", DefaultValue = "Cannot change UseConnection option while the component is Active.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Operation would block.
		/// </summary>
		public static readonly LocalString OperationWouldBlock = new LocalString { Key = "OperationWouldBlock", DefaultValue = "Operation would block.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Timeout.
		/// </summary>
		public static readonly LocalString Timeout = new LocalString { Key = "Timeout", DefaultValue = "Timeout.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Action not possible in control's present state.
		/// </summary>
		public static readonly LocalString ActionImpossibleState = new LocalString { Key = "ActionImpossibleState", DefaultValue = "Action not possible in control's present state.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Action not possible while connected.
		/// </summary>
		public static readonly LocalString ActionImpossibleConnected = new LocalString { Key = "ActionImpossibleConnected", DefaultValue = "Action not possible while connected.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Action not possible while listening.
		/// </summary>
		public static readonly LocalString ActionImpossibleListening = new LocalString { Key = "ActionImpossibleListening", DefaultValue = "Action not possible while listening.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Could not open file.
		/// </summary>
		public static readonly LocalString CouldNotOpenfile = new LocalString { Key = "CouldNotOpenfile", DefaultValue = "Could not open file.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Unable to convert string to selected CodePage.
		/// </summary>
		public static readonly LocalString UnableToConvert = new LocalString { Key = "UnableToConvert", DefaultValue = "Unable to convert string to selected CodePage.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Already connecting. If you want to reconnect, close the current connection first.
		/// </summary>
		public static readonly LocalString AlreadyConnecting = new LocalString { Key = "AlreadyConnecting", DefaultValue = "Already connecting. If you want to reconnect, close the current connection first.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You need to connect first.
		/// </summary>
		public static readonly LocalString NeedToConnect = new LocalString { Key = "NeedToConnect", DefaultValue = "You need to connect first.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// You cannot change the LocalHost at this time. A connection is in progress.
		/// </summary>
		public static readonly LocalString CannotChangeLocalHost = new LocalString { Key = "CannotChangeLocalHost", DefaultValue = "You cannot change the LocalHost at this time. A connection is in progress.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Connection dropped by remote host.
		/// </summary>
		public static readonly LocalString ConnectionDropped = new LocalString { Key = "ConnectionDropped", DefaultValue = "Connection dropped by remote host.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot load specified security library. 
		/// </summary>
		public static readonly LocalString CannotLoadSecurity = new LocalString { Key = "CannotLoadSecurity", DefaultValue = "Cannot load specified security library.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot open certificate store.
		/// </summary>
		public static readonly LocalString CannotOpenStore = new LocalString { Key = "CannotOpenStore", DefaultValue = "Cannot open certificate store.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot find specified certificate. 
		/// </summary>
		public static readonly LocalString CannotFindCertificate = new LocalString { Key = "CannotFindCertificate", DefaultValue = "Cannot find specified certificate.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot acquire security credentials.
		/// </summary>
		public static readonly LocalString CannotAcquireCredentials = new LocalString { Key = "CannotAcquireCredentials", DefaultValue = "Cannot acquire security credentials.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot find certificate chain.
		/// </summary>
		public static readonly LocalString CannotFindCertChain = new LocalString { Key = "CannotFindCertChain", DefaultValue = "Cannot find certificate chain.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Cannot verify certificate chain.
		/// </summary>
		public static readonly LocalString CannotVerifyCertChain = new LocalString { Key = "CannotVerifyCertChain", DefaultValue = "Cannot verify certificate chain.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Error during handshake.
		/// </summary>
		public static readonly LocalString ErrorHandshake = new LocalString { Key = "ErrorHandshake", DefaultValue = "Error during handshake.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Error verifying certificate.
		/// </summary>
		public static readonly LocalString ErrorVerifyCertificate = new LocalString { Key = "ErrorVerifyCertificate", DefaultValue = "Error verifying certificate.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Could not find client certificate.
		/// </summary>
		public static readonly LocalString CouldnotFindClientCert = new LocalString { Key = "CouldnotFindClientCert", DefaultValue = "Could not find client certificate.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Could not find server certificate.
		/// </summary>
		public static readonly LocalString CouldnotFindServerCert = new LocalString { Key = "CouldnotFindServerCert", DefaultValue = "Could not find server certificate.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Error encrypting data.
		/// </summary>
		public static readonly LocalString ErrorEncrypting = new LocalString { Key = "ErrorEncrypting", DefaultValue = "Error encrypting data.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Error decrypting data.
		/// </summary>
		public static readonly LocalString ErrorDencrypting = new LocalString { Key = "ErrorDencrypting", DefaultValue = "Error decrypting data.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Protocol family not supported.
		/// </summary>
		public static readonly LocalString ProtocolNotSupported = new LocalString { Key = "ProtocolNotSupported", DefaultValue = "Protocol family not supported.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Address family not supported by protocol family.
		/// </summary>
		public static readonly LocalString AddressNotSupported = new LocalString { Key = "AddressNotSupported", DefaultValue = "Address family not supported by protocol family.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Address already in use.
		/// </summary>
		public static readonly LocalString AdressAlreadyInUse = new LocalString { Key = "AdressAlreadyInUse", DefaultValue = "Address already in use.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't assign requested address.
		/// </summary>
		public static readonly LocalString CantAssignAddress = new LocalString { Key = "CantAssignAddress", DefaultValue = "Can't assign requested address.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Network is down.
		/// </summary>
		public static readonly LocalString NetworkDown = new LocalString { Key = "NetworkDown", DefaultValue = "Network is down.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Network is unreachable.
		/// </summary>
		public static readonly LocalString NetworkUnreachable = new LocalString { Key = "NetworkUnreachable", DefaultValue = "Network is unreachable.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Net dropped connection or reset.
		/// </summary>
		public static readonly LocalString DroppedConnection = new LocalString { Key = "DroppedConnection", DefaultValue = "Net dropped connection or reset.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Software caused connection abort.
		/// </summary>
		public static readonly LocalString SoftwareAbort = new LocalString { Key = "SoftwareAbort", DefaultValue = "Software caused connection abort.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Connection reset by peer.
		/// </summary>
		public static readonly LocalString ConnectionReset = new LocalString { Key = "ConnectionReset", DefaultValue = "Connection reset by peer.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Socket is already connected.
		/// </summary>
		public static readonly LocalString SocketConnected = new LocalString { Key = "SocketConnected", DefaultValue = "Socket is already connected.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Socket is not connected.
		/// </summary>
		public static readonly LocalString SocketNotConnected = new LocalString { Key = "SocketNotConnected", DefaultValue = "Socket is not connected.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Can't send after socket shutdown.
		/// </summary>
		public static readonly LocalString CantSendAfterShutdown = new LocalString { Key = "CantSendAfterShutdown", DefaultValue = "Can't send after socket shutdown.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Connection timed out.
		/// </summary>
		public static readonly LocalString ConnectionTimeout = new LocalString { Key = "ConnectionTimeout", DefaultValue = "Connection timed out.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Connection refused.
		/// </summary>
		public static readonly LocalString ConnectionRefused = new LocalString { Key = "ConnectionRefused", DefaultValue = "Connection refused.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// File name too long.
		/// </summary>
		public static readonly LocalString FileNameTooLong = new LocalString { Key = "FileNameTooLong", DefaultValue = "File name too long.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Host is down.
		/// </summary>
		public static readonly LocalString HostDown = new LocalString { Key = "HostDown", DefaultValue = "Host is down.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// No route to host.
		/// </summary>
		public static readonly LocalString NoRoute = new LocalString { Key = "NoRoute", DefaultValue = "No route to host.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Network subsystem is unavailable.
		/// </summary>
		public static readonly LocalString NetworkUnavailable = new LocalString { Key = "NetworkUnavailable", DefaultValue = "Network subsystem is unavailable.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Host not found.
		/// </summary>
		public static readonly LocalString HostNotFound = new LocalString { Key = "HostNotFound", DefaultValue = "Host not found.", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Non-authoritative 'Host not found' (try again or check DNS setup).
		/// </summary>
		public static readonly LocalString HostNotFoundTryAgain = new LocalString { Key = "HostNotFoundTryAgain", DefaultValue = "Non-authoritative 'Host not found' (try again or check DNS setup).", Section = typeof(HtmlmailersStatusCode).Name};
		/// <summary>
		/// Valid name, no data record (check DNS setup).
		/// </summary>
		public static readonly LocalString NoDataRecord = new LocalString { Key = "NoDataRecord", DefaultValue = "Valid name, no data record (check DNS setup).", Section = typeof(HtmlmailersStatusCode).Name};
	}
}
