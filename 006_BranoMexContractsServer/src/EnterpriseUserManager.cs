/*
 * Authenticates an enterprise user and then gives access to that user's stored configuration.
 * Create finds the user by upper-cased login in the config database and builds the manager. The
 * manager's constructor loads the user's configuration through the server configuration provider
 * and keeps its password entry. Create then compares that entry with the supplied hash. After
 * that, callers can read single entries, take a copy without the password, or merge changes into
 * the loaded configuration.
 */
using System;
using System.Linq;
using BranoMex.Common;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Dal;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;
using Service=BranoMex.Contracts.Server.Localization.Services;

namespace BranoMex.Contracts.Server
{
    public sealed class EnterpriseUserManager
    {
        private readonly EnterpriseUser _enterpriseUser;
        private readonly Configuration<EnterpriseUserConfigEntry> _configuration;
        private readonly Configuration<EnterpriseUserConfigEntry>.ConfigurationEntry _password;

        /// <summary>
        /// Private, so instances come only from Create, after the user row has been found.
        /// </summary>
        private EnterpriseUserManager(EnterpriseUser enterpriseUser)
        {
            _enterpriseUser = enterpriseUser;
            _configuration = ServiceDispatcher.GetService<IServerConfigurationProvider>().GetUserConfiguration(enterpriseUser);
            // The password entry is read once here, and Create compares against it, so the
            // configuration must load before the password check.
            _password = _configuration[EnterpriseUserConfigEntry.System.Password];
        }

        public static EnterpriseUserManager Create(IdentificationInfo identificationInfo, IDalService dalService, IApplicationTools tools, bool validatePassword=true)
        {
            // Login matching ignores case by comparing upper-cased text: "admin" and "Admin" both
            // become "ADMIN" and match UpperCasedLogin. A null Login.Value throws here, before any
            // lookup.
            var loginValue = identificationInfo.Login.Value.ToUpper();
            var user = dalService.ConfigDbExecutor.Execute(r => r.FirstOrDefault<EnterpriseUser>(entry => entry.UpperCasedLogin == loginValue));
            if (user == null)
            {
                throw tools.BuildException<AuthenticationFailed>(r => new AuthenticationFailed(r), Service.AuthenticationFailedWrongLogin);
            }

            var enterpriseUserManager = new EnterpriseUserManager(user);
            // With validatePassword false, a known login is enough; otherwise the stored entry's
            // Value must equal Password.Hash exactly.
            if (validatePassword && enterpriseUserManager.Password.Value != identificationInfo.Password.Hash)
            {
                throw tools.BuildException<AuthenticationFailed>(r => new AuthenticationFailed(r), Service.AuthenticationFailedWrongPassword);
            }
            return enterpriseUserManager;
        }

        public Configuration<EnterpriseUserConfigEntry>.ConfigurationEntry GetConfigurationEntry(EnterpriseUserConfigEntry entry)
        {
            return _configuration[entry];
        }

        public Configuration<EnterpriseUserConfigEntry> GetConfigurationCopy()
        {
            var configuration = new Configuration<EnterpriseUserConfigEntry>(_configuration.GetEntryList());
            // RemoveEntry acts on the new object, so the copy handed out has no password entry
            // while _configuration keeps it.
            configuration.RemoveEntry(EnterpriseUserConfigEntry.System.Password);
            return configuration;
        }

        public void MergeConfiguration(Configuration<EnterpriseUserConfigEntry> configuration)
        {
            _configuration.Merge(configuration);
        }

        public EnterpriseUser EnterpriseUser
        {
            get { return _enterpriseUser; }
        }

        public Configuration<EnterpriseUserConfigEntry>.ConfigurationEntry Password
        {
            get { return _password; }
        }
    }
}
