/*
 * Settings provider for installer download tasks that records the last check time in the
 * Deploy.LastChecktime entry. The value is written into the configuration obtained at construction
 * and is persisted only when the base Save is called.
 */
using System;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Server.Update
{
    public sealed class DeployFileSynchronizationSettingsProvider : ServerSettingsProvider
    {
        private readonly Configuration<ApplicationConfigEntry> _configuration;

        public DeployFileSynchronizationSettingsProvider(ConfigurationProvider configurationProvider)
            : base(configurationProvider)
        {
            _configuration = configurationProvider.GetApplicationConfiguration();
        }

        public override void SetLastCheckTime(DateTime time)
        {
            _configuration[ApplicationConfigEntry.Deploy.LastChecktime].Value = ApplicationConfigEntry.DateTimeToString(time);
        }
    }
}
