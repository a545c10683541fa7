/*
 * Provides the words and format strings that describe an update schedule, either once a day or
 * repeatedly within a time window, under Section "UpdateSettingsControl". The single words are
 * fragments with no placeholders; the entries ending in F are format strings.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class UpdateSettingsControl
    {
        public static readonly LocalString And = new LocalString { Key = "And", DefaultValue = "and", Section = typeof(UpdateSettingsControl).Name };
        /// <summary>
        /// OnceADay is the same phrase as OnceADayF, without the placeholder.
        /// </summary>
        public static readonly LocalString OnceADay = new LocalString { Key = "OnceADay", DefaultValue = "Once a day at", Section = typeof(UpdateSettingsControl).Name };
        public static readonly LocalString Between = new LocalString { Key = "Between", DefaultValue = "between", Section = typeof(UpdateSettingsControl).Name };
        public static readonly LocalString Every = new LocalString { Key = "Every", DefaultValue = "Every", Section = typeof(UpdateSettingsControl).Name };
        public static readonly LocalString Min = new LocalString { Key = "Min", DefaultValue = "min", Section = typeof(UpdateSettingsControl).Name };
        public static readonly LocalString Hour = new LocalString { Key = "Hour", DefaultValue = "hour", Section = typeof(UpdateSettingsControl).Name };
        public static readonly LocalString OnceADayF = new LocalString { Key = "OnceADayF", DefaultValue = "Once a day at {0}", Section = typeof(UpdateSettingsControl).Name };
        /// <summary>
        /// The arguments go in order. Formatting with "30 min", "08:00" and "18:00" gives "Every 30
        /// min between 08:00 and 18:00". OnceADayF takes only {0}, as in "Once a day at 08:00".
        /// </summary>
        public static readonly LocalString EveryF = new LocalString { Key = "EveryF", DefaultValue = "Every {0} between {1} and {2}", Section = typeof(UpdateSettingsControl).Name };        
    }
}
