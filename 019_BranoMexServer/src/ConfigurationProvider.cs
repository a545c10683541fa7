/*
 * Keeps the application configuration and a per-user configuration for each enterprise user in
 * memory, loading entries from the configuration database through the DAL service and decrypting
 * them on load. Starting the service loads the application configuration and applies its
 * debug-output flag. User configurations are loaded on first request and cached per user. Saving
 * writes only modified entries, matching rows by entry type (and user id for user entries), then
 * resets the configuration's change tracking. Stopping saves the application configuration and
 * every cached user configuration, so loading and saving depend on OnStart having fetched the DAL
 * service.
 */
namespace BranoMex.Server
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Mail;

    using BranoMex.Common;
    using BranoMex.Contracts;
    using BranoMex.Contracts.Dal;
    using BranoMex.Contracts.Server;
    using BranoMex.Contracts.Server.Localization;
    using BranoMex.Contracts.Server.Services;
    using BranoMex.Dal.Service;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.Config;

    [ServiceId(ServiceId.ConfigurationProvider), Dependency(ServiceId.DalManager)]
    public sealed class ConfigurationProvider : ServerService, IServerConfigurationProvider, IConfigurationProvider2
    {
        /// <summary>
        /// Assigned in OnStart and null before it, so the load and save methods need the service
        /// started first.
        /// </summary>
        private IDalService _dalService;

        /// <summary>
        /// Guards the user-configuration cache, both for lookups that may load and add an entry and
        /// for the iteration in OnStop.
        /// </summary>
        private readonly object _userConfigurationMapSyncRoot = new object();

        /// <summary>
        /// Held while a caller's changes are merged into the application configuration and saved.
        /// </summary>
        private readonly object _applicationConfigurationSyncRoot = new object();

        /// <summary>
        /// Cache of loaded user configurations keyed by the EnterpriseUser instance, so lookups
        /// rely on EnterpriseUser's equality and hash code.
        /// </summary>
        private readonly Dictionary<EnterpriseUser, Configuration<EnterpriseUserConfigEntry>> _userConfigurationMap = new Dictionary<EnterpriseUser, Configuration<EnterpriseUserConfigEntry>>();

        private Configuration<ApplicationConfigEntry> _applicationConfiguration;

        public ConfigurationProvider(ServerTools tools)
            : base(tools)
        {
        }

        protected override void OnStart()
        {
            base.OnStart();

            _dalService = ServiceDispatcher.GetService<DalManager>().DalService;

            _applicationConfiguration = LoadApplicationConfiguration();

            // The stored value must parse as a boolean ("True" or "False", case-insensitive);
            // bool.Parse throws on anything else, so a malformed value stops startup.
            var userMessagesDebug = GetApplicationConfiguration()[ApplicationConfigEntry.System.EnableDebugOutput].Value;
            Tools.EnableDebugOutput = bool.Parse(userMessagesDebug);
        }

        protected override void OnStop()
        {
            SaveApplicationConfiguration();

            // The lock is reentrant for the same thread, so SaveUserConfiguration can take it
            // again for each user while it is held here.
            lock (_userConfigurationMapSyncRoot)
                foreach (var configuration in _userConfigurationMap)
                    SaveUserConfiguration(configuration.Key);
        }

        private Configuration<EnterpriseUserConfigEntry> LoadUserConfiguration(EnterpriseUser enterpriseUser)
        {
            // Only entries whose EnterpriseUserId equals this user's id are loaded.
            return _dalService.ConfigDbExecutor.Execute(dbManager => new Configuration<EnterpriseUserConfigEntry>(

                // load and decrypt configuration entries
                LoadConfigurationEntries<EnterpriseUserConfigEntry>(
                    dbManager,
                    entry => entry.EnterpriseUserId == enterpriseUser.EnterpriseUserId)));
        }

        private Configuration<ApplicationConfigEntry> LoadApplicationConfiguration()
        {
            return _dalService.ConfigDbExecutor.Execute(dbManager => new Configuration<ApplicationConfigEntry>(

                // load and decrypt configuration entries
                LoadConfigurationEntries<ApplicationConfigEntry>(
                    dbManager,
                    entry => true)));
        }

        /// <summary>
        /// Shared by both loaders: fetches the rows matching the condition and returns that same
        /// list after decrypting it.
        /// </summary>
        private static List<TConfigEntity> LoadConfigurationEntries<TConfigEntity>(IDbManager dbManager, System.Linq.Expressions.Expression<Func<TConfigEntity, bool>> condition)
            where TConfigEntity : ConfigEntryEntity, new()
        {
            var configurationEntries = dbManager.GetItemList(condition);
            BranoMex.Contracts.Server.Extensions.Decrypt(configurationEntries);
            return configurationEntries;
        }

        public Configuration<ApplicationConfigEntry> GetApplicationConfiguration()
        {
            return _applicationConfiguration;
        }

        public MailAddress[] GetMailAddressForAllEnterpriseUsers()
        {
            // Creates a user manager for every enterprise user by login, without password
            // validation, and reads each one's e-mail entry; entries that fail validation are
            // dropped, so the result may be shorter than the user list or empty.
            return _dalService.ConfigDbExecutor
                .Execute(c => c.GetItemList<EnterpriseUser>().Select(x => new Login(x.Login)).ToList())
                .Select(login => new IdentificationInfo {Login = login})
                .Select(identificationInfo => EnterpriseUserManager.Create(identificationInfo, Context.DalManagerService.DalService, Tools, validatePassword: false))
                .Select(userManager => userManager.GetConfigurationEntry(EnterpriseUserConfigEntry.System.EMail))
                .Where(emailConfig => EmailAddressValidator.IsValid(emailConfig.Value))
                .Select(emailConfig => new MailAddress(emailConfig.Value))
                .ToArray();
        }

        public Configuration<EnterpriseUserConfigEntry> GetUserConfiguration(EnterpriseUser enterpriseUser)
        {
            lock (_userConfigurationMapSyncRoot)
            {
                Configuration<EnterpriseUserConfigEntry> configuration;

                // Loading happens inside the lock, so concurrent first requests for one user load
                // it once and every later call gets the same cached object.
                if (!_userConfigurationMap.TryGetValue(enterpriseUser, out configuration))
                {
                    configuration = LoadUserConfiguration(enterpriseUser);
                    _userConfigurationMap.Add(enterpriseUser, configuration);
                }

                return configuration;
            }
        }

        /// <summary>
        /// Saves application configuration to database.
        /// </summary>
        public void SaveApplicationConfiguration()
        {
            // Rows are matched by entry type alone, and the setter copies the entry's own Modified
            // time and value.
            SaveConfigurationAndLog(
                _applicationConfiguration,
                config => (ApplicationConfigEntry c) => c.EntryTypeId == config.EntryTypeId,
                config => c => new ApplicationConfigEntry { Modified = config.Modified, EntryValue = config.EntryValue });
        }

        /// <summary>
        /// Saves user configuration to database.
        /// </summary>
        public void SaveUserConfiguration(EnterpriseUser enterpriseUser)
        {
            Configuration<EnterpriseUserConfigEntry> configuration;

            // Only users whose configuration was requested earlier are in the cache; for any other
            // user nothing is saved. The lock covers only the lookup.
            lock (_userConfigurationMapSyncRoot)
                if (!_userConfigurationMap.TryGetValue(enterpriseUser, out configuration))
                    return;

            SaveConfigurationAndLog(
                configuration,
                config => (EnterpriseUserConfigEntry c) => c.EnterpriseUserId == enterpriseUser.EnterpriseUserId && c.EntryTypeId == config.EntryTypeId, 
                config => c => new EnterpriseUserConfigEntry { Modified = DateTime.Now, EntryValue = config.EntryValue });
        }

        /// <summary>
        /// condition and setter take an entry and build the match expression and the update
        /// projection that SaveConfiguration receives along with the modified entries.
        /// </summary>
        private void SaveConfigurationAndLog<TEntity>(
            Configuration<TEntity> configuration, 
            Func<TEntity,
            System.Linq.Expressions.Expression<Func<TEntity, bool>>> condition,
            Func<TEntity, System.Linq.Expressions.Expression<Func<TEntity, TEntity> > > setter)
            where TEntity : ConfigEntryEntity, new()
        {
            // An unmodified configuration causes no database call.
            if (!configuration.IsModified)
                return;

            Tools.Execute(() =>
            {
                _dalService.ConfigDbExecutor.Execute(dbManager =>
                {
                    var log = dbManager.SaveConfiguration(configuration.GetModifiedList(), condition, setter);
                    // The log returned by SaveConfiguration is written as debug output.
                    Tools.LogDebug(log.ToString(), BranoMex.Contracts.Server.Localization.Services.ConfigurationSaved);
                });
            });

            // Runs after the write, so tracked changes are reset only once they have been passed
            // to SaveConfiguration.
            configuration.RejectChanges();
        }

        public void SaveApplicationConfigurationChanges(Configuration<ApplicationConfigEntry> configuration)
        {
            lock (_applicationConfigurationSyncRoot)
            {
                // The caller's entries are merged into the shared instance rather than replacing
                // it, so references returned earlier by GetApplicationConfiguration see the
                // changes.
                _applicationConfiguration.Merge(configuration);
                SaveApplicationConfiguration();
            }
        }

        public void EnableDebugLogs(bool enableDebugLogs)
        {
            var newConfig = GetApplicationConfiguration();
            // Stored via bool.ToString as "True" or "False", which OnStart reads back with
            // bool.Parse.
            _applicationConfiguration[ApplicationConfigEntry.System.EnableDebugOutput].Value = enableDebugLogs.ToString();
            SaveApplicationConfigurationChanges(newConfig);
            // Applied to Tools only after the save returns.
            Tools.EnableDebugOutput = enableDebugLogs;
        }
    }
}
