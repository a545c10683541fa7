using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary> This class contain labels used for localization of the VariableControl control </summary>
    /// <remarks> Changing labels here - new labels will be extracted during "Export to file" </remarks>
    public static class VariableControl
    {
        public static readonly LocalString VariableCaption    = new LocalString { Key = "VariableCaption",      DefaultValue = "Variable",      Section = typeof(VariableControl).Name };
        /// <summary>
        /// This is the caption for the value column. Its text says the values shown are examples
        /// for the current user.
        /// </summary>
        public static readonly LocalString ValueCaption       = new LocalString { Key = "ValueCaption",         DefaultValue = "Example value for current user",      Section = typeof(VariableControl).Name };
        public static readonly LocalString Insert             = new LocalString { Key = "Insert",               DefaultValue = "Insert",        Section = typeof(VariableControl).Name };
        /// <summary>
        /// This message has no placeholder, so it cannot name the variable that failed.
        /// </summary>
        public static readonly LocalString UnableToResolveVariable = new LocalString { Key = "UnableToResolveVariable",  DefaultValue = "Unable to resolve variable",        Section = typeof(VariableControl).Name };
    }
}
