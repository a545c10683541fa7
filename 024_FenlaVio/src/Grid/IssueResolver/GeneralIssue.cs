using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;

namespace FenlaVio.Grid.IssueResolver
{
    /// <summary>
    /// Show a descriptive text for a general issue of a computer.
    /// </summary>
    internal class GeneralIssue : Issue
    {
        #region Constructors

        public GeneralIssue(IIssueManager issueManager, IssueType issueType) : base(issueManager, issueType)
        {
        }

        #endregion

        #region Public Methods
        
        /// <summary>
        /// Only NotManaged is rated Critical; any other type handed to this class gets
        /// IssueLevel.None.
        /// </summary>
        public override IssueLevel GetIssueLevel()
        {
            var issueTypeLevel = IssueLevel.None;
            switch (IssueType)
            {
                case IssueType.NotManaged:
                    issueTypeLevel = IssueLevel.Critical;
                    break;
            }

            return issueTypeLevel;
        }

        /// <summary>
        /// Custom issue text depending on the type of issue.
        /// </summary>
        /// <returns>Correctly translated issue text description.</returns>
        public override string GetIssueDescription()
        {
            // Any type other than NotManaged falls back to an empty string, so callers get empty
            // text rather than null.
            var issueDescription = string.Empty;
            switch (IssueType)
            {
                case IssueType.NotManaged:
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.NotManaged);
                    break;
            }

            return issueDescription;
        }

        #endregion
    }
}
