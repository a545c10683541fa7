/*
 * Holds nullable update settings for a computer: schedule values, feed choice, game-mode and proxy
 * options, plus a hidden server address with its own credentials. Each property is a backing-field
 * accessor whose setter also sets the inherited IsChanged flag. Any assignment, including null or
 * the value already stored, therefore marks the group as modified. The setters do no validation or
 * conversion. Properties marked Browsable(false) are hidden from property-grid editors, while the
 * rest carry localized display names and descriptions looked up by resource key.
 */
using System;
using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// As the standard TypeConverter attribute directs, designers and property grids convert this
    /// type through ComputerSettingsConverter instead of the default converter.
    /// </summary>
    [TypeConverter(typeof(ComputerSettingsConverter))]
    public class UpdateSettingsInternal : BaseGroupSettings
    {
        /// <summary>
        /// Because the type is bool?, null is stored and returned as its own state, distinct from
        /// false.
        /// </summary>
        private bool? _enableAutomaticUpdates;

        /// <summary>
        /// These schedule values are hidden from the editor but still flag the group as changed
        /// when assigned. None is checked against another, so RunAtType and all the interval fields
        /// can be set at the same time.
        /// </summary>
        [Browsable(false)]
        public int? RunAtType
        {
            get { return _runAtType; }
            set
            {
                _runAtType = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public DateTime? RunAtTime
        {
            get { return _runAtTime; }
            set
            {
                _runAtTime = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// IntervalHour, like IntervalMin below, accepts any int, such as -1 or 99, with no range
        /// check.
        /// </summary>
        [Browsable(false)]
        public int? IntervalHour
        {
            get { return _intervalHour; }
            set
            {
                _intervalHour = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public int? IntervalMin
        {
            get { return _intervalMin; }
            set
            {
                _intervalMin = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// IntervalStart and IntervalEnd are stored independently, and nothing here requires the
        /// start to come before the end.
        /// </summary>
        [Browsable(false)]
        public DateTime? IntervalStart
        {
            get { return _intervalStart; }
            set
            {
                _intervalStart = value;
                IsChanged = true;
            }
        }

        [Browsable(false)]
        public DateTime? IntervalEnd
        {
            get { return _intervalEnd; }
            set
            {
                _intervalEnd = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Unlike the other visible properties, its display text comes from the
        /// Localization.AutomaticUpdatesSettings resource type, and SlaveProperties ties the name
        /// Frequency to this flag.
        /// </summary>
        [DisplayNameLocalized(typeof(Localization.AutomaticUpdatesSettings), "EnableAutomaticUpdates")]
        [DescriptionLocalized(typeof(Localization.AutomaticUpdatesSettings), "EnableAutomaticUpdatesDescription")]
        [SlaveProperties("Frequency")]
        public bool? EnableAutomaticUpdates
        {
            get { return _enableAutomaticUpdates; }
            set
            {
                _enableAutomaticUpdates = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// C# does not care that these backing fields are declared after the properties that use
        /// them.
        /// </summary>
        private int? _runAtType;
        private DateTime? _runAtTime;

        private int? _intervalHour;
        private int? _intervalMin;
        private DateTime? _intervalStart;
        private DateTime? _intervalEnd;
        private int? _updateFeedType;
        private bool? _disableUpdateGameMode;

        [DisplayNameLocalized(typeof(UpdateSettings), "DisableUpdateGameMode")]
        [DescriptionLocalized(typeof(UpdateSettings), "DisableUpdateGameModeDescription")]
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
        /// The feed type is kept as a raw nullable int, with no mapping from numbers to feeds here.
        /// EditorControl selects the InternetServer editor for it.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "UpdateFeedType")]
        [DescriptionLocalized(typeof(UpdateSettings), "UpdateFeedTypeDescription")]
        [EditorControl(EditorType.InternetServer)]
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
        /// UseProxy is a separate flag from UseUserProxy below, and nothing here links them, so
        /// both can be true at once.
        /// </summary>
        private bool? _useProxy;
        [DisplayNameLocalized(typeof(UpdateSettings), "UseUpdateProxy", "eecname", "Central Admin Panel")]
        [DescriptionLocalized(typeof(UpdateSettings), "UseUpdateProxyDescription", "eamname", "Shield Desktop Guard", "eecname", "Central Admin Panel")]
        public bool? UseProxy
        {
            get { return _useProxy; }
            set
            {
                _useProxy = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// Authentication, Port, Server, Username and Password form a hidden connection set
        /// separate from the visible Proxy properties. Changing one set never touches the other.
        /// </summary>
        private bool? _authentication;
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

        private int? _port;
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

        private string _server;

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

        private string _username;
        /// <summary>
        /// Password is a plain string property hidden from the editor, whereas ProxyPassword
        /// further down is shown through a password editor control.
        /// </summary>
        private string _password;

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

        private bool? _useUserProxy;

        /// <summary>
        /// The resource key is UseSystemProxy, not the property name UseUserProxy, so searching
        /// resources by property name will not find its text.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "UseSystemProxy")]
        [DescriptionLocalized(typeof(UpdateSettings), "UseSystemProxyDescription")]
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
        /// Backing fields for the visible proxy settings. Their names differ from the properties,
        /// for example ProxyServer uses _serverProxy and ProxyAuthRequired uses _authProxyReq.
        /// </summary>
        private bool? _authProxyReq;
        private string _serverProxy;
        private int? _portProxy;
        private string _usernameProxy;
        private string _passwordProxy;

        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyServer")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyServerDescription")]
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
        /// Any digits-only check from DigitsOnlyRule belongs to the editing layer; this setter
        /// accepts any int, such as 0 or 70000.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyPort")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyPortDescription")]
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
        /// SlaveProperties links ProxyUsername and ProxyPassword to this flag, yet this class lets
        /// both be set whether the flag is true, false or null.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyAuthRequired")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyAuthRequiredDescription")]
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

        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyUsername")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyUsernameDescription")]
        public string ProxyUsername
        {
            get { return _usernameProxy; }
            set
            {
                _usernameProxy = value;
                IsChanged = true;
            }
        }

        /// <summary>
        /// EditorControl chooses the password input editor, but the value is stored and returned
        /// unchanged.
        /// </summary>
        [DisplayNameLocalized(typeof(UpdateSettings), "ProxyPassword")]
        [DescriptionLocalized(typeof(UpdateSettings), "ProxyPasswordDescription")]
        [EditorControl(EditorType.Password)]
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
