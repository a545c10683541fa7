using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Tasks;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.Server.Communications;
using BranoMex.Server.InstallationPackages;
using BranoMex.Server.Localization;
using BranoMex.Server.Update;
using BranoMex.WMI;
using BranoMex.WMI.Win32Classes;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Management;
using System.Net;
using System.Runtime.InteropServices;
using System.Threading;
using CimDataFile = BranoMex.WMI.Win32Classes.CimDataFile;
using Paths = BranoMex.Common.Paths;
namespace BranoMex.Server.Tasks.Operations
{

    internal sealed class Deploy : OperationDefinition
    {
        private const string PROTECTION_SERVICE_NAME = "a2AntiMalware";
        private const string COMM_SERVICE_NAME = "ValdevexCommService";
        private const string COMM_SERVICE_FILE_NAME = "CommService.exe";
        private const string PACKAGE_FILE = "Package.dat";
        private const string WMIProvider = "WMIProvider";
        private const string SHARED_FOLDER_NAME = "SharedFolderName";
        private const string SHARED_FOLDER_PATH = "SharedFolderpath";
        private const string OS = "OSArchitecture";
        private const string IS_SET_CURRENT_USER_ALWAYS_INSTALL_ELEVATED_NAME = "IsSetCurrentUserAlwaysInstallElevated";
        private const string IS_SET_LOCAL_MACHINE_ALWAYS_INSTALL_ELEVATED_NAME = "IsSetLocalMachineAlwaysInstallElevated";
        private const string PROTECTION_SERVICE_INSTALLED_KEY = "a2AntiMalware";
        private const string COMMUNICATION_SERVICE_INSTALLED_KEY = "ValdevexCommService";

        #region Public section

        public Deploy()
            : base(GetStepDefinitions())
        {
        }

        #endregion

        #region Private section

        private static Dictionary<OperationStep, OperationStepDefinition> GetStepDefinitions()
        {
            // The dictionary lists the steps in run order. Shared-folder name and path are stored
            // by CreateTempFolder and read by every later step, and the WMI provider is stored by
            // WMILogin and read by all steps after it, so a step cannot be moved ahead of the one
            // that stores what it reads.
            return new Dictionary<OperationStep, OperationStepDefinition>
            {
                {
                    OperationStep.Deploy.CheckComputerConnected,
                    new OperationStepDefinition(CheckComputerConnected)
                },
                {
                    OperationStep.Deploy.WMILogin,
                    new OperationStepDefinition(WMILogin)
                },
                {
                    OperationStep.Deploy.CheckPrerequisites,
                    new OperationStepDefinition(CollectRemoteData)
                },
                {
                    OperationStep.Deploy.SetMsiAlwaysElevated,
                    new OperationStepDefinition(SetMsiAlwaysElevated, skip: ConnectExistAntimalware)
                },
                {
                    OperationStep.Deploy.CreateFolder,
                    new OperationStepDefinition(CreateTempFolder)
                },
                {
                    OperationStep.Deploy.HideFolder,
                    new OperationStepDefinition(HideTempFolder)
                },
                {
                    OperationStep.Deploy.ShareFolder,
                    new OperationStepDefinition(ShareFolder)
                },
                {
                    OperationStep.Deploy.CopyPackage,
                    new OperationStepDefinition(CopyPackage)
                },
                {
                    OperationStep.Deploy.CopyFile,
                    new OperationStepDefinition(CopyInstaller, skip: ConnectExistAntimalware)
                },
                { 
                    OperationStep.Deploy.InstallAntimalware,
                    new OperationStepDefinition(RunInstaller, skip: ConnectExistAntimalware)
                },
                { 
                    OperationStep.Deploy.DisconnectAntimalware,
                    new OperationStepDefinition(DisconnectCommService, skip: DeployOrConnectFirstTimeAntimalware)
                },
                { 
                    OperationStep.Deploy.ConnectCommService,
                    new OperationStepDefinition(StartCommService, skip: DeployAntimalware)
                },
                { 
                    OperationStep.Deploy.CheckComserviceStatus,
                    new OperationStepDefinition(CheckServiceStatus)
                },
                {
                    OperationStep.Deploy.DeleteShare,
                    new OperationStepDefinition(DeleteShare)
                },
                {
                    OperationStep.Deploy.DeleteFolder,
                    new OperationStepDefinition(DeleteFolder)
                },
                {
                    OperationStep.Deploy.UnSetMsiAlwaysElevated,
                    new OperationStepDefinition(UnSetMsiAlwaysElevated, skip: ConnectExistAntimalware)
                },
                {
                    OperationStep.Deploy.WaitAntimalwareConnected,
                    new OperationStepDefinition(WaitAntimalwareConnected)
                }
            };
        }

        /// <summary>
        /// Reads the flag stored by CollectRemoteData. It is false when the key was never stored or
        /// when that step's general catch reset it.
        /// </summary>
        private static bool ConnectExistAntimalware(HostJobExecutionContext context)
        {
            return context.Data.GetData(PROTECTION_SERVICE_INSTALLED_KEY, false);
        }

        /// <summary>
        /// The inverse of ConnectExistAntimalware. A missing key therefore counts as not installed,
        /// and this returns true.
        /// </summary>
        private static bool DeployAntimalware(HostJobExecutionContext context)
        {
            return !context.Data.GetData(PROTECTION_SERVICE_INSTALLED_KEY, false);
        }

        /// <summary>
        /// Depends only on whether the communication service was found by CollectRemoteData. An
        /// absent key counts as not found.
        /// </summary>
        private static bool DeployOrConnectFirstTimeAntimalware(HostJobExecutionContext context)
        {
            return !context.Data.GetData(COMMUNICATION_SERVICE_INSTALLED_KEY, false);
        }

        /// <summary>
        /// Polls the remote service list every 2 seconds until the protection service appears or
        /// DeployWaitTimeout minutes pass. For example, a setting of 5 allows about 150 checks.
        /// </summary>
        private static OperationStepResult CheckServiceStatus(HostJobExecutionContext context)
        {
            try
            {
                // A missing or non-numeric DeployWaitTimeout setting throws here, and the catch
                // below turns that into a step error.
                int minutes = Convert.ToInt32(ServiceDispatcher.GetService<ConfigurationProvider>().GetApplicationConfiguration()[ApplicationConfigEntry.System.DeployWaitTimeout].Value);

                TimeSpan maximumWaitTime = new TimeSpan(0, 0, minutes, 0, 0);
                Stopwatch stopwatch = new Stopwatch();
                stopwatch.Start();

                bool wait = true;
                bool installed = false;
                while (wait)
                {
                    // The time check comes before the lookup, so with a timeout of 0 the service
                    // is never queried and the step reports the warning.
                    wait = stopwatch.ElapsedMilliseconds < maximumWaitTime.TotalMilliseconds;
                    if (wait)
                    {
                        installed = IsServiceInstalled(context.HostJob, context.Environment, GetProvider(context), PROTECTION_SERVICE_NAME, true);
                        wait = !installed;
                    }

                    // This sleep also runs after a successful check, so a found service still adds
                    // 2 seconds before the step returns.
                    Thread.Sleep(2000);
                }
                if (!installed)
                {
                    context.Tools.LogWarning(context.HostJob, DeployTask.ServiceStatus, context.HostJob.JobId, context.Computer);
                    context.Tools.LogWarning(context.HostJob, DeployTask.ServiceStatusDetails, context.Environment.Tools.SkinProvider.LORDEMEXName, context.HostJob.JobId);

                    return context.GetStepError(DeployTask.ServiceStatusShort, context.HostJob.JobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
                }
            }
            catch (Exception error)
            {
                context.Environment.Tools.LogException(context.HostJob, error, TaskManager.GetServiceStatusError, context.HostJob);
                context.Environment.Tools.LogException(context.HostJob, error, TaskManager.GetServiceStatusErrorDetails, context.HostJob);

                return OperationStepResult.Error(error.Message);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Fails if the client already holds a live connection to the server. Otherwise it marks
        /// the computer authorized in the stored record and on the in-memory copy, so both agree
        /// for later steps.
        /// </summary>
        private static OperationStepResult CheckComputerConnected(HostJobExecutionContext context)
        {
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.CheckingEAMConnection, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);

            if (ServiceDispatcher.GetService<ISSLDaemonProvider>().IsComputerConnected(context.Computer.Domain, context.Computer.HostName))
            {
                return context.GetStepError(DeployTask.AntimalwareAlreadyConnected, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
            }

            var result = Context.ComputerInfoProviderService.GetComputerById(context.Computer.ComputerId);
            // The chained assignment sets both objects to true. Writing only the fetched record
            // would leave context.Computer stale.
            context.Computer.IsAuthorized = result.IsAuthorized = true;
            Context.ComputerInfoProviderService.UpdateComputer(result);

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Opens the WMI session that every later step takes from context.Data. The provider is
        /// stored only on success, so failures here leave nothing for GetProvider to return.
        /// </summary>
        private static OperationStepResult WMILogin(HostJobExecutionContext context)
        {
            var environment = context.Environment;
            var networkIdentification = context.NetworkIdentification;
            environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.Connecting, context.HostJob.HostJobId, context.Computer, GetCurrentWindowsIdentityName());

            WMIManagementScopeProvider provider;
            try
            {
                provider = new WMIManagementScopeProvider(context.Computer, context.HostJob, networkIdentification, environment.Tools);
                provider.Connect();
            }
            catch (ManagementException error)
            {
                environment.Tools.LogException(context.HostJob, error, DeployTask.WrongOptions, context.HostJob.HostJobId);

                return context.GetStepError(DeployTask.WrongOptions, context.HostJob.HostJobId);
            }
            catch (UnauthorizedAccessException error)
            {
                environment.Tools.LogException(context.HostJob, error, DeployTask.AccessDenied, context.HostJob.HostJobId);
                environment.Tools.LogException(context.HostJob, error, DeployTask.AccessDeniedDetails, context.HostJob.HostJobId);

                return context.GetStepError(DeployTask.AccessDenied, context.HostJob.HostJobId);
            }
            catch (COMException error)
            {
                int hexErrorCode = error.ErrorCode;
                // This one COM code is mapped to a "remote computer does not respond" error. Any
                // other COMException is rethrown unchanged to the caller.
                if (hexErrorCode == -2147023174)
                {
                    environment.Tools.LogException(context.HostJob, error, DeployTask.RemoteComputerDoesNotRespond, context.HostJob.HostJobId);
                    environment.Tools.LogException(context.HostJob, error, DeployTask.RemoteComputerDoesNotRespondDetails, context.HostJob.HostJobId);

                    return context.GetStepError(DeployTask.RemoteComputerDoesNotRespond, context.HostJob.HostJobId);
                }

                throw;
            }

            context.Data.SetData(WMIProvider, provider);

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Records whether HKLM AlwaysInstallElevated was already 1 before this deployment. Both
        /// flags are first reset to false, so a rerun does not inherit a previous run's answer.
        /// </summary>
        private static OperationStepResult SetMsiAlwaysElevated(HostJobExecutionContext context)
        {
            try
            {
                context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.AddingRegistryMsiKeys, context.HostJob.HostJobId);

                context.Data.SetData(IS_SET_CURRENT_USER_ALWAYS_INSTALL_ELEVATED_NAME, false);
                context.Data.SetData(IS_SET_LOCAL_MACHINE_ALWAYS_INSTALL_ELEVATED_NAME, false);

                StdRegProv.RegistryHive hive = StdRegProv.RegistryHive.HKEY_LOCAL_MACHINE;
                string subkeyName = "SOFTWARE\\Policies\\Microsoft\\Windows\\Installer";
                string valueName = "AlwaysInstallElevated";
                WMIInvokeMethodResult returnValue = GetProvider(context).InvokeClassMethod(() => StdRegProv.GetDWORDValue, new StdRegProv.GetDwordValueMethodParametersInitializer(hive, subkeyName, valueName));
                StdRegProv.CheckOperationReturnValue(returnValue);
                // When the value is already 1, the flag is set to true so UnSetMsiAlwaysElevated
                // leaves it as it was found.
                if (StdRegProv.IsDwordValueEqual(returnValue, 0x00000001))
                {
                    context.Data.SetData(IS_SET_LOCAL_MACHINE_ALWAYS_INSTALL_ELEVATED_NAME, true);
                }
                else
                {
                    //Create key if it isn't.
                    returnValue = GetProvider(context).InvokeClassMethod(() => StdRegProv.CreateKey, new StdRegProv.CreateKeyMethodParametersInitializer(hive, subkeyName));
                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.AddingRegistryKey, context.HostJob.HostJobId, hive, subkeyName, returnValue.ReturnValue);
                    StdRegProv.CheckOperationReturnValue(returnValue);

                    //Set DWORD value.
                    returnValue = GetProvider(context).InvokeClassMethod(() => StdRegProv.SetDWORDValue, new StdRegProv.SetDwordValueMethodParametersInitializer(hive, subkeyName, valueName, 0x00000001));
                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.SettingRegistryKey, context.HostJob.HostJobId, hive, subkeyName, valueName, 0x00000001, returnValue.ReturnValue);

                    StdRegProv.CheckOperationReturnValue(returnValue);
                }
            }
            catch (UnauthorizedAccessException error)
            {
                context.Environment.Tools.LogException(context.HostJob, error, DeployTask.AccessDenied, context.HostJob.HostJobId);

                return context.GetStepError(DeployTask.AccessDenied, context.HostJob.HostJobId);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Writes 0 to AlwaysInstallElevated only when SetMsiAlwaysElevated recorded that the value
        /// was not 1 beforehand. A machine that already had 1 keeps it.
        /// </summary>
        private static OperationStepResult UnSetMsiAlwaysElevated(HostJobExecutionContext context)
        {
            try
            {
                context.Environment.Tools.Log(context.HostJob, LogEntryType.Info, DeployTask.RestoreRegistryMsiKeys, context.HostJob.HostJobId);

                WMIManagementScopeProvider provider = GetProvider(context);

                // If the flag was never stored, GetData<bool> yields its default. The value is
                // then written to 0.
                if (!context.Data.GetData<bool>(IS_SET_LOCAL_MACHINE_ALWAYS_INSTALL_ELEVATED_NAME))
                {
                    StdRegProv.RegistryHive hive = StdRegProv.RegistryHive.HKEY_LOCAL_MACHINE;
                    string subkeyName = "SOFTWARE\\Policies\\Microsoft\\Windows\\Installer";
                    string valueName = "AlwaysInstallElevated";
                    var returnValue = provider.InvokeClassMethod(() => StdRegProv.SetDWORDValue, new StdRegProv.SetDwordValueMethodParametersInitializer(hive, subkeyName, valueName, 0x00000000));
                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.SettingRegistryKey, context.HostJob.HostJobId, hive, subkeyName, valueName, 0x00000000, returnValue.ReturnValue);

                    StdRegProv.CheckOperationReturnValue(returnValue);
                }
            }
            catch (UnauthorizedAccessException error)
            {
                context.Environment.Tools.LogException(context.HostJob, error, DeployTask.AccessDenied, context.HostJob.HostJobId);

                return context.GetStepError(DeployTask.AccessDenied, context.HostJob.HostJobId);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Gathers the remote OS, the install state of both services and whether an installer is
        /// already running. Validators for later steps read the results stored here.
        /// </summary>
        private static OperationStepResult CollectRemoteData(HostJobExecutionContext context)
        {
            try
            {
                var provider = GetProvider(context);

                var system = provider.Find<Win32OperatingSystem>("", () => new Win32OperatingSystem(provider)).FirstOrDefault();

                // Stored even when null. CreateTempFolder and HideTempFolder check for null, but
                // GetOSBit does not.
                context.Data.SetData(OS, system);

                Version version = null;
                // Win32_OperatingSystem.Version is a string such as "6.1.7601". The casts go
                // through object so that a null wrapper or an empty value skips parsing instead of
                // throwing.
                if (!string.IsNullOrWhiteSpace((((object)system?.Version)?.ToString())))
                {
                    Version.TryParse(((object)system.Version).ToString(), out version);
                }
                if (version != null)
                {
                    // Rejects anything below 6.1. For example, "6.0.6002" fails and "6.1.7601" or
                    // "10.0.19041" pass. An unparsable version is not rejected.
                    if (version.Major < 6 || (version.Major == 6 && version.Minor < 1))
                    {
                        context.Tools.LogDebug($"HostJob[{context.HostJob.HostJobId}]: Remote version of '{context.Computer.HostName}' is {version}");
                        return context.GetStepError(DeployTask.RemoteWindowsIsNotSupported, context.HostJob.HostJobId, context.Computer.HostName);
                    }
                }

                // Both lookups run before the installer check. The installed flags are therefore
                // stored even when the step then fails on a running installer.
                var eamInstalled = IsServiceInstalled(context.HostJob, context.Environment, GetProvider(context), PROTECTION_SERVICE_NAME);
                var commServiceInstalled = IsServiceInstalled(context.HostJob, context.Environment, GetProvider(context), COMM_SERVICE_NAME);

                context.Data.SetData(PROTECTION_SERVICE_INSTALLED_KEY, eamInstalled);
                context.Data.SetData(COMMUNICATION_SERVICE_INSTALLED_KEY, commServiceInstalled);

                if (IsInstallerRunning(GetProvider(context), GetSyncTask(context)))
                {
                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Warn, DeployTask.DeployCanceledDueToInstallerRunning, context.HostJob.HostJobId);
                    return context.GetStepError(DeployTask.DeployCanceledDueToInstallerRunning, context.HostJob.HostJobId);
                }
            }
            catch (ArgumentOutOfRangeException error)
            {
                context.Environment.Tools.LogException(context.HostJob, error, DeployTask.CheckEamInstalledError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName);
                return context.GetStepError(DeployTask.CorrectEAMInstallerIsNotDownloaded, context.HostJob.HostJobId);
            }
            catch (Exception error)
            {
                context.Environment.Tools.LogException(context.HostJob, error, DeployTask.CheckEamInstalledError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName);
                context.Data.SetData(PROTECTION_SERVICE_INSTALLED_KEY, false);
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Picks the synchronized installer for the remote bitness. This needs the OS object stored
        /// by CollectRemoteData.
        /// </summary>
        private static LocalFileSynchronizationTask GetSyncTask(HostJobExecutionContext context)
        {
            return (LocalFileSynchronizationTask)ServiceDispatcher.GetService<LORDEMEXSynchronizationManager>().DeployFileSyncService.GetTask(GetOSBit(context));
        }

        /// <summary>
        /// Creates the staging folder under the remote system TEMP. The TEMP value must be a system
        /// variable that contains %SystemRoot%, otherwise the step fails.
        /// </summary>
        private static OperationStepResult CreateTempFolder(HostJobExecutionContext context)
        {
            string sharedFolderName = GetSharedFolderName();
            WMIManagementScopeProvider provider = GetProvider(context);
            // A per-user TEMP or one without %SystemRoot% is ignored, because only %SystemRoot% is
            // expanded below. For example, "%SystemRoot%\TEMP" with WindowsDirectory "C:\Windows"
            // becomes "C:\Windows\TEMP\<name>".
            var envVariable = provider.Find<Win32Environment>("Name = \"TEMP\"", () => new Win32Environment(provider)).Where(e => e.SystemVariable.Value && e.VariableValue.Value.Contains("%SystemRoot%")).FirstOrDefault();
            if (envVariable == null)
            {
                return context.GetStepError(DeployTask.ImpossibleGetRemoteTempFolder, context.HostJob.HostJobId);
            }
            var system = context.Data.GetData<Win32OperatingSystem>(OS);
            if (system == null)
            {
                return context.GetStepError(DeployTask.ImpossibleGetRemoteSystem, context.HostJob.HostJobId);
            }
            // The expansion uses WindowsDirectory as reported by the remote machine, not the
            // server's own environment.
            string sharedFolderPath = Paths.Combine(envVariable.VariableValue.Value.Replace(@"%SystemRoot%", system.WindowsDirectory.Value), sharedFolderName);
            // Name and path are stored before the folder exists. Later steps, including the
            // cleanup steps, depend on these keys.
            context.Data.SetData(SHARED_FOLDER_NAME, sharedFolderName);
            context.Data.SetData(SHARED_FOLDER_PATH, sharedFolderPath);
            // Win32_Process.Create only starts the command remotely. Success of the md command
            // itself is not checked; the ReturnValue logged below reflects process creation.
            var commandResult = provider.InvokeClassMethod(() => Win32Process.Create, new Win32Process.CreateMethodParametersInitializer($@"cmd /e:on /c md ""{sharedFolderPath}""", system.SystemDirectory.Value, provider));
            // Throws if no processId comes back, for example when process creation failed.
            int newProcessID = int.Parse(commandResult["processId"].ToString());
            WaitProcessFinished(context, newProcessID, TimeSpan.FromMinutes(1));

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.CreatingFolder, context.HostJob.HostJobId, sharedFolderPath, commandResult.ReturnValue);

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Marks the staging folder hidden through a remote attrib call. It waits up to 1 minute
        /// for that call to finish.
        /// </summary>
        private static OperationStepResult HideTempFolder(HostJobExecutionContext context)
        {
            var system = context.Data.GetData<Win32OperatingSystem>(OS);
            if (system == null)
            {
                return context.GetStepError(DeployTask.ImpossibleGetRemoteSystem, context.HostJob.HostJobId);
            }
            var commandResult = GetProvider(context).InvokeClassMethod(() => Win32Process.Create, new Win32Process.CreateMethodParametersInitializer($@"attrib +h ""{GetSharedFolderPath(context)}""", system.SystemDirectory.Value, GetProvider(context)));
            int processId = int.Parse(commandResult["processId"].ToString());
            WaitProcessFinished(context, processId, TimeSpan.FromMinutes(1));
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.HidingFolder, context.HostJob.HostJobId, GetSharedFolderPath(context), commandResult.ReturnValue);

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Shares the staging folder under the generated name, so the server can reach it as
        /// \\host\name. The 10 passed here is the share's maximum connection count.
        /// </summary>
        private static OperationStepResult ShareFolder(HostJobExecutionContext context)
        {
            var result = GetProvider(context).InvokeClassMethod(() => Win32Share.Create, new Win32Share.CreateMethodParametersInitializer(
                GetSharedFolderPath(context),
                GetSharedFolderName(context),
                Win32Share.ShareType.DiskDrive,
                "Ralnetro Enterprise deployment temp folder",
                10,
                GetProvider(context)));
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.CreateShare, context.HostJob.HostJobId, GetSharedFolderName(context), GetSharedFolderPath(context), result.ReturnValue);

            // Creation is verified by looking the share up rather than by trusting the Create
            // return value. A name containing LIKE wildcards would widen this match.
            var share = GetProvider(context).Find<Win32Share>($"Name LIKE '{GetSharedFolderName(context)}'", () => new Win32Share(GetProvider(context))).FirstOrDefault();
            if (share == null)
            {
                context.Environment.Tools.Log(context.HostJob, LogEntryType.Error, DeployTask.ShareWasNotCreated, context.HostJob.HostJobId, GetSharedFolderPath(context));
                return context.GetStepError(DeployTask.ShareWasNotCreated, context.HostJob.HostJobId, GetSharedFolderPath(context));
            }

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Uninstalls an existing communication service through its own executable. The executable
        /// is located from the service's image path, then the step waits for the service entry to
        /// disappear.
        /// </summary>
        private static OperationStepResult DisconnectCommService(HostJobExecutionContext context)
        {
            var provider = GetProvider(context);

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.ComserviceAlreadyInstalledDifferentConsole, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
            var commService = provider.Find<Win32Service>($"Name LIKE '{COMM_SERVICE_NAME}'", () => new Win32Service(provider)).FirstOrDefault();

            if (commService?.PathName != null)
            {
                //Get path commService.exe
                string fullPathToCommService = commService.PathName.ToString().Trim('"');
                string pathToEamFolder = Paths.GetDirectoryName(fullPathToCommService);
                string fullPathToCommServiceFile = Paths.Combine(pathToEamFolder, COMM_SERVICE_FILE_NAME);
                // CIM_DataFile names need doubled backslashes in WQL. GetWqlQueryPath prepares the
                // path for that.
                if (provider.Find<CimDataFile>($"Name ='{WqlHelper.GetWqlQueryPath(fullPathToCommServiceFile)}'", () => new CimDataFile(provider)).FirstOrDefault() != null)
                {
                    string uninstallationCmd = $@"""{fullPathToCommServiceFile}"" /uninstall /silent {COMM_SERVICE_NAME}";
                    var commandResult = GetProvider(context).InvokeClassMethod(() => Win32Process.Create, new Win32Process.CreateMethodParametersInitializer(
                       uninstallationCmd,
                       pathToEamFolder,
                       provider));

                    int newProcessID = int.Parse(commandResult["processId"].ToString());
                    // The result of this wait is ignored. Success is decided by
                    // WaitServiceDeinstalled below, which allows up to 2 minutes.
                    WaitProcessFinished(context, newProcessID, TimeSpan.FromMinutes(1));

                    if (!WaitServiceDeinstalled(context, TimeSpan.FromMinutes(2)))
                    {
                        return context.GetStepError(DeployTask.DeinstallCommServiceError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
                    }

                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.AntimalwareWasDisconnectedFromAnotherConsole, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);

                    return OperationStepResult.Completed();
                }

                return context.GetStepError(DeployTask.DeinstallCommServiceError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
            }

            return context.GetStepError(DeployTask.DeinstallCommServiceError, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);
        }

        /// <summary>
        /// Installs the communication service from the folder of the protection service. It passes
        /// the auth package from the share as /authinfo. The step only launches the command and
        /// does not wait for it.
        /// </summary>
        private static OperationStepResult StartCommService(HostJobExecutionContext context)
        {
            var provider = GetProvider(context);

            var comProtection = provider.Find<Win32Service>($"Name LIKE '{PROTECTION_SERVICE_NAME}'", () => new Win32Service(provider)).FirstOrDefault();

            if (comProtection?.PathName != null)
            {
                //Get path commService.exe
                string fullPathToProtectionExecutable = comProtection.PathName.ToString().Trim('"');
                string pathToEamFolder = Paths.GetDirectoryName(fullPathToProtectionExecutable);
                string fullPathToCommServiceFile = Paths.Combine(pathToEamFolder, COMM_SERVICE_FILE_NAME);
                var commService = provider.Find<CimDataFile>($"Name ='{WqlHelper.GetWqlQueryPath(fullPathToCommServiceFile)}'", () => new CimDataFile(provider)).FirstOrDefault();

                //Get path installation package file
                string fullPathInstallationPackage = Paths.Combine(GetSharedFolderPath(context), PACKAGE_FILE);
                if (commService != null)
                {
                    // The package path is not quoted, so it is passed as part of the argument
                    // exactly as built.
                    string installationCmd = $@"""{fullPathToCommServiceFile}"" /install /silent {COMM_SERVICE_NAME}" + $" /authinfo={fullPathInstallationPackage}";
                    var result = GetProvider(context).InvokeClassMethod(() => Win32Process.Create, new Win32Process.CreateMethodParametersInitializer(
                        installationCmd,
                        pathToEamFolder,
                        provider));
                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.InstallationCommandCalled, context.HostJob.HostJobId, installationCmd, result.ReturnValue);

                    return OperationStepResult.Completed();
                }

                return context.GetStepError(DeployTask.RedeployCommServiceError, context.HostJob.HostJobId, context.Computer.HostName);
            }

            return context.GetStepError(DeployTask.RedeployCommServiceError, context.HostJob.HostJobId, context.Computer.HostName);
        }

        /// <summary>
        /// Polls about once a second for the process id. It returns true once the process is gone
        /// and false after maxWaitTime. At least one check always runs, so a 1-minute limit gives
        /// up to 60 checks.
        /// </summary>
        private static bool WaitProcessFinished(HostJobExecutionContext context, int processId, TimeSpan maxWaitTime)
        {
            int sumWaitTime = 0;
            bool finished;
            do
            {
                var foundProcess = GetProcessIdRunning(GetProvider(context), processId);
                finished = foundProcess == null;
                if (finished)
                {
                    break;
                }
                Thread.Sleep(1000);
                sumWaitTime += 1000;
            }
            while (maxWaitTime.TotalMilliseconds > sumWaitTime);
            return finished;
        }

        /// <summary>
        /// Same polling pattern as WaitProcessFinished, but it waits for the communication service
        /// entry to be gone.
        /// </summary>
        private static bool WaitServiceDeinstalled(HostJobExecutionContext context, TimeSpan maxWaitTime)
        {
            int sumWaitTime = 0;
            bool finished = false;
            do
            {
                WMIManagementScopeProvider provider = GetProvider(context);
                var commService = provider.Find<Win32Service>($"Name LIKE '{COMM_SERVICE_NAME}'", () => new Win32Service(provider)).FirstOrDefault();
                finished = commService == null;
                if (finished)
                {
                    break;
                }
                Thread.Sleep(1000);
                sumWaitTime += 1000;
            }
            while (maxWaitTime.TotalMilliseconds > sumWaitTime);
            return finished;
        }

        /// <summary>
        /// Builds an auth package addressed to this server (its DNS host name, port 8082, valid for
        /// 1 day) and copies it into the remote share over UNC.
        /// </summary>
        private static OperationStepResult CopyPackage(HostJobExecutionContext context)
        {
            try
            {
                context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.ExecutingCopyingPackage, context.HostJob.HostJobId);
                string enterpriseKey = ServiceDispatcher.GetService<ConfigurationProvider>().GetApplicationConfiguration()[ApplicationConfigEntry.System.EnterpriseKey].Value;
                string receiver = Dns.GetHostName();
                // The expiry uses local time, one day from now.
                var expires = DateTime.Now.AddDays(1);
                int port = 8082;
                string packagePath = ServiceDispatcher.GetService<PackageProvider>().CreatePackage(context.Computer, receiver, port.ToString(), enterpriseKey, expires);
                if (string.IsNullOrEmpty(packagePath) || !Paths.Exists(packagePath))
                {
                    return context.GetStepError(DeployTask.CreatePackageFailed, context.HostJob.HostJobId, context.Computer.HostName);
                }
                // The UNC path is joined with backslashes, which Path.Combine does not use under Mono.
                string destinationDirectory = @"\\" + context.Computer.HostName + @"\" + GetSharedFolderName(context);
                string targetPackagePath = destinationDirectory + @"\" + Paths.GetFileName(packagePath);
                bool copyingSuccess = false;
                var syncTask = GetSyncTask(context);
                // The copy runs inside the installer sync task's synchronized action, so it does
                // not overlap file synchronization of that task. If the action is not executed,
                // copyingSuccess stays false.
                syncTask.TryExecuteSynchronizedAction(
                    () => { copyingSuccess = CopyFile(context.HostJob, packagePath, targetPackagePath, true, context.Environment.Tools); }, false);

                // Existence of the remote file is checked as well, because the copy result alone
                // is not relied on.
                if (!copyingSuccess || !Paths.Exists(targetPackagePath))
                {
                    context.Environment.Tools.Log(context.HostJob, LogEntryType.Error, DeployTask.InstallationFileWasNotCopied, context.HostJob.HostJobId);
                    return context.GetStepError(DeployTask.CopyingPackageFailed, context.HostJob.HostJobId, context.Computer.HostName);
                }
            }
            catch (Exception error)
            {
                context.Tools.LogException(error);

                return OperationStepResult.Error(error.Message);
            }

            return OperationStepResult.Completed();
        }

        private static OperationStepResult CopyInstaller(HostJobExecutionContext context)
        {
            // The UNC path is joined with backslashes, which Path.Combine does not use under Mono.
            string destinationDirectory = @"\\" + context.Computer.HostName + @"\" + GetSharedFolderName(context);
            // The file name comes from the feed template with the bitness inserted, and must match
            // the name RunInstaller builds.
            string target = destinationDirectory + @"\" + GetFileName(context);
            Action<Exception> logDetailError = exception =>
            context.Environment.Tools.LogException(context.HostJob, exception, DeployTask.FileCopyFailed, context.HostJob.HostJobId);

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.CopyingFile, context.HostJob.HostJobId, GetSyncTask(context).DestinationFilePath, target);

            bool copyingSucceed = false;
            try
            {
                var syncTask = GetSyncTask(context);
                syncTask.TryExecuteSynchronizedAction(() =>
                {
                    copyingSucceed = CopyFile(context.HostJob, syncTask.DestinationFilePath, target, true, context.Environment.Tools);
                }, false);
            }
            catch (Exception error)
            {
                logDetailError(error);
                return OperationStepResult.Error(error.Message);
            }

            if (copyingSucceed && Paths.Exists(target))
            {
                return OperationStepResult.Completed();
            }

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Error, DeployTask.InstallationFileWasNotCopied, context.HostJob.HostJobId);

            return context.GetStepError(DeployTask.InstallationFileWasNotCopied, context.HostJob.HostJobId);
        }

        /// <summary>
        /// Throws a server error when the source is missing, but turns copy failures into false
        /// after logging them. Callers must handle both outcomes.
        /// </summary>
        private static bool CopyFile(HostJob hostJob, string source, string target, bool overwrite, IApplicationTools tools)
        {
            bool result = true;
            if (!Paths.Exists(source))
            {
                throw tools.BuildServerError(DeployTask.InstallationFileDoesNotExist, hostJob.HostJobId, source);
            }

            try
            {
                File.Copy(source, target, overwrite);
            }
            catch (Exception error)
            {
                tools.LogException(hostJob, error);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Runs msiexec from the share folder with the working directory set to it. That way the
        /// bare authinfo=Package.dat resolves to the file staged there. Verbose output goes to
        /// Install.log in the same folder.
        /// </summary>
        private static OperationStepResult RunInstaller(HostJobExecutionContext context)
        {
            string installFilePath = GetSharedFolderPath(context);
            string fileName = Paths.Combine(installFilePath, GetFileName(context));
            string installLogPath = Paths.Combine(installFilePath, @"Install.log");
            // Paths are not quoted, so a staging path with spaces would split the arguments.
            string installCmd = $@"msiexec.exe /i {fileName} /quiet commservice=1 authinfo={PACKAGE_FILE} /l*v {installLogPath}";

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.ExecutingInstallationCommand, context.HostJob.HostJobId, installCmd);
            var result = GetProvider(context).InvokeClassMethod(() => Win32Process.Create, new Win32Process.CreateMethodParametersInitializer(installCmd, GetSharedFolderPath(context), GetProvider(context)));
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.InstallationCommandCalled, context.HostJob.HostJobId, installCmd, result.ReturnValue);

            // The step completes regardless of the wait outcome. Later steps check the real state.
            WaitForSetupFinished(context.HostJob, new TimeSpan(0, 0, 3, 0), GetProvider(context), context);

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Any OSArchitecture string containing "64" counts as x64, for example "64-bit"; anything
        /// else is x86. This needs the OS object from CollectRemoteData.
        /// </summary>
        private static OSArchitectureEnum GetOSBit(HostJobExecutionContext context)
        {
            var architecture = context.Data.GetData<Win32OperatingSystem>(OS).OSArchitecture;
            if (architecture.Value.Contains("64"))
            {
                return OSArchitectureEnum.x64;
            }

            return OSArchitectureEnum.x86;
        }

        private static string GetFileName(HostJobExecutionContext context)
        {
            var architecture = ServiceDispatcher.GetService<LORDEMEXSynchronizationManager>().EAMFeed;

            // The feed name is a format string whose placeholder receives the bitness text, and
            // ".msi" is appended afterwards.
            return string.Format(architecture.GetFileName(), GetOSBit(context).OSArchitectureToString()) + ".msi";
        }

        /// <summary>
        /// Always completes. A failed delete is only reflected in the log text, based on
        /// ReturnValue 0.
        /// </summary>
        private static OperationStepResult DeleteShare(HostJobExecutionContext context)
        {
            var share = GetProvider(context).Find<Win32Share>($"Name LIKE '{GetSharedFolderName(context)}'", () => new Win32Share(GetProvider(context))).FirstOrDefault();

            var result = GetProvider(context).InvokeInstanceMethod(() => Win32Share.Delete, new Win32Share.DeleteMethodParametersInitializer(GetProvider(context)), share);
            string destinationDirectory = @"\\" + context.Computer.HostName + @"\" + GetSharedFolderName(context);
            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.ShareDeleted, context.HostJob.HostJobId, destinationDirectory, result.ReturnValue == 0 ? "successfully" : "not");

            return OperationStepResult.Completed();
        }

        private static OperationStepResult DeleteFolder(HostJobExecutionContext context)
        {
            // In debug mode the staged installer, package and Install.log are left on the remote
            // machine.
            if (context.Tools.EnableDebugOutput)
            {
                context.Tools.LogDebug($"Remote folder with installer is not deleted because debug mode is enabled.");

                return OperationStepResult.Completed();
            }

            bool deleted = false;
            WMIManagementScopeProvider provider = GetProvider(context);
            string folderPath = GetSharedFolderPath(context);
            if (provider.Find<Win32Directory>($"Name ='{WqlHelper.GetWqlQueryPath(folderPath)}'", () => new Win32Directory(provider)).FirstOrDefault() != null)
            {
                var system = context.Data.GetData<Win32OperatingSystem>(OS);
                var commandResult = provider.InvokeClassMethod(() => Win32Process.Create, new Win32Process.CreateMethodParametersInitializer($@"cmd /e:on /c rd /s /q ""{folderPath}""", system.SystemDirectory.Value, provider));
                int processId = int.Parse(commandResult["processId"].ToString());
                WaitProcessFinished(context, processId, TimeSpan.FromMinutes(1));
                deleted = provider.Find<Win32Directory>($"Name ='{WqlHelper.GetWqlQueryPath(folderPath)}'", () => new Win32Directory(provider)).FirstOrDefault() == null;
            }

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.TryingToDeleteFolder, context.HostJob.HostJobId, GetSharedFolderPath(context), deleted ? "successfully" : "not");

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Polls the server's connection registry every second until the remote client connects or
        /// DeployWaitTimeout minutes pass. The timing behaves as in CheckServiceStatus.
        /// </summary>
        private static OperationStepResult WaitAntimalwareConnected(HostJobExecutionContext context)
        {
            bool deployed = false;

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.WaitingEAMConnection, context.HostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName, context.Computer);

            var minutes = Convert.ToInt32(ServiceDispatcher.GetService<ConfigurationProvider>().GetApplicationConfiguration()[ApplicationConfigEntry.System.DeployWaitTimeout].Value);
            var maximumWaitTime = new TimeSpan(0, 0, minutes, 0, 0);
            var stopwatch = new Stopwatch();

            stopwatch.Start();

            var wait = true;
            while (wait)
            {
                wait = stopwatch.ElapsedMilliseconds < maximumWaitTime.TotalMilliseconds;
                if (wait)
                {
                    deployed = ServiceDispatcher.GetService<ISSLDaemonProvider>().IsComputerConnected(context.Computer.Domain, context.Computer.HostName);
                    wait = !deployed;
                }

                Thread.Sleep(1000);
            }

            if (!deployed)
            {
                return context.GetStepError(DeployTask.EAMConnectionTimeOutError, context.HostJob.HostJobId, context.Computer.HostName);
            }

            context.Environment.Tools.Log(context.HostJob, LogEntryType.Debug, DeployTask.EAMConnectionSuccessed, context.HostJob.HostJobId, context.Computer);

            return OperationStepResult.Completed();
        }

        /// <summary>
        /// Waits only when the installer process is found at call time. It checks every 10 seconds
        /// for both services until both exist or the timeout passes, so a 3-minute timeout allows
        /// at most about 18 checks.
        /// </summary>
        private static void WaitForSetupFinished(HostJob hostJob, TimeSpan timeout, WMIManagementScopeProvider provider, HostJobExecutionContext context)
        {
            var syncTask = GetSyncTask(context);

            bool eamInstalled = false;
            bool commServiceInstalled = false;

            if (IsInstallerRunning(provider, syncTask))
            {
                context.Environment.Tools.Log(hostJob, LogEntryType.Debug, DeployTask.InstallationStarted, hostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName);
                Stopwatch watch = new Stopwatch();
                watch.Start();
                do
                {
                    Thread.Sleep(10000);
                    if (!eamInstalled)
                    {
                        eamInstalled = IsServiceInstalled(hostJob, context.Environment, provider, PROTECTION_SERVICE_NAME, false);
                    }
                    if (!commServiceInstalled)
                    {
                        commServiceInstalled = IsServiceInstalled(hostJob, context.Environment, provider, COMM_SERVICE_NAME, false);
                    }
                }
                while (watch.ElapsedMilliseconds < timeout.TotalMilliseconds && !(eamInstalled && commServiceInstalled));
                watch.Stop();

                if (eamInstalled && commServiceInstalled)
                {
                    context.Environment.Tools.Log(hostJob, LogEntryType.Debug, DeployTask.InstallationFinished, hostJob.HostJobId, context.Environment.Tools.SkinProvider.EAMName);
                }
            }
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file in the server's temp folder. Only its base
        /// name is used, as a unique folder and share name.
        /// </summary>
        private static string GetSharedFolderName()
        {
            return Path.GetFileNameWithoutExtension(Path.GetTempFileName());
        }

        /// <summary>
        /// The service lookup uses LIKE on the name, so '_' and '%' in serviceName act as
        /// wildcards. Logging is optional, and the running state is logged only when the service
        /// exists.
        /// </summary>
        private static bool IsServiceInstalled(HostJob hostJob, IServerEnvironment environment, WMIManagementScopeProvider provider, string serviceName, bool generateLog = true)
        {
            var eamProtection = provider.Find<Win32Service>($"Name LIKE '{serviceName}'", () => new Win32Service(provider)).FirstOrDefault();
            var @false = environment.Tools.GetString(DeployTask.Not);
            var @true = environment.Tools.GetString(DeployTask.Already);
            if (generateLog)
            {
                environment.Tools.Log(hostJob, LogEntryType.Info, DeployTask.ServiceInstalled, hostJob.HostJobId, serviceName, eamProtection == null ? @false : @true);
            }
            if (eamProtection != null && generateLog)
            {
                environment.Tools.Log(hostJob, LogEntryType.Info, DeployTask.ServiceRunning, hostJob.HostJobId, serviceName, eamProtection.Started.Value ? @true : @false);
            }

            return eamProtection != null;
        }

        private static bool IsInstallerRunning(WMIManagementScopeProvider provider, LocalFileSynchronizationTask installerSyncTask)
        {
            Win32Process foundPocess = GetInstallerProcess(provider, installerSyncTask);
            return foundPocess != null;
        }

        /// <summary>
        /// The running installer is recognized by a process named after the synchronized file with
        /// ".tmp" as its extension.
        /// </summary>
        private static Win32Process GetInstallerProcess(WMIManagementScopeProvider provider, LocalFileSynchronizationTask installerSyncTask)
        {
            var setupName = Path.GetFileNameWithoutExtension(installerSyncTask.DestinationFilePath) + ".tmp";
            return provider.Find<Win32Process>($"Name LIKE '{setupName}'", () => new Win32Process(provider)).FirstOrDefault();
        }

        private static Win32Process GetProcessIdRunning(WMIManagementScopeProvider provider, int processId)
        {
            return provider.Find<Win32Process>($"processId = {processId}", () => new Win32Process(provider)).FirstOrDefault();
        }

        private static string GetCurrentWindowsIdentityName()
        {
            return System.Security.Principal.WindowsIdentity.GetCurrent().Name;
        }

        /// <summary>
        /// Returns null before WMILogin has stored the provider.
        /// </summary>
        private static WMIManagementScopeProvider GetProvider(HostJobExecutionContext context)
        {
            return context.Data.GetData<WMIManagementScopeProvider>(WMIProvider);
        }

        private static string GetSharedFolderName(HostJobExecutionContext context)
        {
            return context.Data.GetData<string>(SHARED_FOLDER_NAME);
        }

        private static string GetSharedFolderPath(HostJobExecutionContext context)
        {
            return context.Data.GetData<string>(SHARED_FOLDER_PATH);
        }
        #endregion

    }

}
