/*
 * Holds the localizable progress and error texts for remotely installing the anti-malware client
 * on a Windows computer. The texts name the stages of a deployment. It starts by connecting with
 * given credentials and handling access-denied, no-response and bad-option failures. It then
 * checks whether the product or its installer is already present and prepares MSI registry keys
 * when UAC exists. Next it creates, hides and shares a remote temp folder, then copies and runs
 * the package. It finally removes the share and folder, waits for the communication service and
 * sends the enterprise key. Every field is a LocalString filed under Section "DeployTask". {0} is
 * the host job in all but the Already and Not fragments, which hold no placeholders.
 */
using System;
using System.Linq;
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceModel;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Entities;
using BranoMex.Impersonation;
using BranoMex.Localization;
using BranoMex.Log;
using BranoMex.WMI.RemoteProcessCaller;
using Microsoft.Win32;

namespace BranoMex.Tasks.Localization
{
    /// <summary>
    /// Holds only static fields. Each entry's Section is computed from typeof(DeployTask).Name, so
    /// renaming the class would move every entry here to a different section and detach existing
    /// translations.
    /// </summary>
    public static class DeployTask
    {
        #region Localized messages

        /// <summary>
        /// {1} is the target computer and {2} the account whose credentials are used. For example,
        /// job 7, computer PC01 and user admin give "HostJob[7]: Connecting to PC01 using admin
        /// user credentials".
        /// </summary>
        public static readonly LocalString Connecting = new LocalString
            {
                Key = "Connecting",
                DefaultValue = "HostJob[{0}]: Connecting to {1} using {2} user credentials",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString AccessDenied = new LocalString
            {
                Key = "AccessDenied",
                DefaultValue = "HostJob[{0}]: Connection failed. Access is denied.",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} carries the error text of the failed check, appended after the colon as given.
        /// </summary>
        public static readonly LocalString CheckEamInstalledError = new LocalString
        {
            Key = "CheckEamInstalledError",
            DefaultValue = "HostJob[{0}]: Error occurred while checking remote computer for installed Ralnetro Anti-Malware: {1}",
            Section = typeof(DeployTask).Name
        };

        /// <summary>
        /// This _Details text pairs with AccessDenied and gives the likely cause as a follow-up
        /// line. Like its short partner, it takes only the job number.
        /// </summary>
        public static readonly LocalString AccessDenied_Details = new LocalString
            {
                Key = "AccessDenied_Details",
                DefaultValue = "HostJob[{0}]: Remote credentials are incorrect or the user does not have remote access to the computer through DCOM. ",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This is the short message for a target that does not answer.
        /// RemoteComputerDoesNotRespond_Details below carries the possible causes and also takes
        /// only the job.
        /// </summary>
        public static readonly LocalString RemoteComputerDoesNotRespond = new LocalString
            {
                Key = "RemoteComputerDoesNotRespond",
                DefaultValue = "HostJob[{0}]: Connection failed. Remote computer doesn't respond.",
                Section = typeof (DeployTask).Name
            };
            
        public static readonly LocalString RemoteComputerDoesNotRespond_Details = new LocalString
            {
                Key = "RemoteComputerDoesNotRespond_Details",
                DefaultValue = "HostJob[{0}]: The computer doesn't exist or the Windows Firewall is blocking the connection.",
                Section = typeof (DeployTask).Name
            };
            
        /// <summary>
        /// This entry has no _Details partner, so this one line is all that is logged for bad
        /// connection options.
        /// </summary>
        public static readonly LocalString WrongOptions = new LocalString
            {
                Key = "WrongOptions",
                DefaultValue = "HostJob[{0}]: Connection failed due to incorrect connection options.",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This is logged in place of the MSI registry steps below when the target has no UAC.
        /// </summary>
        public static readonly LocalString AddingRegistryMsiKeysMissed = new LocalString
        {
            Key = "AddingRegistryMsiKeysMissed",
            DefaultValue = "HostJob[{0}]: Adding registry keys for MSI was skipped because the target system does not have UAC",
            Section = typeof(DeployTask).Name
        };

        public static readonly LocalString AddingRegistryMsiKeys = new LocalString
            {
                Key = "AddingRegistryMsiKeys",
                DefaultValue = "HostJob[{0}]: Adding registry keys for MSI",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} and {2} are joined by one backslash (doubled in the C# literal), and {3} is the
        /// return code. For example, "HKLM", "Software\X" and 0 give "Adding registry
        /// key:HKLM\Software\X. Return code:0".
        /// </summary>
        public static readonly LocalString AddingRegistryKey = new LocalString
            {
                Key = "AddingRegistryKey",
                DefaultValue = "HostJob[{0}]: Adding registry key:{1}\\{2}. Return code:{3}",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This entry has six slots: {1}\{2} is the key path, {3}:{4} the value name and data, and
        /// {5} the return code.
        /// </summary>
        public static readonly LocalString SettingRegistryKey = new LocalString
            {
                Key = "SettingRegistryKey",
                DefaultValue = "HostJob[{0}]: SettingRegistryKey registry key:{1}\\{2} {3}:{4}. Return code:{5}",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This is the counterpart of AddingRegistryMsiKeys for the step that restores the MSI
        /// registry keys.
        /// </summary>
        public static readonly LocalString RestoreRegistryMsiKeys = new LocalString
            {
                Key = "RestoreRegistryMsiKeys",
                DefaultValue = "HostJob[{0}]: Restore registry keys for MSI",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} is the service name and {2} a qualifier word placed before "installed". The Already
        /// and Not fragments below fit that slot.
        /// </summary>
        public static readonly LocalString ServiceInstalled = new LocalString
            {
                Key = "ServiceInstalled",
                DefaultValue = "HostJob[{0}]: {1} service is {2} installed",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This uses the same layout as ServiceInstalled, with {2} placed before "running".
        /// </summary>
        public static readonly LocalString ServiceRunning = new LocalString
            {
                Key = "ServiceRunning",
                DefaultValue = "HostJob[{0}]: {1} service is {2} running",
                Section = typeof (DeployTask).Name
            };
        /// <summary>
        /// This is a bare word with no prefix or placeholder. Put into {2} of ServiceRunning, it
        /// gives for example "HostJob[3]: X service is already running". Because it is translated
        /// on its own, a translator sees it apart from the sentence it joins.
        /// </summary>
        public static readonly LocalString Already = new LocalString
            {
                Key = "Already",
                DefaultValue = "already",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This fits the same slots. It also fits the {2} slot of ShareDeleted and
        /// TryingToDeleteFolder, giving for example "Share 'S' was not deleted".
        /// </summary>
        public static readonly LocalString Not = new LocalString
            {
                Key = "Not",
                DefaultValue = "not",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This and the next entry are the two texts for a deployment that stops early because the
        /// product or its installer is found already on the target.
        /// </summary>
        public static readonly LocalString DeployCanceledDueToServiceInstalled = new LocalString
            {
                Key = "DeployCanceledDueToServiceInstalled",
                DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware is already installed. It will be connected to Console.",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString DeployCanceledDueToInstallerRunning = new LocalString
            {
                Key = "DeployCanceledDueToInstallerRunning",
                DefaultValue = "HostJob[{0}]: The installer is already running. If you want to try again, please cancel the running deploy.",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// The lookup Key is "ImpossibleGetTempFolder", not the field name, so translations are
        /// filed under that key.
        /// </summary>
        public static readonly LocalString ImpossibleGetRemoteTempFolder = new LocalString
            {
                Key = "ImpossibleGetTempFolder",
                DefaultValue = "HostJob[{0}]: Impossible to obtain remote TEMP folder via WMI",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString ImpossibleGetRemoteSystem = new LocalString
            {
                Key = "ImpossibleGetRemoteSystem",
                DefaultValue = "HostJob[{0}]: Impossible to obtain properties of remote system via WMI",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {2} here, like {2} of HidingFolder and {3} of CreateShare, carries the result of the
        /// remote operation as the caller passes it.
        /// </summary>
        public static readonly LocalString CreatingFolder = new LocalString
            {
                Key = "CreatingFolder",
                DefaultValue = "HostJob[{0}]: Creating folder '{1}' result: {2}",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString HidingFolder = new LocalString
            {
                Key = "HidingFolder",
                DefaultValue = "HostJob[{0}]: Hiding folder '{1}' result: {2}",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString CreateShare = new LocalString
            {
                Key = "CreateShare",
                DefaultValue = "HostJob[{0}]: CreateTask share '{1}' for folder '{2}' was finished with code: {3}",
                Section = typeof (DeployTask).Name
            };
        /// <summary>
        /// {1} is the share name. The text tells the user that the deployment stops at this point.
        /// </summary>
        public static readonly LocalString ShareWasNotCreated = new LocalString
            {
                Key = "ShareWasNotCreated",
                DefaultValue = "HostJob[{0}]: Remote share '{1}' was not created. Deploy process canceled. Ensure that corresponding user has privileges to create folder in Temp folder.",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString ExecutingCopyingPackage = new LocalString
            {
                Key = "ExecutingCopyingPackage",
                DefaultValue = "HostJob[{0}]: Create and copy package",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This and CopyingPackageFailed both take the computer as {1} and differ only in the step
        /// they name.
        /// </summary>
        public static readonly LocalString CreatePackageFailed = new LocalString
            {
                Key = "CreatePackageFailed",
                DefaultValue = "HostJob[{0}]: Create of package to computer '{1}' failed.",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString CopyingPackageFailed = new LocalString
            {
                Key = "CopyingPackageFailed",
                DefaultValue = "HostJob[{0}]: Copy of package to computer '{1}' failed.",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This takes only the job. The source and target paths appear only in CopyingFile below,
        /// as {1} and {2}.
        /// </summary>
        public static readonly LocalString FileCopyFailed = new LocalString
            {
                Key = "FileCopyFailed",
                DefaultValue = "HostJob[{0}]: An internal error has occurred. Copying file failed",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString CopyingFile = new LocalString
            {
                Key = "CopyingFile",
                DefaultValue = "HostJob[{0}]: Copying file from '{1}' to '{2}'...",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString InstallationFileWasNotCopied = new LocalString
            {
                Key = "InstallationFileWasNotCopied",
                DefaultValue = "HostJob[{0}]: Installation file was not copied.",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} is the full command line, shown in quotes.
        /// </summary>
        public static readonly LocalString ExecutingInstallationCommand = new LocalString
            {
                Key = "ExecutingInstallationCommand",
                DefaultValue = "HostJob[{0}]: Executing installation command: '{1}'",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} repeats the command logged by ExecutingInstallationCommand, and {2} is its return
        /// code.
        /// </summary>
        public static readonly LocalString InstallationCommandCalled = new LocalString
            {
                Key = "InstallationCommandCalled",
                DefaultValue = "HostJob[{0}]: Installation command '{1}' called with return code: '{2}'",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} is the share name. {2} is a qualifier such as the Not fragment, so a failed deletion
        /// reads "was not deleted".
        /// </summary>
        public static readonly LocalString ShareDeleted = new LocalString
            {
                Key = "ShareDeleted",
                DefaultValue = "HostJob[{0}]: Share '{1}' was {2} deleted",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString TryingToDeleteFolder = new LocalString
            {
                Key = "TryingToDeleteFolder",
                DefaultValue = "HostJob[{0}]: Folder '{1}' was {2} deleted",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// {1} is the installation file path, shown in square brackets.
        /// </summary>
        public static readonly LocalString InstallationFileDoesNotExist = new LocalString
            {
                Key = "InstallationFileDoesNotExist",
                DefaultValue = "HostJob[{0}]: Installation file [{1}] does not exist",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString EnterpriseKeyRegisterFailed = new LocalString
            {
                Key = "EnterpriseKeyRegisterFailed",
                DefaultValue = "HostJob[{0}]: Enterprise key has not been registered.",
                Section = typeof (DeployTask).Name
            };

        public static readonly LocalString SettingEnterpriseKey = new LocalString
            {
                Key = "SettingEnterpriseKey",
                DefaultValue = "HostJob[{0}]: Setting enterprise key",
                Section = typeof (DeployTask).Name
            };

        /// <summary>
        /// This has the same sentence as the tail of EAMConnectionTimeOutError but its own Key, so
        /// the two can be translated separately.
        /// </summary>
        public static readonly LocalString RedeployCommServiceError = new LocalString
            {
                Key = "RedeployCommServiceError",
                DefaultValue = "HostJob[{0}]: Communication service was not started for computer '{1}' ",
                Section = typeof(DeployTask).Name
            };

        /// <summary>
        /// These four connection texts reuse the Keys of the ChangeLicenseTask entries but live in
        /// Section "DeployTask". Here each one takes the job as {0} and the computer as {1}.
        /// </summary>
        public static readonly LocalString CheckingEAMConnection = new LocalString
        { 
            Key = "CheckingEamConnection",
            DefaultValue = "HostJob[{0}]: Checking Ralnetro Anti-Malware communication connection for computer '{1}'",
            Section = typeof(DeployTask).Name
        };

        public static readonly LocalString WaitingEAMConnection = new LocalString
        {
            Key = "WaitingEamConnection",
            DefaultValue = "HostJob[{0}]: Waiting for Ralnetro Anti-Malware communication connection for computer '{1}'",
            Section = typeof(DeployTask).Name
        };

        public static readonly LocalString EAMConnectionTimeOutError = new LocalString
        {
            Key = "EamConnectionTimeOutError",
            DefaultValue = "HostJob[{0}]: Time out error. Communication service was not started for computer '{1}' ",
            Section = typeof(DeployTask).Name
        };

        public static readonly LocalString EAMConnectionSuccessed = new LocalString
        {
            Key = "EamConnectionSuccessed",
            DefaultValue = "HostJob[{0}]: Communication service started for computer '{1}' ",
            Section = typeof(DeployTask).Name
        };
        
        public static readonly LocalString AntimalwareAlreadyConnected = new LocalString
        {
            Key = "AntimalwareAlreadyConnected ",
            DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware on computer '{1}' already connected to the Console",
            Section = typeof(DeployTask).Name  
        };

        /// <summary>
        /// {1} is the computer whose Windows version is not supported.
        /// </summary>
        public static readonly LocalString RemoteWindowsIsNotSupported = new LocalString
        {
            Key = "RemoteWindowsIsNotSupported",
            DefaultValue = "HostJob[{0}]: Deployment is not available because '{1}' has unsupported version of Windows",
            Section = typeof(DeployTask).Name  
        };

        /// <summary>
        /// This and the next two texts cover a client found linked to another console: the notice
        /// that it will be disconnected, the failure to disconnect, and the success. Each takes the
        /// computer as {1}.
        /// </summary>
        public static readonly LocalString ComserviceAlreadyInstalledDifferentConsole = new LocalString
        {
            Key = "ComserviceAlreadyInstalledDifferentConsole",
            DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware on computer '{1}' already connected to the Console. It will be disconected.",
            Section = typeof(DeployTask).Name  
        };

        public static readonly LocalString DeinstallCommServiceError = new LocalString
        {
            Key = "DeinstallCommServiceError",
            DefaultValue = "HostJob[{0}]: Impossible to disconnect Ralnetro Anti-Malware on computer '{1}' from another Console. Use Disconnect_EAM_from_LORDEMEX.bat to disconnect Ralnetro Anti-Malware or uninstall Ralnetro Anti-Malware before reconnection. Please check documentation for details.",
            Section = typeof(DeployTask).Name  
        };

        public static readonly LocalString AntimalwareWasDisconnectedFromAnotherConsole = new LocalString
        {
            Key = "AntimalwareWasDisconnectedFromAnotherConsole ",
            DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware on computer '{1}' was disconnected from another Console.",
            Section = typeof(DeployTask).Name  
        };

        /// <summary>
        /// {1} is the computer for which no enterprise key is defined. The text states the key
        /// cannot be sent.
        /// </summary>
        public static readonly LocalString EnterpriseKeyEmptyError = new LocalString
        {
            Key = "EnterpriseKeyEmptyError",
            DefaultValue = "HostJob[{0}]: Not possible to send enterprise key for '{1}'. Enterprise key is not defined.",
            Section = typeof(DeployTask).Name  
        };

        /// <summary>
        /// This and InstallationFinished take only the job. They bracket the wait for the remote
        /// installer.
        /// </summary>
        public static readonly LocalString InstallationStarted = new LocalString
        {
            Key = "InstallationStarted",
            DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware installation started. Wait for installation process...",
            Section = typeof(DeployTask).Name  
        };

        public static readonly LocalString InstallationFinished = new LocalString
        {
            Key = "InstallationFinished",
            DefaultValue = "HostJob[{0}]: Ralnetro Anti-Malware installation is complete.",
            Section = typeof(DeployTask).Name  
        };
        
        /// <summary>
        /// ServiceStatus and ServiceStatusShort take the computer as {1}. ServiceStatusDetails
        /// below takes only the job and gives the likely cause.
        /// </summary>
        public static readonly LocalString ServiceStatus = new LocalString
        {
            Key = "ServiceStatus",
            DefaultValue = "HostJob[{0}]: Protection service of {1} was not started in proper time.",
            Section = typeof (DeployTask).Name
        };

        public static readonly LocalString ServiceStatusShort = new LocalString
        {
            Key = "ServiceStatusShort",
            DefaultValue = "HostJob[{0}]: Installation of Ralnetro Anti-Malware to {1} failed.",
            Section = typeof(DeployTask).Name
        };


        public static readonly LocalString ServiceStatusDetails = new LocalString
        {
            Key = "ServiceStatusDetails",
            DefaultValue = "HostJob[{0}]: Some remote security settings are incorrect. Please consult Ralnetro Enterprise Console documentation.",
            Section = typeof(DeployTask).Name
        };

        #endregion    
    }
}
