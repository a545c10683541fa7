/*
 * Builds the NetTcp binding and endpoint address for the client from the executable's appSettings,
 * and keeps the chosen server name and server list as per-user settings. The constructor reads
 * each timeout and the maximum message size from the exe configuration, uses that one size for the
 * buffers and every reader quota, and turns off transport security. The endpoint address is the
 * configured service address with its localhost host replaced by the current server name. User
 * settings combine the user configuration file with an in-process dictionary, so values set in
 * this process can still be read when the file cannot.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Text;
using System.Xml;
using BranoMex.Common;

using BranoMex.Contracts;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace BranoMex.Client
{
    public sealed class ProxyParameters : IProxyParametersProvider
    {
        private const string USER_SECTION_GROUP = "userSettings";
        /// <summary>
        /// Name of the client settings section, inside the userSettings group, that holds the
        /// server settings.
        /// </summary>
        private const string GUI_SETTINGS_GROUP = "FenlaVio.Properties.Settings";
        private const string SERVERS = "Servers";
        private const string CURRENT_SERVER = "CurrentServer";
        /// <summary>
        /// Host name that must appear in the configured service address; Address replaces it with
        /// the current server.
        /// </summary>
        private const string DEFAULT_SERVER = "localhost";
        private const string SERVICE_ADDRESS = "serviceAddress";
        private const string SERVICE_OPEN_TIMEOUT = "serviceOpenTimeout";
        private const string SERVICE_CLOSE_TIMEOUT = "serviceCloseTimeout";
        private const string SERVICE_SEND_TIMEOUT = "serviceSendTimeout";
        private const string SERVICE_RECEIVE_TIMEOUT = "serviceReceiveTimeout";
        private const string SERVICE_MAX_RECEIVED_MESSAGE_SIZE = "serviceMaxReceivedMessageSize";

        private readonly NetTcpBinding _binding;
        public Binding Binding { get { return _binding; } }
        public EndpointAddress EndpointAddress { get; }

        public ProxyParameters()
        {
            // Each property below re-opens the exe configuration and parses its value, so a
            // missing key or a malformed value throws here.
            _binding = new NetTcpBinding
            {
                CloseTimeout = CloseTimeout,
                OpenTimeout = OpenTimeout,
                SendTimeout = SendTimeout,
                ReceiveTimeout = ReceiveTimeout,
                MaxReceivedMessageSize = MaxReceivedMessageSize,
                MaxBufferPoolSize = MaxReceivedMessageSize,
                MaxBufferSize = MaxReceivedMessageSize
            };

            var quotas = new XmlDictionaryReaderQuotas
            {
                MaxStringContentLength = MaxReceivedMessageSize,
                MaxArrayLength = MaxReceivedMessageSize,
                MaxBytesPerRead = MaxReceivedMessageSize,
                MaxDepth = MaxReceivedMessageSize,
                MaxNameTableCharCount = MaxReceivedMessageSize
            };
            _binding.ReaderQuotas = quotas;

            _binding.Security = new NetTcpSecurity
            {
                Mode = SecurityMode.None
            };

            // Resolving the address may write CurrentServer back to the user settings; see
            // GetUriAddress.
            EndpointAddress = new EndpointAddress(GetUriAddress());
        }

        private static Uri GetUriAddress()
        {
            try
            {
                // A malformed address resets CurrentServer to localhost and retries once; a second
                // failure propagates.
                return new Uri(Address);
            }
            catch (UriFormatException)
            {
                SetUserProperty(CURRENT_SERVER, DEFAULT_SERVER);
                return new Uri(Address);
            }
        }

        private static TimeSpan OpenTimeout =>
            TimeSpan.Parse(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                                               .AppSettings.Settings[SERVICE_OPEN_TIMEOUT].Value);

        private static TimeSpan CloseTimeout =>
            TimeSpan.Parse(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                                               .AppSettings.Settings[SERVICE_CLOSE_TIMEOUT].Value);

        private static TimeSpan SendTimeout =>
            TimeSpan.Parse(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                                               .AppSettings.Settings[SERVICE_SEND_TIMEOUT].Value);

        private static TimeSpan ReceiveTimeout =>
            TimeSpan.Parse(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                                               .AppSettings.Settings[SERVICE_RECEIVE_TIMEOUT].Value);

        private static int MaxReceivedMessageSize =>
            int.Parse(ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                                          .AppSettings.Settings[SERVICE_MAX_RECEIVED_MESSAGE_SIZE].Value);

        private static string Address
        {
            get
            {
                // Null when no server was stored, in which case localhost is kept.
                var serverName = GetUserProperty(CURRENT_SERVER);
                var address = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                                                  .AppSettings.Settings[SERVICE_ADDRESS].Value;
                var defaultServerPos = address.IndexOf(DEFAULT_SERVER, StringComparison.Ordinal);
                var prefix = address.Substring(0, defaultServerPos);
                var postfix = address.Substring(defaultServerPos + DEFAULT_SERVER.Length,
                                                address.Length - defaultServerPos - DEFAULT_SERVER.Length);
                return prefix + (serverName ?? DEFAULT_SERVER) + postfix;
            }
        }

        public static string ServerName
        {
            // Falls back to localhost when no value is stored, matching the host used by Address.
            get { return GetUserProperty(CURRENT_SERVER) ?? DEFAULT_SERVER; }
            set
            {
                Contract.NotNull(new { value });
                SetUserProperty(CURRENT_SERVER, value);
            }
        }

        public static List<string> Servers
        {
            // Stored as one semicolon-terminated string; empty segments are dropped, so an unset
            // value yields an empty list.
            get { return (GetUserProperty(SERVERS) ?? string.Empty).Split(new[] { ";" }, StringSplitOptions.RemoveEmptyEntries).ToList(); }
            set
            {
                Contract.NotNull(new { value });
                var listAsString = new StringBuilder();
                foreach (var item in value)
                {
                    // Each item gets a trailing semicolon: [a, b] is stored as a;b; and the getter
                    // splits it back to [a, b]. An item that contains a semicolon comes back
                    // split.
                    listAsString.AppendFormat("{0}{1}", item, ";");
                }
                SetUserProperty(SERVERS, listAsString.ToString());
            }
        }

        /// <summary>
        /// The values set in this process. Mono neither writes nor reads the value element of a
        /// user setting, so there these are the only values read back.
        /// </summary>
        private static readonly Dictionary<string, string> ValuesSet = new Dictionary<string, string>();

        private static string GetUserProperty(string propertyName)
        {
            string valueSet;
            // Looked up first so it can serve as the fallback in both exits below.
            lock (ValuesSet)
            {
                ValuesSet.TryGetValue(propertyName, out valueSet);
            }

            Configuration config;
            try
            {
                // PerUserRoamingAndLocal opens the configuration merged with the user's roaming
                // and local files.
                config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch (ConfigurationErrorsException)
            {
                // Mono writes a user.config it cannot read back.
                return valueSet;
            }

            // A missing group, section or setting yields null here and falls through to the
            // in-process value; the file's value wins when both exist.
            var settingsGroup = (UserSettingsGroup)config.SectionGroups[USER_SECTION_GROUP];
            var clientSection = (ClientSettingsSection)settingsGroup?.Sections[GUI_SETTINGS_GROUP];
            var setting = clientSection?.Settings.Get(propertyName);
            // Under Mono ValueXml stays null.
            return setting?.Value.ValueXml?.InnerText ?? valueSet;
        }

        private static void SetUserProperty(string propertyName, string value)
        {
            lock (ValuesSet)
            {
                // Recorded before the file is touched, so later reads in this process see it even
                // if the file cannot be opened.
                ValuesSet[propertyName] = value;
            }

            Configuration config;
            try
            {
                config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.PerUserRoamingAndLocal);
            }
            catch (ConfigurationErrorsException)
            {
                // Mono writes a user.config it cannot read back: the value is kept in this process only.
                return;
            }

            var settingsGroup = (UserSettingsGroup)config.SectionGroups[USER_SECTION_GROUP];
            // Group and section are created on first write; the section may be defined from
            // machine level down to local user level.
            if (settingsGroup == null)
            {
                settingsGroup = new UserSettingsGroup();
                config.SectionGroups.Add(USER_SECTION_GROUP, settingsGroup);
            }
            var clientSection = (ClientSettingsSection)settingsGroup.Sections[GUI_SETTINGS_GROUP];
            if (clientSection == null)
            {
                clientSection = new ClientSettingsSection();
                clientSection.SectionInformation.AllowExeDefinition = ConfigurationAllowExeDefinition.MachineToLocalUser;
                settingsGroup.Sections.Add(GUI_SETTINGS_GROUP, clientSection);
            }

            // The value is written as a value element whose inner text is the raw string, the form
            // GetUserProperty reads back through ValueXml.InnerText.
            var setting = new SettingElement(propertyName, SettingsSerializeAs.String);
            var valueNode = new XmlDocument().CreateElement("value");
            valueNode.InnerText = value;
            setting.Value.ValueXml = valueNode;
            clientSection.Settings.Add(setting);
            // Each call saves the configuration immediately.
            config.Save();
        }
    }
}
