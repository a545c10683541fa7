/*
 * Rule template labels as LocalString values keyed by field name, with Section set to
 * RuleTemplateSettings.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    /// <summary>
    /// Declared as a plain class rather than static, so it can be instantiated, but ReturnLocalized
    /// reads only its static fields and needs no instance.
    /// </summary>
    public class RuleTemplateSettings
    {
        public static readonly LocalString RuleTemplateEntries = new LocalString
        {
            Key = "RuleTemplateEntries",
            DefaultValue = "Application rule templates",
            Section = typeof(RuleTemplateSettings).Name
        };

        public static readonly LocalString RuleTemplateHeader = new LocalString
        {
            Key = "RuleTemplateHeader",
            DefaultValue = "Rule templates",
            Section = typeof(RuleTemplateSettings).Name
        };

        public static readonly LocalString RuleTemplateDescription = new LocalString
        {
            Key = "RuleTemplateDescription",
            DefaultValue = "Allows to pre-define application specific rules (block or allow behavior alerts).",
            Section = typeof(RuleTemplateSettings).Name
        };
    }
}
