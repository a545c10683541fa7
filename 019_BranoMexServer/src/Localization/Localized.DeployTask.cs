/*
 * Holds the message texts for deploying software to a remote Windows computer. They cover
 * connecting over DCOM and WMI, adding and restoring registry keys for MSI, creating and hiding a
 * folder and share, and copying the package. Later texts report running the installation command,
 * deleting the share and folder, waiting for the communication service, disconnecting from another
 * Console, and checking that the protection service started. Each entry is a static readonly
 * LocalString with a Key, an English DefaultValue and a Section that nameof ties to this class
 * name. Every text except two one-word fragments opens with the HostJob[{0}] prefix.
 */
using BranoMex.Localization;

#pragma warning disable 1591

namespace BranoMex.Server.Localization
{
	public static class DeployTask
	{
		/// <summary>
		/// Three slots, {0} to {2}; if this text goes to String.Format with fewer arguments than
		/// the highest index needs, the call throws FormatException.
		/// </summary>
		public static readonly LocalString Connecting = new LocalString
		{
			Key = "Connecting",
			DefaultValue = "HostJob[{0}]: Connecting to {1} using {2} user credentials",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// A short text that AccessDeniedDetails can follow with a longer one; both keep the same
		/// HostJob[{0}] prefix.
		/// </summary>
		public static readonly LocalString AccessDenied = new LocalString
		{
			Key = "AccessDenied",
			DefaultValue = "HostJob[{0}]: Connection failed. Access is denied.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString CheckEamInstalledError = new LocalString
		{
			Key = "CheckEamInstalledError",
			DefaultValue = "HostJob[{0}]: Error occurred while checking remote computer for installed {1}.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString AccessDeniedDetails = new LocalString
		{
			Key = "AccessDeniedDetails",
			DefaultValue = "HostJob[{0}]: Remote credentials are incorrect or the user does not have remote access to the computer through DCOM. ",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Pairs with RemoteComputerDoesNotRespondDetails below in the same short-then-details
		/// shape as the access-denied texts.
		/// </summary>
		public static readonly LocalString RemoteComputerDoesNotRespond = new LocalString
		{
			Key = "RemoteComputerDoesNotRespond",
			DefaultValue = "HostJob[{0}]: Connection failed. Remote computer doesn't respond.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString RemoteComputerDoesNotRespondDetails = new LocalString
		{
			Key = "RemoteComputerDoesNotRespondDetails",
			DefaultValue = "HostJob[{0}]: The computer doesn't exist or the Windows Firewall is blocking the connection.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString WrongOptions = new LocalString
		{
			Key = "WrongOptions",
			DefaultValue = "HostJob[{0}]: Connection failed due to incorrect connection options.",
			Section = nameof(DeployTask)
		};
		
		/// <summary>
		/// A group of four texts: a heading for adding MSI registry keys, one text per key added or
		/// set, and a heading for restoring them.
		/// </summary>
		public static readonly LocalString AddingRegistryMsiKeys = new LocalString
		{
			Key = "AddingRegistryMsiKeys",
			DefaultValue = "HostJob[{0}]: Adding registry keys for MSI",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// The C# literal \\ becomes a single backslash, so with {1} = HKLM and {2} = Software the
		/// text shows HKLM\Software, followed by the return code in {3}.
		/// </summary>
		public static readonly LocalString AddingRegistryKey = new LocalString
		{
			Key = "AddingRegistryKey",
			DefaultValue = "HostJob[{0}]: Adding registry key:{1}\\{2}. Return code:{3}",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Needs six arguments, {0} to {5}: the key path in {1} and {2}, a name and value in {3}
		/// and {4}, and the return code in {5}.
		/// </summary>
		public static readonly LocalString SettingRegistryKey = new LocalString
		{
			Key = "SettingRegistryKey",
			DefaultValue = "HostJob[{0}]: SettingRegistryKey registry key:{1}\\{2} {3}:{4}. Return code:{5}",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString RestoreRegistryMsiKeys = new LocalString
		{
			Key = "RestoreRegistryMsiKeys",
			DefaultValue = "HostJob[{0}]: Restore registry keys for MSI",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString ServiceInstalled = new LocalString
		{
			Key = "ServiceInstalled",
			DefaultValue = "HostJob[{0}]: {1} service is {2} installed",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString ServiceRunning = new LocalString
		{
			Key = "ServiceRunning",
			DefaultValue = "HostJob[{0}]: {1} service is {2} running",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// A bare fragment with no prefix or placeholder. It fits the {2} slot of ServiceInstalled
		/// and ServiceRunning, giving "{1} service is already installed".
		/// </summary>
		public static readonly LocalString Already = new LocalString
		{
			Key = "Already",
			DefaultValue = "already",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Also a bare fragment: in ServiceRunning with {1} = X it gives "X service is not
		/// running". It also fits the "was {2} deleted" slot of ShareDeleted and
		/// TryingToDeleteFolder.
		/// </summary>
		public static readonly LocalString Not = new LocalString
		{
			Key = "Not",
			DefaultValue = "not",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Only the {0} slot; the text names no computer.
		/// </summary>
		public static readonly LocalString DeployCanceledDueToInstallerRunning = new LocalString
		{
			Key = "DeployCanceledDueToInstallerRunning",
			DefaultValue = "HostJob[{0}]: The installer is already running. If you want to try again, please cancel the running deploy.",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Key and field name differ here: the Key string is ImpossibleGetTempFolder.
		/// </summary>
		public static readonly LocalString ImpossibleGetRemoteTempFolder = new LocalString
		{
			Key = "ImpossibleGetTempFolder",
			DefaultValue = "HostJob[{0}]: Impossible to obtain remote TEMP folder via WMI",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString ImpossibleGetRemoteSystem = new LocalString
		{
			Key = "ImpossibleGetRemoteSystem",
			DefaultValue = "HostJob[{0}]: Impossible to obtain properties of remote system via WMI",
			Section = nameof(DeployTask)
		};		

		/// <summary>
		/// Creating, hiding and sharing the folder each report a result value. Creating and hiding
		/// put it in {2}; CreateShare needs four arguments and puts it in {3}.
		/// </summary>
		public static readonly LocalString CreatingFolder = new LocalString
		{
			Key = "CreatingFolder",
			DefaultValue = "HostJob[{0}]: Creating folder '{1}' result: {2}",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString HidingFolder = new LocalString
		{
			Key = "HidingFolder",
			DefaultValue = "HostJob[{0}]: Hiding folder '{1}' result: {2}",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString CreateShare = new LocalString
		{
			Key = "CreateShare",
			DefaultValue = "HostJob[{0}]: CreateTask share '{1}' for folder '{2}' was finished with code: {3}",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Unlike the three texts above, this one reports that the deploy stopped, and it names
		/// only the share in {1}.
		/// </summary>
		public static readonly LocalString ShareWasNotCreated = new LocalString
		{
			Key = "ShareWasNotCreated",
			DefaultValue = "HostJob[{0}]: Remote share '{1}' was not created. Deploy process canceled. Ensure that corresponding user has privileges to create folder in Temp folder.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString ExecutingCopyingPackage = new LocalString
		{
			Key = "ExecutingCopyingPackage",
			DefaultValue = "HostJob[{0}]: Create and copy package",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString CreatePackageFailed = new LocalString
		{
			Key = "CreatePackageFailed",
			DefaultValue = "HostJob[{0}]: Create of package to computer '{1}' failed.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString CopyingPackageFailed = new LocalString
		{
			Key = "CopyingPackageFailed",
			DefaultValue = "HostJob[{0}]: Copy of package to computer '{1}' failed.",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Only {0}; unlike CopyingPackageFailed, it names no computer.
		/// </summary>
		public static readonly LocalString FileCopyFailed = new LocalString
		{
			Key = "FileCopyFailed",
			DefaultValue = "HostJob[{0}]: An internal error has occurred. Copying file failed",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString CopyingFile = new LocalString
		{
			Key = "CopyingFile",
			DefaultValue = "HostJob[{0}]: Copying file from '{1}' to '{2}'...",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString InstallationFileWasNotCopied = new LocalString
		{
			Key = "InstallationFileWasNotCopied",
			DefaultValue = "HostJob[{0}]: Installation file was not copied.",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Pairs with InstallationCommandCalled: the same command text in {1}, then the return code
		/// in {2} of the second text.
		/// </summary>
		public static readonly LocalString ExecutingInstallationCommand = new LocalString
		{
			Key = "ExecutingInstallationCommand",
			DefaultValue = "HostJob[{0}]: Executing installation command: '{1}'",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString InstallationCommandCalled = new LocalString
		{
			Key = "InstallationCommandCalled",
			DefaultValue = "HostJob[{0}]: Installation command '{1}' called with return code: '{2}'",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString ShareDeleted = new LocalString
		{
			Key = "ShareDeleted",
			DefaultValue = "HostJob[{0}]: Share '{1}' was {2} deleted",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// The field name says "trying", but the text has the same "was {2} deleted" shape as
		/// ShareDeleted, with {1} naming the folder.
		/// </summary>
		public static readonly LocalString TryingToDeleteFolder = new LocalString
		{
			Key = "TryingToDeleteFolder",
			DefaultValue = "HostJob[{0}]: Folder '{1}' was {2} deleted",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString InstallationFileDoesNotExist = new LocalString
		{
			Key = "InstallationFileDoesNotExist",
			DefaultValue = "HostJob[{0}]: Installation file [{1}] does not exist",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Only {0}; the text names no installer and no computer.
		/// </summary>
		public static readonly LocalString CorrectEAMInstallerIsNotDownloaded = new LocalString
		{
			Key = "CorrectEAMInstallerIsNotDownloaded",
			DefaultValue = "HostJob[{0}]: Correct installer according to an operation system bit is not downloaded.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString RedeployCommServiceError = new LocalString
		{
			Key = "RedeployCommServiceError",
			DefaultValue = "HostJob[{0}]: Communication service was not started for computer '{1}' ",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Four connection texts follow in turn: checking, waiting, then time-out or started. The
		/// Keys spell Eam in mixed case while the field names use EAM.
		/// </summary>
		public static readonly LocalString CheckingEAMConnection = new LocalString
		{
			Key = "CheckingEamConnection",
			DefaultValue = "HostJob[{0}]: Checking {1} communication connection for computer '{2}'",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString WaitingEAMConnection = new LocalString
		{
			Key = "WaitingEamConnection",
			DefaultValue = "HostJob[{0}]: Waiting for {1} communication connection for computer '{2}'",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString EAMConnectionTimeOutError = new LocalString
		{
			Key = "EamConnectionTimeOutError",
			DefaultValue = "HostJob[{0}]: Time out error. Communication service was not started for computer '{1}' ",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString EAMConnectionSuccessed = new LocalString
		{
			Key = "EamConnectionSuccessed",
			DefaultValue = "HostJob[{0}]: Communication service started for computer '{1}' ",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString AntimalwareAlreadyConnected = new LocalString
		{
			Key = "AntimalwareAlreadyConnected ",
			DefaultValue = "HostJob[{0}]: {1} on computer '{2}' already connected to the Console",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString RemoteWindowsIsNotSupported = new LocalString
		{
			Key = "RemoteWindowsIsNotSupported",
			DefaultValue = "HostJob[{0}]: Deployment is not available because '{1}' has unsupported version of Windows",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// Opens with the same sentence as AntimalwareAlreadyConnected, with {1} and {2} in the
		/// same places, and adds that the service will be disconnected.
		/// </summary>
		public static readonly LocalString ComserviceAlreadyInstalledDifferentConsole = new LocalString
		{
			Key = "ComserviceAlreadyInstalledDifferentConsole",
			DefaultValue = "HostJob[{0}]: {1} on computer '{2}' already connected to the Console. It will be disconected.",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// The {1} argument appears at three points in the text, so one value fills all of them;
		/// {2} names the computer.
		/// </summary>
		public static readonly LocalString DeinstallCommServiceError = new LocalString
		{
			Key = "DeinstallCommServiceError",
			DefaultValue = "HostJob[{0}]: Impossible to disconnect {1} on computer '{2}' from another Console. Use Disconnect_EAM_from_LORDEMEX.bat to disconnect {1} or uninstall {1} before reconnection. Please check documentation for details.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString AntimalwareWasDisconnectedFromAnotherConsole = new LocalString
		{
			Key = "AntimalwareWasDisconnectedFromAnotherConsole ",
			DefaultValue = "HostJob[{0}]: {1} on computer '{2}' was disconnected from another Console.",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// InstallationStarted and InstallationFinished take the same two arguments, {0} and {1}.
		/// </summary>
		public static readonly LocalString InstallationStarted = new LocalString
		{
			Key = "InstallationStarted",
			DefaultValue = "HostJob[{0}]: {1} installation started. Wait for installation process...",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString InstallationFinished = new LocalString
		{
			Key = "InstallationFinished",
			DefaultValue = "HostJob[{0}]: {1} installation is complete.",
			Section = nameof(DeployTask)
		};

		/// <summary>
		/// A group of three texts about the protection service start: this message, a short form
		/// with three slots ({1} and {2} in "of {1} to {2}"), and a details text.
		/// </summary>
		public static readonly LocalString ServiceStatus = new LocalString
		{
			Key = "ServiceStatus",
			DefaultValue = "HostJob[{0}]: Protection service of {1} was not started in proper time.",
			Section = nameof(DeployTask)
		};

		public static readonly LocalString ServiceStatusShort = new LocalString
		{
			Key = "ServiceStatusShort",
			DefaultValue = "HostJob[{0}]: Installation of {1} to {2} failed.",
			Section = nameof(DeployTask)
		};


		public static readonly LocalString ServiceStatusDetails = new LocalString
		{
			Key = "ServiceStatusDetails",
			DefaultValue = "HostJob[{0}]: Some remote security settings are incorrect. Please consult {1} documentation.",
			Section = nameof(DeployTask)
		};
	}
}
