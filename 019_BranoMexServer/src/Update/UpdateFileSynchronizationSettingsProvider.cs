/*
 * Keeps the time of the last update check in the application configuration entry
 * Update.LastChecktime, stored as a string. The configuration is fetched once in the constructor,
 * and both methods read and write that same object.
 */
using BranoMex.Contracts;
using System;

namespace BranoMex.Server.Update
{
    using BranoMex.Entities;
    using BranoMex.Entities.Db.Config;

    public sealed class UpdateFileSynchronizationSettingsProvider : ServerSettingsProvider
    {
        private readonly Configuration<ApplicationConfigEntry> _configuration;

        public UpdateFileSynchronizationSettingsProvider(ConfigurationProvider configurationProvider)
            : base(configurationProvider)
        {
            _configuration = configurationProvider.GetApplicationConfiguration();
        }

        public override void SetLastCheckTime(DateTime time)
        {
            // The time is stored as text with DateTimeToString, and GetLastCheckTime turns it back
            // with StringToDateTime.
            _configuration[ApplicationConfigEntry.Update.LastChecktime].Value = ApplicationConfigEntry.DateTimeToString(time);
        }

        /// <summary>
        /// This getter is not an override and reads the same entry that SetLastCheckTime writes.
        /// </summary>
        public DateTime GetLastCheckTime()
        {
            return ApplicationConfigEntry.StringToDateTime(_configuration[ApplicationConfigEntry.Update.LastChecktime].Value);
        }
    }
}
