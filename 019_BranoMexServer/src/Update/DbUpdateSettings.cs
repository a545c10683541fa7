/*
 * Exposes update and proxy settings as properties backed by the application configuration from
 * Context.ConfigurationProviderService. Each getter fetches the configuration again and reads one
 * entry's Value, converting it to the property's type. Each setter goes through SaveConfiguration,
 * so nothing is cached and a read after a write sees whatever the provider now returns. The proxy
 * helpers at the end derive host, port and the need for credentials from the stored address and
 * user name.
 */
using BranoMex.Autoupdate.Manager;
using BranoMex.Autoupdate.Service;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using static BranoMex.Contracts.Server.DefaultConfigs;
using BranoMex.Entities.Db.Config;
using System;

namespace BranoMex.Server.Update
{
    public class DbUpdateSettings : IUpdateSettings, IProxySettings
    {
        private readonly IApplicationTools _tools;

        public DbUpdateSettings(IApplicationTools tools, ApplicationShortName applicationShortName)
        {
            _tools = tools;
            // The application name is fixed at construction and is never read from or written to
            // the configuration.
            ApplicationName = applicationShortName;
        }

        public ApplicationShortName ApplicationName { get; }

        /// <summary>
        /// The language comes from the current culture of the tools, not from the stored
        /// configuration.
        /// </summary>
        public string Language => _tools.Culture.Name;
        public string FeedName
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfig.Update.Feed].Value;
                // An empty or whitespace-only feed falls back to the lower-cased Stable feed name,
                // "stable". The fallback is only returned, never stored.
                if (String.IsNullOrWhiteSpace(value))
                {
                    value = UpdateFeedType.Stable.ToString().ToLower();
                }

                return value;
            }
            set
            {
                SaveConfiguration(ApplicationConfig.Update.Feed, value);
            }
        }

        public string LicenseKey
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Update.LicenseKey].Value;
                return value; 
            }
            set
            {
                SaveConfiguration(ApplicationConfigEntry.Update.LicenseKey, value);
            }
        }

        public CheckUpdatePeriodType CheckPeriodDays
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Update.CheckPeriodDays].Value;
                // Int32.Parse throws FormatException on empty or non-numeric text. The enum cast
                // does not check that the number is a defined CheckUpdatePeriodType value.
                return (CheckUpdatePeriodType)Int32.Parse(value);
            }
            set
            {
                // The setter stores the enum as its integer text so the getter can parse it back.
                SaveConfiguration(ApplicationConfigEntry.Update.CheckPeriodDays, ((int)value).ToString());
            }
        }

        public DateTime LastCheckTime
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Update.LastChecktime].Value;
                // The getter and setter use StringToDateTime and DateTimeToString, so the stored
                // text is only meaningful through this pair.
                return ApplicationConfigEntry.StringToDateTime(value);
            }
            set
            {
                SaveConfiguration(ApplicationConfigEntry.Update.LastChecktime, ApplicationConfigEntry.DateTimeToString(value));
            }
        }

        public bool UseProxy
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Proxy.IsUsed].Value;
                // Convert.ToBoolean accepts "True" or "False" in any case, returns false for a
                // null string and throws FormatException for other text.
                return Convert.ToBoolean(value);
            }
            set
            {
                // Convert.ToString on a bool writes "True" or "False", which the getter reads
                // back.
                SaveConfiguration(ApplicationConfigEntry.Proxy.IsUsed, Convert.ToString(value));
            }
        }

        public string ProxyAddress
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Proxy.Address].Value;
                return value;
            }
            set
            {
                SaveConfiguration(ApplicationConfigEntry.Proxy.Address, value);
            }
        }

        public string UserName
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Proxy.Username].Value;
                return value;
            }
            set
            {
                SaveConfiguration(ApplicationConfigEntry.Proxy.Username, value);
            }
        }

        public string Password
        {
            get
            {
                var value = Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Proxy.Password].Value;
                return value;
            }
            set
            {
                SaveConfiguration(ApplicationConfigEntry.Proxy.Password, value);
            }
        }

        /// <summary>
        /// Every call fetches the configuration, changes one entry and saves the whole
        /// configuration. Setting several properties therefore costs one save per property.
        /// </summary>
        private void SaveConfiguration(ApplicationConfigEntry entry, string value)
        {
            var config = Context.ConfigurationProviderService.GetApplicationConfiguration();
            config[entry].Value = value;
            Context.ConfigurationProviderService.SaveApplicationConfigurationChanges(config);
        }
        public string GetProxyName()
        {
            var proxyAddress = ProxyAddress;
            var proxyName = String.Empty;
            // For "proxy.local:8080" this returns "proxy.local". An address without a colon, or a
            // null or empty one, yields an empty string.
            if (!String.IsNullOrEmpty(proxyAddress) && proxyAddress.Contains(":"))
            {
                proxyName = proxyAddress.Split(':')[0];
            }
            return proxyName;
        }
        public string GetProxyPort()
        {
            var proxyAddress = ProxyAddress;
            var proxyPort = String.Empty;
            if (!String.IsNullOrEmpty(proxyAddress) && proxyAddress.Contains(":"))
            {
                // For "proxy.local:8080" this returns "8080". For "a:b:c" only "b" is returned,
                // and the text after the second colon is dropped.
                proxyPort = proxyAddress.Split(':')[1];
            }
            return proxyPort;
        }

        public Boolean ProxyRequireAuthorisation()
        {
            // Authorisation is required whenever the user name is not blank. The password is not
            // checked here.
            return !String.IsNullOrWhiteSpace(UserName);
        }
    }
}
