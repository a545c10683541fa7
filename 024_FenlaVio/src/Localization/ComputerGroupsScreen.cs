/*
 * Declares the localizable labels for the computer groups screen: update feed names, alert and
 * allow choices, and modes for how detections are resolved. Each entry is a static readonly
 * LocalString created once when the class is initialized. Its Section comes from
 * typeof(ComputerGroupsScreen).Name, which evaluates to "ComputerGroupsScreen", so renaming the
 * class changes the Section every entry carries.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class ComputerGroupsScreen
    {
        /// <summary>
        /// The three feed defaults each end with a space, and that space is part of the text that
        /// gets displayed.
        /// </summary>
        public static readonly LocalString StableFeed =
            new LocalString { Key = "StableFeed", DefaultValue = "Stable ", Section = typeof(ComputerGroupsScreen).Name };
        public static readonly LocalString DelayedFeed =
            new LocalString { Key = "DelayedFeed", DefaultValue = "Delayed ", Section = typeof(ComputerGroupsScreen).Name };
        public static readonly LocalString BetaFeed =
            new LocalString { Key = "BetaFeed", DefaultValue = "Beta ", Section = typeof(ComputerGroupsScreen).Name };

        /// <summary>
        /// The Key is "DisplayAlertBB", which differs in case from the field name; the entry
        /// carries the Key string, not the field name.
        /// </summary>
        public static readonly LocalString DisplayAlertBb = new LocalString
        {
            Key = "DisplayAlertBB",
            DefaultValue = "Alert",
            Section = typeof (ComputerGroupsScreen).Name
        };

        public static readonly LocalString AlwaysAllowBb = new LocalString
        {
            Key = "AlwaysAllowBb",
            DefaultValue = "Always allow the program",
            Section = typeof(ComputerGroupsScreen).Name
        };

        public static readonly LocalString ResolveWithLookup = new LocalString { Key = "ResolveWithLookup", DefaultValue = "Auto resolve, with lookup notifications", Section = typeof(ComputerGroupsScreen).Name };
        public static readonly LocalString ResolveForThreatsOnly = new LocalString { Key = "ResolveForThreatsOnly", DefaultValue = "Auto resolve, notifications for threats only", Section = typeof(ComputerGroupsScreen).Name };
    }
}
