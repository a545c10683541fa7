/*
 * Default English texts for a view, edit and reset settings screen: the title, three buttons,
 * confirmation questions with captions for reset and apply, and two success messages. All are
 * static readonly LocalString entries in the section named after the class.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization {
    public static class EditedSettingsScreen {

        /// <summary>
        /// This entry, ResetQuestion, ResetCaption, ApplyCaption and AppliedSuccessfully each hold
        /// one {0} format item and need a value when formatted; ApplyQuestion and
        /// ResetAllSettingsSuccessfully hold none.
        /// </summary>
        public static readonly LocalString Title = new LocalString { Key = "Title", DefaultValue = "View, edit and reset settings ({0})", Section = typeof(EditedSettingsScreen).Name };
        public static readonly LocalString ResetAll = new LocalString { Key = "ResetAll", DefaultValue = "Reset All", Section = typeof(EditedSettingsScreen).Name };
        public static readonly LocalString Apply = new LocalString { Key = "Apply", DefaultValue = "Apply", Section = typeof(EditedSettingsScreen).Name };
        public static readonly LocalString Close = new LocalString { Key = "Close", DefaultValue = "Close", Section = typeof(EditedSettingsScreen).Name };

        public static readonly LocalString ResetQuestion = new LocalString { Key = "ResetQuestion", DefaultValue = "Are you sure you want to reset all {0} settings to default values?", Section = typeof(EditedSettingsScreen).Name };
        public static readonly LocalString ResetCaption = new LocalString { Key = "ResetCaption", DefaultValue = "Reset {0} settings", Section = typeof(EditedSettingsScreen).Name };

        public static readonly LocalString ApplyQuestion = new LocalString { Key = "ApplyQuestion", DefaultValue = "Are you sure you want to apply your changes?", Section = typeof(EditedSettingsScreen).Name };
        public static readonly LocalString ApplyCaption = new LocalString { Key = "ApplyCaption", DefaultValue = "Apply {0} settings", Section = typeof(EditedSettingsScreen).Name };

        public static readonly LocalString AppliedSuccessfully = new LocalString { Key = "AppliedSuccessfully", DefaultValue = "{0} settings changes were applied successfully.", Section = typeof(EditedSettingsScreen).Name };
        /// <summary>
        /// Unlike AppliedSuccessfully, this message has no format item, so it reads the same
        /// whatever settings were reset.
        /// </summary>
        public static readonly LocalString ResetAllSettingsSuccessfully = new LocalString { Key = "ResetAllSettingsSuccessfully", DefaultValue = "Settings have been reseted successfully.", Section = typeof(EditedSettingsScreen).Name };

    }
}
