using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Localized texts of the application start settings view
    /// </summary>
    public static class WizardNewControl
    {
        /// <summary>
        /// The doubled backslashes put the characters \r\n into the text itself, and C# does not
        /// turn them into line breaks here.
        /// </summary>
        public static readonly LocalString HelpText = new LocalString() { Key = "HelpText", DefaultValue = "Please define application start settings.\\r\\n\\r\\n ", Section = typeof(WizardNewControl).Name };
    }
}
