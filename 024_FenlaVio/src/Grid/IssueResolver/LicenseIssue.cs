using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.VisualResources;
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
        /// Expired, invalid and mapped licences are Critical. Trial licences, and any other type,
        /// fall through to None.
        /// </summary>
        public override IssueLevel GetIssueLevel()
        {
            var issueTypeLevel = IssueLevel.None;
            switch (IssueType)
            {
                case IssueType.LicenseExpired:
                case IssueType.LicenseInvalid:
                case IssueType.LicenseMapped:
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
            // Each licence type has its own text, trial included, so a trial licence still shows a
            // description even though its level is None. Any other type gets an empty string.
            var issueDescription = string.Empty;
            switch (IssueType)
            {
                case IssueType.LicenseExpired:
                    issueDescription = IssueManager.GetText(GridMainControl.ExpiredLicense);
                    break;
                case IssueType.LicenseInvalid:
                    issueDescription = IssueManager.GetText(GridMainControl.InvalidLicense);
                    break;
                case IssueType.LicenseMapped:
                    issueDescription = IssueManager.GetText(GridMainControl.MapReachedLicense);
                    break;
                case IssueType.LicenseTrial:
                    issueDescription = IssueManager.GetText(GridMainControl.TrialLicense);
                    break;
            }

            return issueDescription;
        }

        #endregion
    }
}
