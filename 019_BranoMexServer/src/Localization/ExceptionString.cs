/*
 * Localizable messages about automatic updates, grouped under the ExceptionString section. The two
 * keys are separate entries: one says the update is not supported, the other that it is not
 * implemented.
 */
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
    public static class ExceptionString
    {
        public static readonly LocalString AutoUpdateIsNotSupported = new LocalString
        {
            Key = "AutoUpdateIsNotSupported",
            DefaultValue = "Automatic update is not supported",
            Section = typeof(ExceptionString).Name
        };

        public static readonly LocalString AutoupdateIsNotImplemented = new LocalString
        {
            Key = "AutoupdateIsNotImplemented",
            DefaultValue = "Automatic update is not implemented",
            Section = typeof(ExceptionString).Name
        };
    }
}
