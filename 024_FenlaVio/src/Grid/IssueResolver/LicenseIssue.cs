/*
 * Gives the level and translated description for the four license issue types. The text comes back
 * through the owning IIssueManager's GetText.
 */
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;

namespace FenlaVio.Grid.IssueResolver
{
    /// <summary>
    /// Show a descriptive text for a license issue of a computer.
    /// </summary>
    internal class LicenseIssue : Issue
    {
        #region Constructors

        public LicenseIssue(IIssueManager issueManager, IssueType issueType) : base(issueManager, issueType)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Starts at None and raises only the listed types.
        /// </summary>
        public override IssueLevel GetIssueLevel()
        {
            var issueTypeLevel = IssueLevel.None;
            switch (IssueType)
            {
                // Expired, invalid and mapping-reached licenses are Critical. TrialLicense has no
                // case, so it stays None.
                case IssueType.ExpiredLicense:
                case IssueType.InvalidLicense:
                case IssueType.MapReachedLicense:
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
            // Empty text is returned for any type without a case below.
            var issueDescription = string.Empty;
            switch (IssueType)
            {
                case IssueType.ExpiredLicense:
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.ExpiredLicense);
                    break;
                case IssueType.InvalidLicense:
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.InvalidLicense);
                    break;
                case IssueType.MapReachedLicense:
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.MapReachedLicense);
                    break;
                case IssueType.TrialLicense:
                    // A trial license still gets a description, even though its level is None.
                    issueDescription = IssueManager.GetText(Localization.GridMainControl.TrialLicense);
                    break;
            }

            return issueDescription;
        }

        #endregion
    }
}
