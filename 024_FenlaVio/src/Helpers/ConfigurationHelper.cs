using System;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using DevExpress.Mvvm;
using FenlaVio.Context;

namespace FenlaVio.Helpers
{
    /// <summary>
    /// The connected server's application configuration, and its entries read as typed values
    /// with a default for an entry that is absent or empty.
    /// </summary>
    public static class ConfigurationHelper
    {
        /// <summary>
        /// The configuration held by the proxy of the registered GUI context.
        /// </summary>
        public static Configuration<ApplicationConfigEntry> ApplicationConfiguration =>
            ServiceContainer.Default.GetService<IGuiContext>().Proxy.ApplicationConfiguration;

        public static bool GetValue(this Configuration<ApplicationConfigEntry> configuration, ApplicationConfigEntry entry, bool defaultValue)
        {
            var value = configuration?[entry]?.Value;
            return string.IsNullOrEmpty(value) ? defaultValue : Convert.ToBoolean(value);
        }

        /// <summary>
        /// The entry parsed by member name (or number), ignoring case.
        /// </summary>
        public static TEnum GetEnumValue<TEnum>(this Configuration<ApplicationConfigEntry> configuration, ApplicationConfigEntry entry, TEnum defaultValue)
            where TEnum : struct
        {
            var value = configuration?[entry]?.Value;
            return !string.IsNullOrEmpty(value) && Enum.TryParse(value, true, out TEnum result) ? result : defaultValue;
        }
    }
}
