/*
 * Holds the localizable log messages for WMI connection setup, each a static LocalString with a
 * lookup key, a fallback format string and a section. Section is typeof(WMI).Name, which evaluates
 * to "WMI", so every key here is grouped under that one section. In each default text, {0} is the
 * value shown inside HostJob[...] and the later placeholders take the target, credentials, context
 * or error.
 */
using BranoMex.Localization;

namespace BranoMex.WMI.Localization
{
    public static class WMI
    {
        public static readonly LocalString ConnectionContext =
            new LocalString()
            {
                Key = "ConnectionContext",
                DefaultValue = "HostJob[{0}] WMI context: {1}",
                Section = typeof(WMI).Name
            };

        public static readonly LocalString ConnectingCredentials =
            new LocalString()
            {
                Key = "ConnectingCredentials",
                DefaultValue = "HostJob[{0}] WMI connecting to {1} as {2}",
                Section = typeof(WMI).Name
            };

        public static readonly LocalString Connected =
            new LocalString()
            {
                Key = "Connected",
                DefaultValue = "HostJob[{0}] WMI connected to: {1}",
                Section = typeof(WMI).Name
            };

        public static readonly LocalString ConnectionFailed =
            new LocalString()
            {
                Key = "ConnectionFailed",
                DefaultValue = "HostJob[{0}] WMI connection to {1} FAILED due to error: {2}.",
                Section = typeof(WMI).Name
            };

        /// <summary>
        /// The default text is the same as ConnectionFailed, but the separate key lets a
        /// translation word the first failed attempt differently.
        /// </summary>
        public static readonly LocalString FirstConnectionFailed =
            new LocalString()
            {
                Key = "FirstConnectionFailed",
                DefaultValue = "HostJob[{0}] WMI connection to {1} FAILED due to error: {2}.",
                Section = typeof(WMI).Name
            };
    }
}
