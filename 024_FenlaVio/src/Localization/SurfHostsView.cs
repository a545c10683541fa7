/*
 * Holds the four choice texts of a combobox in the host list view, sectioned under SurfHostsView.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    public static class SurfHostsView
    {
        #region SurfLocker combobox

        /// <summary>
        /// These four entries are the combobox's items. Which setting each one stands for is
        /// decided where the combobox is filled.
        /// </summary>
        public static readonly LocalString DontBlock = new LocalString() { Key = "DontBlock", 
            DefaultValue = "Don't block", Section = typeof(SurfHostsView).Name };

        public static readonly LocalString BlockAndNotify = new LocalString() { Key = "BlockAndNotify", 
            DefaultValue = "Block and notify", Section = typeof(SurfHostsView).Name };

        public static readonly LocalString BlockSilently = new LocalString() { Key = "BlockSilently", 
            DefaultValue = "Block silently", Section = typeof(SurfHostsView).Name };

        public static readonly LocalString Alert = new LocalString() { Key = "Alert", 
            DefaultValue = "Alert", Section = typeof(SurfHostsView).Name };

        #endregion
    }
}
