/*
 * Holds a single tooltip text for resetting settings, under Section "SettingsRepositories", with
 * no placeholders.
 */
using BranoMex.Localization;
using BranoMex.Reporting;

namespace FenlaVio.Localization
{
    public static class SettingsRepositories
    {
        public static readonly LocalString ResetToOriginalToolTip = new LocalString { Key = "ResetToOriginalToolTip", DefaultValue = "Reset to original settings", Section = typeof(SettingsRepositories).Name };
    }
}
