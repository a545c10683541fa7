/*
 * Holds the update policy group: feed type, download count, a game mode switch, and two separate
 * sets of proxy server, port and credentials, the second set prefixed Proxy. Each setter stores
 * its value and sets the inherited IsChanged flag, and string members are written as nil XML
 * elements when null. ComputerSettingsConverter converts the group for the editor.
 */
using System.ComponentModel;
using System.Xml.Serialization;

using BranoMex.Common.Attributes;

namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class UpdateSettingsExternal : BaseGroupSettings
    {
        private int? _updateFeedType;
        private int? _simultaneousDownload;
        private bool? _disableUpdateGameMode;
        
        #region Proxy
        /// <summary>
        /// The first proxy set, exposed as UseProxy, Authentication, Server, Port, Username and
        /// Password.
        /// </summary>
        private bool? _useProxy;
        private bool? _authentication;
        private string _server;
        private int? _port;
        private string _username;
        private string _password;
        #endregion

        #region UserProxy
        /// <summary>
        /// The second proxy set, exposed as UseUserProxy, ProxyAuthRequired, ProxyServer,
        /// ProxyPort, ProxyUsername and ProxyPassword; it is stored apart from the first, and
        /// neither set overrides the other in this class.
        /// </summary>
        private bool? _useUserProxy;
        private bool? _authProxyReq;
        private string _serverProxy;
        private int? _portProxy;
        private string _usernameProxy;
        private string _passwordProxy;
        #endregion

        /// <summary>
        /// Carries DigitsOnlyRule, as ProxyPort does; the first set's Port and the other ints carry
        /// no such attribute.
        /// </summary>
        [DigitsOnlyRule]
        public int? SimultaneousDownload
        {
            get { return _simultaneousDownload; }
            set
            {
                _simultaneousDownload = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Stored as a raw int code, with no range check here.
        /// </summary>
        public int? UpdateFeedType
        {
            get { return _updateFeedType; }
            set
            {
                _updateFeedType = value;
                IsChanged = true;
            }
        }

        public bool? UseProxy
        {
            get { return _useProxy; }
            set
            {
                _useProxy = value;
                IsChanged = true;
            }
        }

        public bool? DisableUpdateGameMode
        {
            get { return _disableUpdateGameMode; }
            set
            {
                _disableUpdateGameMode = value;
                IsChanged = true;
            }
        }

        public bool? Authentication
        {
            get { return _authentication; }
            set
            {
                _authentication = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Port of the first proxy set; unlike ProxyPort it has no DigitsOnlyRule, and no range is
        /// checked.
        /// </summary>
        public int? Port
        {
            get { return _port; }
            set
            {
                _port = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string Server
        {
            get { return _server; }
            set
            {
                _server = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Stored and serialized as plain text, like ProxyPassword.
        /// </summary>
        [XmlElement(IsNullable = true)]
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                IsChanged = true;
            }
        }

        public bool? UseUserProxy
        {
            get { return _useUserProxy; }
            set
            {
                _useUserProxy = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string ProxyServer
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// The setter itself accepts any int; it does not consult the DigitsOnlyRule attribute.
        /// </summary>
        [DigitsOnlyRule]
        public int? ProxyPort
        {
            get { return _portProxy; }
            set
            {
                _portProxy = value;
                IsChanged = true;
            }
        }

        public bool? ProxyAuthRequired
        {
            get { return _authProxyReq; }
            set
            {
                _authProxyReq = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string ProxyUsername
        {
            get { return _usernameProxy; }
            set
            {
                _usernameProxy = value;
                IsChanged = true;
            }
        }

        [XmlElement(IsNullable = true)]
        public string ProxyPassword
        {
            get { return _passwordProxy; }
            set
            {
                _passwordProxy = value;
                IsChanged = true;
            }
        }
    }
}
