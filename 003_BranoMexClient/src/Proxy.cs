/*
 * Client-side facade over a ProxyServiceProvider: it connects with identification info, exposes
 * the provider's Executor for service calls, and lazily fetches and caches the user and
 * application configurations from the server. Connect must succeed before the configuration
 * properties are read, because their first access calls the server through the Executor.
 * ConnectionLost from the current provider is re-raised as Disconnected after IsConnected is
 * cleared. ReInitialize swaps in a fresh provider and drops both cached configurations, so the
 * next access fetches them again.
 */
using System;
using System.Globalization;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;

namespace BranoMex.Client
{
    public sealed class Proxy : IDisposable
    {
        private readonly object _userConfigurationSyncRoot = new object();
        private readonly object _applicationOConfigurationSyncRoot = new object();
        private readonly IApplicationTools _tools;
        private readonly IProxyParametersProvider _proxyParametersProvider;
        private volatile Configuration<EnterpriseUserConfigEntry> _userConfiguration;
        private volatile Configuration<ApplicationConfigEntry> _applicationConfiguration;

        private ProxyServiceProvider _proxyServiceProvider;

        public bool IsConnected { get; set; }

        public Configuration<EnterpriseUserConfigEntry> UserConfiguration
        {
            get
            {
                // Double-checked lazy load: the volatile field is read without locking, and only a
                // miss takes the lock and calls the server, so concurrent first readers trigger a
                // single fetch.
                if (_userConfiguration != null)
                {
                    return _userConfiguration;
                }
                lock (_userConfigurationSyncRoot)
                {
                    if (_userConfiguration == null)
                    {
                        _userConfiguration = Executor.Execute(s => s.GetEnterpriseUserConfiguration());
                    }
                }

                return _userConfiguration;
            }
        }

        public Configuration<ApplicationConfigEntry> ApplicationConfiguration
        {
            get
            {
                if (_applicationConfiguration != null)
                {
                    return _applicationConfiguration;
                }
                lock (_applicationOConfigurationSyncRoot)
                {
                    if (_applicationConfiguration == null)
                    {
                        _applicationConfiguration = Executor.Execute(s => s.GetApplicationConfiguration());
                    }
                }

                return _applicationConfiguration;
            }
        }

        /// <summary>
        /// Read from the current provider on every access, so it follows the provider replaced by
        /// ReInitialize.
        /// </summary>
        public Executor Executor => _proxyServiceProvider.Executor;
        public Login Login { get; private set; }

        public event EventHandler Disconnected;

        public Proxy(IApplicationTools tools, IProxyParametersProvider proxyParametersProvider = null)
        {
            _tools = tools;
            _proxyParametersProvider = proxyParametersProvider;
            _proxyServiceProvider = new ProxyServiceProvider(tools, _proxyParametersProvider);
            _proxyServiceProvider.ConnectionLost += OnDisconnected;
        }

        private void OnDisconnected(object sender, EventArgs args)
        {
            IsConnected = false;
            Disconnected?.Invoke(sender, args);
        }

        public void Dispose()
        {
            _proxyServiceProvider.ConnectionLost -= OnDisconnected;
            _proxyServiceProvider.Dispose();
        }

        public void ReInitialize()
        {
            // Unsubscribing before disposing keeps the old provider's events from reaching this
            // proxy.
            _proxyServiceProvider.ConnectionLost -= OnDisconnected;
            _proxyServiceProvider.Dispose();
            _userConfiguration = null;
            _applicationConfiguration = null;

            _proxyServiceProvider = new ProxyServiceProvider(_tools, _proxyParametersProvider);
            _proxyServiceProvider.ConnectionLost += OnDisconnected;
            IsConnected = false;
        }

        public bool Connect(IdentificationInfo identificationInfo, CultureInfo culture)
        {
            // Login is recorded even when the connection attempt then fails.
            Login = identificationInfo.Login;

            var isConnected = _proxyServiceProvider.Connect(identificationInfo, culture);
            IsConnected = isConnected;
            if (!isConnected)
            {
                return false;
            }

            // First access here fetches the user configuration; its language entry becomes the
            // tools' culture, and GetCultureInfo throws on an unknown culture name.
            var cultureName = UserConfiguration[EnterpriseUserConfigEntry.System.Language].Value;
            var cultureInfo = CultureInfo.GetCultureInfo(cultureName);
            _tools.Culture = cultureInfo;

            // bool.Parse accepts only true or false, ignoring case; any other stored value throws.
            _tools.EnableDebugOutput =
                bool.Parse(ApplicationConfiguration[ApplicationConfigEntry.System.EnableDebugOutput].Value);

            return true;
        }

        public void SaveUserConfiguration()
        {
            // The lambda reads UserConfiguration when it runs, so an uncached configuration is
            // fetched first and then sent back.
            Executor.Execute(s => s.SetEnterpriseUserConfiguration(UserConfiguration));
            UserConfiguration.RejectChanges();
        }

        public void SaveApplicationConfiguration()
        {
            Executor.Execute(s => s.SetApplicationConfiguration(ApplicationConfiguration));
            ApplicationConfiguration.RejectChanges();
        }

        public void ReloadUserConfiguration()
        {
            // Only clears the cache; the server is queried on the next UserConfiguration read.
            _userConfiguration = null;
        }

        public void ReloadApplicationConfiguration()
        {
            _applicationConfiguration = null;
        }
    }
}
