/*
 * Defines the Up and Down labels of a rule entry, both in Section "RuleEntry", with keys equal to
 * their default text.
 */
using BranoMex.Localization;
using BranoMex.Reporting;

namespace FenlaVio.Localization
{
    public static class RuleEntry
    {
        public static readonly LocalString Up = new LocalString { Key = "Up", DefaultValue = "Up", Section = typeof(RuleEntry).Name };
        public static readonly LocalString Down = new LocalString { Key = "Down", DefaultValue = "Down", Section = typeof(RuleEntry).Name };
    }
}
