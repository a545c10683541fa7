/*
 * Sets up and runs the synchronization of antimalware installer files.
 * StartDeployInstallerSynchronizer stops and clears the shared SynchronizationService and reads
 * the sync period, installer type and feed URL from the application configuration. It then creates
 * the feed and registers, for each required architecture, a web download task with its local copy
 * task behind an elapsed-time condition, and runs the service. OnStart calls it and OnStop stops
 * the service. The configuration is loaded lazily, so the ConfigurationProvider is looked up on
 * first use rather than in the constructor.
 */
using System;
using System.Collections.Generic;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Tasks;
using BranoMex.Contracts.UrlProviders;
using BranoMex.Entities;
using EamSpecificSettings = BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.Config;
using static BranoMex.Server.Context;
using BranoMex.Server.Feeds;
using BranoMex.Server.Localization;

namespace BranoMex.Server.Update
{
    [ServiceId(ServiceId.LORDEMEXSynchronizationManager)]
    [Dependency(ServiceId.CustomerConfigurationService)]
    [Dependency(ServiceId.DatabaseProviderService)]
    public sealed class LORDEMEXSynchronizationManager : ServerService
    {
        private readonly Lazy<Configuration<ApplicationConfigEntry>> _lazyConfiguration;

        /// <summary>
        /// Set by Enum.TryParse in StartDeployInstallerSynchronizer. When the stored text does not
        /// parse, TryParse leaves the enum's default value.
        /// </summary>
        private EamSpecificSettings.EAMInstallerType eamInstallerType;
        public IEAMFeed EAMFeed { get; private set; }
        public SynchronizationService DeployFileSyncService { get; }

        public LORDEMEXSynchronizationManager(ServerTools tools) : base(tools)
        {
            DeployFileSyncService = new SynchronizationService(tools);
            _lazyConfiguration = new Lazy<Configuration<ApplicationConfigEntry>>(() =>
                ServiceDispatcher.GetService<ConfigurationProvider>().GetApplicationConfiguration());
        }

        /// <summary>
        /// Returns synchronization files keyed by OS architecture based on <see cref="eamInstallerType"/>.
        /// </summary>
        private Dictionary<OSArchitectureEnum, ISynchronizationFile> GenerateSynchronizationFiles()
        {
            var synchronizationFiles = new Dictionary<OSArchitectureEnum, ISynchronizationFile>();

            // The X64 and X32 types yield one entry each, and NoSignature and Signature yield both
            // architectures. The NoSignature types use the small installer actions. For example,
            // Signature gives x64 with download_antimalware_msi_64 and x86 with
            // download_antimalware_msi_32. Any other value falls to the default case, which
            // matches NoSignature.
            switch (eamInstallerType)
            {
                case EamSpecificSettings.EAMInstallerType.NoSignatureX64:
                    synchronizationFiles.Add(OSArchitectureEnum.x64, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_small_msi_64));
                    break;
                case EamSpecificSettings.EAMInstallerType.NoSignatureX32:
                    synchronizationFiles.Add(OSArchitectureEnum.x86, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_small_msi_32));
                    break;
                case EamSpecificSettings.EAMInstallerType.NoSignature:
                    synchronizationFiles.Add(OSArchitectureEnum.x64, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_small_msi_64));
                    synchronizationFiles.Add(OSArchitectureEnum.x86, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_small_msi_32));
                    break;
                case EamSpecificSettings.EAMInstallerType.SignatureX64:
                    synchronizationFiles.Add(OSArchitectureEnum.x64, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_msi_64));
                    break;
                case EamSpecificSettings.EAMInstallerType.SignatureX32:
                    synchronizationFiles.Add(OSArchitectureEnum.x86, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_msi_32));
                    break;
                case EamSpecificSettings.EAMInstallerType.Signature:
                    synchronizationFiles.Add(OSArchitectureEnum.x64, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_msi_64));
                    synchronizationFiles.Add(OSArchitectureEnum.x86, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_msi_32));
                    break;
                default:
                    synchronizationFiles.Add(OSArchitectureEnum.x64, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_small_msi_64));
                    synchronizationFiles.Add(OSArchitectureEnum.x86, new SynchronizationFile(EAMFeed, UrlActions.download_antimalware_small_msi_32));
                    break;
            }

            return synchronizationFiles;
        }

        protected override void OnStart()
        {
            StartDeployInstallerSynchronizer();
        }

        protected override void OnStop()
        {
            DeployFileSyncService?.Stop();
        }

        public void StartDeployInstallerSynchronizer()
        {
            // Stopping and clearing first means each call rebuilds the task set from the current
            // settings on an empty service.
            DeployFileSyncService.Stop();
            DeployFileSyncService.Clear();

            // The sync period is read in hours. A non-numeric value makes Convert.ToInt32 throw
            // FormatException, and the service does not run.
            var hoursBeforeChecking = Convert.ToInt32(_lazyConfiguration.Value[ApplicationConfigEntry.System.EamInstallerSyncPeriod].Value);
            Enum.TryParse(_lazyConfiguration.Value[ApplicationConfigEntry.System.EamInstallerType].Value, out eamInstallerType);
            var downloadFeedUrl = _lazyConfiguration.Value[ApplicationConfigEntry.System.EamDownloadFeed].Value;

            EAMFeed = FeedFactory.CreateEAMFeed(Tools, downloadFeedUrl, eamInstallerType, Tools.SkinProvider.GetString("eam-filename", "RalnetroAntiMalware"));

            // The condition reads the configuration afresh on every evaluation, so it sees the
            // last check time written after each download. The stored value is read as a 64-bit
            // DateTime.ToBinary form. The comparison is strict: with a period of 24, a check 30
            // hours ago passes, but exactly 24 hours does not.
            Func<bool> checkTimeCondition = () =>
            {
                var configurationProvider = ServiceDispatcher.GetService<ConfigurationProvider>();

                var configuration = configurationProvider.GetApplicationConfiguration();
                var deployLastCheckTime = DateTime.FromBinary(Convert.ToInt64(configuration[ApplicationConfigEntry.Deploy.LastChecktime].Value));

                Tools.LogDebug(
                    Tools.GetString(LogDebugString.ConditionToCheckInstallerLastCheckTime, (DateTime.Now - deployLastCheckTime).TotalHours > hoursBeforeChecking, deployLastCheckTime));

                return ((DateTime.Now - deployLastCheckTime).TotalHours > hoursBeforeChecking);
            };

            // Each architecture gets its own web task and settings provider. The local copy task
            // shares its download path, and the file comparison closure captures that copy task.
            foreach (var synchronizationFile in GenerateSynchronizationFiles())
            {
                var deployWebTask = new SynchronizeWebFileTask(Tools, synchronizationFile.Value.Url, synchronizationFile.Value.FileName, new DeployFileSynchronizationSettingsProvider(ServiceDispatcher.GetService<ConfigurationProvider>()));
                var deployLocalFileSyncTask = deployWebTask.GetLocalFileSyncTask();
                DeployFileSyncService.AddTaskRouterService(
                    synchronizationFile.Key,
                    deployWebTask,
                    () => new ServerTaskObserver(Tools),
                    deployLocalFileSyncTask,
                    () => deployLocalFileSyncTask.CompareFiles(Tools),
                    checkTimeCondition);
            }

            DeployFileSyncService.Run();
        }
    }
}
