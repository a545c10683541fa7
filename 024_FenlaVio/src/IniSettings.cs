using BranoMex.Autoupdate.Manager;
using BranoMex.Autoupdate.Service;
using BranoMex.Common;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using FenlaVio.Context;
using Paths = BranoMex.Common.Paths;
using System;

namespace FenlaVio
{
    /// <summary>
    /// Provides the access to the program settings stored in the ini file.
    /// </summary>
    public class IniSettings : IProxySettings, IGuiUpdateSettings, IUpdateSettings
    {
        /// <summary>
        /// Resolved once in the constructor against the GUI settings folder.
        /// </summary>
        private const string INI_FILE_NAME = "Settings.ini";

        private const string UPDATE_SETTINGS_SECTION = "UpdateSettings";
        private const string PROXY_SETTINGS_SECTION = "ProxySettings";

        /// <summary>
        /// These key strings and the section names are what the file stores; renaming one leaves
        /// saved values unread.
        /// </summary>
        private const string FEED_NAME_KEY = "Feed";
        private const string LICENSE_KEY_KEY = "LicenseKey";
        private const string CHECK_UPDATES_KEY = "CheckUpdates";
        private const string PERIOD_DAYS_KEY = "PeriodDays";
        private const string LAST_CHECK_TIME_KEY = "LastCheckTime";
        private const string IS_JUST_UPDATED = "IsJustUpdated";
        private const string USE_PROXY_KEY = "UseProxy";
        private const string PROXY_ADDRESS_KEY = "ProxyAddress";
        /// <summary>
        /// The stored key differs from the property name UserName; keep it as is so existing files
        /// still load.
        /// </summary>
        private const string PROXY_USER_KEY = "ProxyUserKey";
        private const string PROXY_PASSWORD_KEY = "ProxyPassword";

        private readonly IApplicationTools _tools;
        private readonly IniFile _iniFile;

        /// <summary>
        /// Gets the name of application for which settings is requested.
        /// </summary>
        public ApplicationShortName ApplicationName => ApplicationShortName.PELVEVO;

        /// <summary>
        /// Gets the language of the application.
        /// </summary>
        public string Language => _tools.Culture.Name;

        /// <summary>
        /// Gets or sets the name of the update feed.
        /// </summary>
        public string FeedName
        {
            get
            {
                var result = _iniFile.GetString(UPDATE_SETTINGS_SECTION, FEED_NAME_KEY);
                // A missing or blank entry falls back to the lowercased enum name, "stable".
                if (string.IsNullOrWhiteSpace(result))
                    result = UpdateFeedType.Stable.ToString().ToLower();
                return result;
            }
            set
            {
                // Written as given, so setting an empty or blank name makes the getter return the
                // default again.
                _iniFile.SetValue(UPDATE_SETTINGS_SECTION, FEED_NAME_KEY, value);
                // Every setter saves at once, so assigning several properties writes the file once
                // per assignment.
                _iniFile.Save();
            }
        }

        /// <summary>
        /// Gets the license key.
        /// </summary>
        public string LicenseKey
        {
            get
            {
                return _iniFile.GetString(UPDATE_SETTINGS_SECTION, LICENSE_KEY_KEY);
            }
            set
            {
                _iniFile.SetValue(UPDATE_SETTINGS_SECTION, LICENSE_KEY_KEY, value);
                _iniFile.Save();
            }
        }

        /// <inheritdoc />
        public bool CheckUpdates
        {
            get
            {
                // Update checks are on when the file holds no value.
                var result = true;
                var value = _iniFile.GetBoolean(UPDATE_SETTINGS_SECTION, CHECK_UPDATES_KEY);
                if (value.HasValue)
                {
                    result = value.Value;
                }

                return result;
            }
            set
            {
                // Booleans are written as "True" or "False".
                _iniFile.SetValue(UPDATE_SETTINGS_SECTION, CHECK_UPDATES_KEY, value.ToString());
                _iniFile.Save();
            }
        }

        /// <inheritdoc />
        public CheckUpdatePeriodType CheckPeriodDays
        {
            get
            {
                var result = CheckUpdatePeriodType.OnceDay;
                var value = _iniFile.GetInteger(UPDATE_SETTINGS_SECTION, PERIOD_DAYS_KEY);
                if (value.HasValue)
                {
                    // The stored integer becomes the enum value directly, with no range check.
                    result = (CheckUpdatePeriodType)value.Value;
                }

                return result;
            }
            set
            {
                // Stored as the underlying integer, so renumbering the enum members changes what
                // saved files mean.
                _iniFile.SetValue(UPDATE_SETTINGS_SECTION, PERIOD_DAYS_KEY, ((int)value).ToString());
                _iniFile.Save();
            }
        }

        /// <inheritdoc />
        public DateTime LastCheckTime
        {
            get
            {
                // MinValue stands for "never checked".
                var result = DateTime.MinValue;
                var value = _iniFile.GetLong(UPDATE_SETTINGS_SECTION, LAST_CHECK_TIME_KEY);
                if (value.HasValue)
                {
                    // The time is stored as raw ticks without its Kind, so a UTC value comes back
                    // with Kind Unspecified. One day is 864,000,000,000 ticks.
                    result = new DateTime(value.Value);
                }

                return result;
            }
            set
            {
                _iniFile.SetValue(UPDATE_SETTINGS_SECTION, LAST_CHECK_TIME_KEY, value.Ticks.ToString());
                _iniFile.Save();
            }
        }

        /// <summary>
        /// Gets or sets a boolean flag denoting whether to use a proxy to connect updates.
        /// </summary>
        /// <remarks>
        /// It can be true even if not authentication. In this case, credentials will be taken from system defaults.
        /// </remarks>
        public bool UseProxy
        {
            get
            {
                // The proxy is off when the file holds no value.
                var result = false;
                var value = _iniFile.GetBoolean(PROXY_SETTINGS_SECTION, USE_PROXY_KEY);
                if (value.HasValue)
                {
                    result = value.Value;
                }

                return result;
            }
            set
            {
                _iniFile.SetValue(PROXY_SETTINGS_SECTION, USE_PROXY_KEY, value.ToString());
                _iniFile.Save();
            }
        }

        /// <summary>
        /// Gets or sets proxy address.
        /// </summary>
        /// <remarks>It can be in the form of 'hostname:port' or '[IP-address]:port'.</remarks>
        public string ProxyAddress
        {
            get
            {
                return _iniFile.GetString(PROXY_SETTINGS_SECTION, PROXY_ADDRESS_KEY);
            }
            set
            {
                _iniFile.SetValue(PROXY_SETTINGS_SECTION, PROXY_ADDRESS_KEY, value);
                _iniFile.Save();
            }
        }

        /// <summary>
        /// Gets or sets a user name used for authentication in proxy. 
        /// </summary>
        public string UserName
        {
            get
            {
                return _iniFile.GetString(PROXY_SETTINGS_SECTION, PROXY_USER_KEY);
            }
            set
            {
                _iniFile.SetValue(PROXY_SETTINGS_SECTION, PROXY_USER_KEY, value);
                _iniFile.Save();
            }
        }

        /// <summary>
        /// Gets or sets a password used for authentication in proxy. 
        /// </summary>
        public string Password
        {
            get
            {
                return _iniFile.GetString(PROXY_SETTINGS_SECTION, PROXY_PASSWORD_KEY);
            }
            set
            {
                _iniFile.SetValue(PROXY_SETTINGS_SECTION, PROXY_PASSWORD_KEY, value);
                _iniFile.Save();
            }
        }

        /// <inheritdoc />
        public bool FirstStartAfterUpdate
        {
            get
            {
                var result = false;
                // Stored under the key IsJustUpdated; false when absent.
                var value = _iniFile.GetBoolean(UPDATE_SETTINGS_SECTION, IS_JUST_UPDATED);
                if (value.HasValue)
                {
                    result = value.Value;
                }

                return result;
            }
            set
            {
                _iniFile.SetValue(UPDATE_SETTINGS_SECTION, IS_JUST_UPDATED, value.ToString());
                _iniFile.Save();
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="IniSettings"/> class.
        /// </summary>
        /// <param name="tools">Application tools.</param>
        public IniSettings(IApplicationTools tools)
        {
            _tools = tools;
            // The path is fixed for the lifetime of this instance.
            _iniFile = new IniFile(Paths.Combine(Paths.GuiSettingsFolder, INI_FILE_NAME));
        }

        /// <summary>
        /// Gets the proxy server name from the proxy address.
        /// </summary>
        public string GetProxyName()
        {
            return NetworkUtility.GetServerName(ProxyAddress);
        }

        /// <summary>
        /// Gets the proxy server port from the proxy address.
        /// </summary>
        public string GetProxyPort()
        {
            // Port 80 is used when the address carries no port. The result is returned as text.
            return NetworkUtility.GetServerPort(ProxyAddress, 80).ToString();
        }

        /// <summary>
        /// Gets a boolean value denoting whether proxy server authorisation required.
        /// </summary>
        public bool ProxyRequireAuthorisation()
        {
            // Only the user name decides this. A password with a blank user name still gives
            // false.
            return !string.IsNullOrWhiteSpace(UserName);
        }
    }
}
