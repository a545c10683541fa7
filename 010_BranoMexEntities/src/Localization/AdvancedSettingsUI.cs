/*
 * Holds display strings as LocalString values whose Key equals the field name and whose Section is
 * the class name, so ReturnLocalized finds them by field name.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    public static class AdvancedSettingsUI
    {
        public static readonly LocalString Header = new LocalString
        {
            Key = "Header",
            DefaultValue = "Advanced",
            Section = typeof(AdvancedSettingsUI).Name
        };
        public static readonly LocalString HeaderDescription = new LocalString
        {
            Key = "HeaderDescription",
            DefaultValue = "Advanced settings",
            Section = typeof(AdvancedSettingsUI).Name
        };
    }
}
