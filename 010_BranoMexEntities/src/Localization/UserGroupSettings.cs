/*
 * Labels for a user group level setting, as LocalString values keyed by field name with Section
 * set to UserGroupSettings.
 */
using BranoMex.Localization;

namespace BranoMex.Entities.Localization
{
    public static class UserGroupSettings
    {
        public static readonly LocalString Level = new LocalString
        {
            Key = "Level",
            DefaultValue = "Level",
            Section = typeof(UserGroupSettings).Name
        };

        /// <summary>
        /// One long line of text describing four access levels in sequence, with no placeholders or
        /// line breaks.
        /// </summary>
        public static readonly LocalString LevelDescription = new LocalString
        {
            Key = "LevelDescription",
            DefaultValue =
                "No access: Unable to view the program interface. Read-only access: Can view settings, but can't change them. Basic access: The same as read-only but can run scans and quarantine detected objects. Full access: Unrestricted full access to all components of the software.",
            Section = typeof(UserGroupSettings).Name
        };
    }
}
