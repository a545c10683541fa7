using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;

namespace FenlaVio.Grid.IssueResolver
{
    /// <summary>
    /// Show a descriptive text for a protection issue of a computer.
    /// </summary>
    internal class ProtectionIssue : Issue
    {
        #region Constructors

        public ProtectionIssue(IIssueManager issueManager, IssueType issueType) : base(issueManager, issueType)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Every protection issue is High whatever its IssueType, unlike the licence and general
        /// issues, which check the type.
        /// </summary>
        public override IssueLevel GetIssueLevel()
        {
            return IssueLevel.High;
        }

        /// <summary>
        /// Custom issue text depending on the type of issue.
        /// </summary>
        /// <returns>Correctly translated issue text description.</returns>
        public override string GetIssueDescription()
        {
            // Disabled and pending protection share the same text; they differ only in the action
            // the manager runs. Any other type gets an empty string.
            var issueDescription = string.Empty;
            switch (IssueType)
            {
                case IssueType.UserDisabledPolicy:
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.EnableProtection);
                    break;
                case IssueType.PolicyDisabled:
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.EnableProtection);
                    break;
            }

            return issueDescription;
        }

        #endregion
    }
}
