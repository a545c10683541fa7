/*
 * Holds the update group of a computer's settings as nullable fields, each exposed through a
 * property whose setter stores the value and sets IsChanged to true, even when the new value
 * equals the old one. Because every field is nullable, an option that was never set stays distinct
 * from one set to false or zero. Each visible property takes its display name and description from
 * Localization.UpdateSettings resource keys. The class is tied to ComputerSettingsConverter
 * through its TypeConverter attribute. The Authentication, Port, Server, Username and Password
 * properties carry Browsable(false), so a property grid does not list them.
 */
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;
using System.ComponentModel;
namespace BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings
{
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class UpdateSettings : BaseGroupSettings
    {
        /// <summary>
        /// Feed, download and game-mode options; null means no value has been assigned yet.
        /// </summary>
        private int? _updateFeedType;
        private int? _simultaneousDownload;
        private bool? _disableUpdateGameMode;

        /// <summary>
        /// Direct connection values, backing only the hidden properties of the same names.
        /// </summary>
        private bool? _useProxy;
        private bool? _authentication;
        private string _server;
        private int? _port;
        private string _username;
        private string _password;

        /// <summary>
        /// Proxy values behind the visible proxy options; the property names differ from these
        /// field names.
        /// </summary>
        private bool? _useUserProxy;
        private bool? _authProxyReq;
        private string _serverProxy;
        private int? _portProxy;
        private string _usernameProxy;
        private string _passwordProxy;

        #region Properties

        /// <summary>
        /// Tagged with DigitsOnlyRule like ProxyPort; when set from code the property still takes
        /// any int or null.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "SimultaneousDownload")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "SimultaneousDownloadDescription")]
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
        /// Kept as a plain int? with no range check here; EditorControl names a
        /// ComboBoxRadioButtonHVList editor for choosing it.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "UpdateFeedType")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "UpdateFeedTypeDescription")]
        [EditorControl(EditorType.ComboBoxRadioButtonHVList)]
        public int? UpdateFeedType
        {
            get { return _updateFeedType; }
            set
            {
                _updateFeedType = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// UseProxy and UseUserProxy are independent flags, and no setter here clears one when the
        /// other is set.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "UseUpdateProxy")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "UseUpdateProxyDescription")]
        public bool? UseProxy
        {
            get { return _useProxy; }
            set
            {
                _useProxy = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "DisableUpdateGameMode")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "DisableUpdateGameModeDescription")]
        public bool? DisableUpdateGameMode
        {
            get { return _disableUpdateGameMode; }
            set
            {
                _disableUpdateGameMode = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Browsable(false) keeps this off the property grid, but it stays public and can still be
        /// read and written by other code.
        /// </summary>
        [Browsable(false)]
        public bool? Authentication
        {
            get { return _authentication; }
            set
            {
                _authentication = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public int? Port
        {
            get { return _port; }
            set
            {
                _port = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public string Server
        {
            get { return _server; }
            set
            {
                _server = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public string Username
        {
            get { return _username; }
            set
            {
                _username = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public string Password
        {
            get { return _password; }
            set
            {
                _password = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Shown under the UseSystemProxy resource keys, yet stored in _useUserProxy.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "UseSystemProxy")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "UseSystemProxyDescription")]
        public bool? UseUserProxy
        {
            get { return _useUserProxy; }
            set
            {
                _useUserProxy = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// ProxyServer stores into _serverProxy and ProxyPort into _portProxy, so search by field
        /// name finds neither property.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyServer")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyServerDescription")]
        public string ProxyServer
        {
            get { return _serverProxy; }
            set
            {
                _serverProxy = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyPort")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyPortDescription")]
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

        /// <summary>
        /// SlaveProperties lists ProxyUsername and ProxyPassword as plain strings, so renaming
        /// either property needs this attribute changed too.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyAuthRequired")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyAuthRequiredDescription")]
        [SlaveProperties("ProxyUsername", "ProxyPassword")]
        public bool? ProxyAuthRequired
        {
            get { return _authProxyReq; }
            set
            {
                _authProxyReq = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyUsername")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyUsernameDescription")]
        public string ProxyUsername
        {
            get { return _usernameProxy; }
            set
            {
                _usernameProxy = value;
                IsChanged = true;
            }
        }

        [DisplayNameLocalized(typeof(Localization.UpdateSettings), "ProxyPassword")]
        [DescriptionLocalized(typeof(Localization.UpdateSettings), "ProxyPasswordDescription")]
        public string ProxyPassword
        {
            get { return _passwordProxy; }
            set
            {
                _passwordProxy = value;
                IsChanged = true;
            }
        }

        #endregion
    }
}
