/*
 * Base for synchronization settings providers. Construction ensures the client share and download
 * folders exist, Save persists the whole application configuration, and subclasses decide where
 * SetLastCheckTime records its time. The application short name is always Client.
 */
using System;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Tasks;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server.Update
{
    public abstract class ServerSettingsProvider : ISynchronizationSettingsProvider
    {
        private readonly ConfigurationProvider _configurationProvider;

        protected ServerSettingsProvider(ConfigurationProvider configurationProvider)
        {
            _configurationProvider = configurationProvider;
            // Create directory
            Paths.DirectoryCreateIfNotExists(Paths.GetShareFolder(GetApplicationShortName()));
            Paths.DirectoryCreateIfNotExists(Paths.GetDownloadFolder(GetApplicationShortName()));
        }

        public void Save()
        {
            _configurationProvider.SaveApplicationConfiguration();
        }

        public abstract void SetLastCheckTime(DateTime time);

        public ApplicationShortName GetApplicationShortName()
        {
            return ApplicationShortName.Client;
        }
    }
}
