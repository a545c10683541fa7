/*
 * Keeps the texts for issues and their fix action as LocalString fields, sectioned under this
 * class name. Most messages carry one {0} item, which the caller fills when formatting. The
 * #region only groups them in the editor.
 */
using BranoMex.Localization;

namespace FenlaVio.Localization
{
    /// <summary>
    /// Localizable texts of issues and their solutions.
    /// </summary>
    public static class IssueManager
    {
        #region Issue/problem solution

        public static readonly LocalString Solve = new LocalString() { Key = "Solve", DefaultValue = "Solve", Section = typeof(IssueManager).Name };

        public static readonly LocalString LicenseMappingIssue = new LocalString() { Key = "LicenseMappingIssue",
            DefaultValue = "Mapping limit for this license reached", Section = typeof(IssueManager).Name };

        /// <summary>
        /// QuickCommandError and QuickCommandTimeout each take one argument. In the timeout text it
        /// opens the sentence, so "PC-7" gives "PC-7 did not respond in time".
        /// </summary>
        public static readonly LocalString QuickCommandError = new LocalString() { Key = "QuickCommandError",
            DefaultValue = "Command was not sent to {0}", Section = typeof(IssueManager).Name };

        public static readonly LocalString QuickCommandTimeout = new LocalString() { Key = "QuickCommandTimeout",
            DefaultValue = "{0} did not respond in time", Section = typeof(IssueManager).Name };

        /// <summary>
        /// The two StartUpdate texts follow the same one-argument pattern, with {0} as the sentence
        /// subject.
        /// </summary>
        public static readonly LocalString StartUpdateAlreadyIsUpdatingError = new LocalString() { Key = "StartUpdateAlreadyIsUpdatingError",
            DefaultValue = "{0} is already updating", Section = typeof(IssueManager).Name };

        public static readonly LocalString StartUpdateNetworkError = new LocalString() { Key = "StartUpdateNetworkError",
            DefaultValue = "{0} can not be updated due to network issues", Section = typeof(IssueManager).Name };
        #endregion
    }
}
