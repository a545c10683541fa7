/*
 * Defines the column, button and tooltip texts of the white list control, all under Section
 * "WhiteListUserControl".
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class WhiteListUserControl
    {
        public static readonly LocalString Path = new LocalString { Key = "Path", DefaultValue = "Path", Section = typeof(WhiteListUserControl).Name };
        public static readonly LocalString Remove = new LocalString { Key = "Remove", DefaultValue = "Remove", Section = typeof(WhiteListUserControl).Name };
        /// <summary>
        /// The ? and * characters are literal text in this tooltip, not placeholders.
        /// </summary>
        public static readonly LocalString WildcardTooltip =
            new LocalString
            {
                Key = "WildcardTooltip",
                DefaultValue = "? specifies one random character, * specifies a sequence of random characters",
                Section = typeof(WhiteListUserControl).Name
            };
        /// <summary>
        /// The percent signs around ALLUSERSPROFILE are literal, and the text has no {0}
        /// placeholder, so it needs no format arguments.
        /// </summary>
        public static readonly LocalString VariableTooltip = new LocalString { Key = "VariableTooltip", DefaultValue = "Environment variables, i.e. %ALLUSERSPROFILE%", Section = typeof(WhiteListUserControl).Name };
    }
}
