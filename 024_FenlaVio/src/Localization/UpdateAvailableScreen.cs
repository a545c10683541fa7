/*
 * Lists the texts of the update available screen: a header, an explanation, two buttons and a
 * language label, all in Section "UpdateAvailableScreen".
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class UpdateAvailableScreen
    {
        public static readonly LocalString Header = new LocalString { Key = "Header", DefaultValue = "Update available!", Section = typeof(UpdateAvailableScreen).Name };
        /// <summary>
        /// {0} is inserted once, right after "A new version of"; the rest of the sentence is fixed
        /// text.
        /// </summary>
        public static readonly LocalString NewVersionAvailable = new LocalString { Key = "NewVersionAvailable", DefaultValue = "A new version of {0} is available. It is strongly recommended that you install the update now to maintain compatibility with the latest version of the endpoint protection software.", Section = typeof(UpdateAvailableScreen).Name };
        /// <summary>
        /// The stored key is "ClickMe", not the field name UpdateButton, so that key string is what
        /// identifies this entry.
        /// </summary>
        public static readonly LocalString UpdateButton = new LocalString { Key = "ClickMe", DefaultValue = "Update now", Section = typeof(UpdateAvailableScreen).Name };
        public static readonly LocalString NotNowButton = new LocalString { Key = "NotNowButton", DefaultValue = "Not now", Section = typeof(UpdateAvailableScreen).Name };
        public static readonly LocalString Language = new LocalString { Key = "Language", DefaultValue = "Language", Section = typeof(UpdateAvailableScreen).Name };
    }
}
