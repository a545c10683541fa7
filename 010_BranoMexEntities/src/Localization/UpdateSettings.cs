/*
 * Labels and descriptions for update and proxy options as LocalString values keyed by field name,
 * with Section set to UpdateSettings; each label field is paired with one ending in Description.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    public static class UpdateSettings
    {
        public static readonly LocalString UpdateFeedType = new LocalString
        {
            Key = "UpdateFeedType",
            DefaultValue = "Update feed",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// The verbatim literal keeps its two line breaks, so the value spans three lines, and
        /// those break characters follow the source file's line endings.
        /// </summary>
        public static readonly LocalString UpdateFeedTypeDescription = new LocalString
        {
            Key = "UpdateFeedTypeDescription",
            DefaultValue = @"Beta: Receive the latest untested software updates fresh from our development team.
Stable: Receive well tested stable versions only.
Delayed: For administrators who only want to serve their clients stable versions that they have already tested via the Stable feed.",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// The key keeps the field name DisableUpdateGameMode while the text says Silent mode;
        /// lookups go by the field name.
        /// </summary>
        public static readonly LocalString DisableUpdateGameMode = new LocalString
        {
            Key = "DisableUpdateGameMode",
            DefaultValue = "Don't automatically update in Silent mode",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString DisableUpdateGameModeDescription = new LocalString
        {
            Key = "DisableUpdateGameModeDescription",
            DefaultValue = @"Prevents interruptions in resource intensive games.",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// One placeholder, {0}; formatting it with "Local" gives "Use Local Update Proxy".
        /// </summary>
        public static readonly LocalString UseUpdateProxy = new LocalString
        {
            Key = "UseUpdateProxy",
            DefaultValue = "Use {0} Update Proxy",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// Two placeholders, {0} and {1}; string.Format throws if it is given fewer than two
        /// arguments.
        /// </summary>
        public static readonly LocalString UseUpdateProxyDescription = new LocalString
        {
            Key = "UseUpdateProxyDescription",
            DefaultValue = "Enable {0} using {1} Update Proxy",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// No placeholders, so the argument overload returns the same text.
        /// </summary>
        public static readonly LocalString UseSystemProxy = new LocalString
        {
            Key = "UseSystemProxy",
            DefaultValue = "Use proxy",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString UseSystemProxyDescription = new LocalString
        {
            Key = "UseSystemProxyDescription",
            DefaultValue = "Enable if internet connection uses a proxy",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// Short labels such as this one and ProxyPort carry no placeholders.
        /// </summary>
        public static readonly LocalString ProxyServer = new LocalString
        {
            Key = "ProxyServer",
            DefaultValue = "Server",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString ProxyServerDescription = new LocalString
        {
            Key = "ProxyServerDescription",
            DefaultValue = @"Proxy server name",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString ProxyPort = new LocalString
        {
            Key = "ProxyPort",
            DefaultValue = "Port",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString ProxyPortDescription = new LocalString
        {
            Key = "ProxyPortDescription",
            DefaultValue = @"Proxy server port",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString ProxyAuthRequired = new LocalString
        {
            Key = "ProxyAuthRequired",
            DefaultValue = "Authentication required",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// Pairs with ProxyAuthRequired only through the field-name suffix; nothing in the code
        /// links the two.
        /// </summary>
        public static readonly LocalString ProxyAuthRequiredDescription = new LocalString
        {
            Key = "ProxyAuthRequiredDescription",
            DefaultValue = @"Authentication is required to proxy",
            Section = typeof(UpdateSettings).Name
        };
        /// <summary>
        /// The three leading spaces are part of the value, as in ProxyPassword.
        /// </summary>
        public static readonly LocalString ProxyUsername = new LocalString
        {
            Key = "ProxyUsername",
            DefaultValue = "   Username",
            Section = typeof(UpdateSettings).Name
        };

        public static readonly LocalString ProxyUsernameDescription = new LocalString
        {
            Key = "ProxyUsernameDescription",
            DefaultValue = @"Username to access a proxy",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// Leading spaces are kept as written; ReturnLocalized does not trim them.
        /// </summary>
        public static readonly LocalString ProxyPassword = new LocalString
        {
            Key = "ProxyPassword",
            DefaultValue = "   Password",
            Section = typeof(UpdateSettings).Name
        };

        /// <summary>
        /// Like every field here, ReturnLocalized finds it only under its field name, compared
        /// ignoring case.
        /// </summary>
        public static readonly LocalString ProxyPasswordDescription = new LocalString
        {
            Key = "ProxyPasswordDescription",
            DefaultValue = @"Password to access a proxy",
            Section = typeof(UpdateSettings).Name
        };
    }
}
