/*
 * Holds the texts of the screen shown after a version update, in Section "VersionUpdatedScreen".
 * The Header key also exists in UpdateAvailableScreen, and only the Section value tells the two
 * apart.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class VersionUpdatedScreen
    {
        public static readonly LocalString Header = new LocalString { Key = "Header", DefaultValue = "Update!", Section = typeof(VersionUpdatedScreen).Name };
        /// <summary>
        /// Takes two arguments: {0} comes before "was updated", and {1} ends the sentence before
        /// the period.
        /// </summary>
        public static readonly LocalString UpdatedVersionDescription = new LocalString { Key = "UpdatedVersionDescription", DefaultValue = "{0} was updated to a new version {1}.", Section = typeof(VersionUpdatedScreen).Name };
        public static readonly LocalString Link = new LocalString { Key = "Link", DefaultValue = "See the changelog for details.", Section = typeof(VersionUpdatedScreen).Name };
        public static readonly LocalString DoNotShowMessage = new LocalString { Key = "DoNotShowMessage", DefaultValue = "Do not show this message again", Section = typeof(VersionUpdatedScreen).Name };
    }
}
