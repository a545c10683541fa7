using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;

namespace FenlaVio.Grid.IssueResolver
{
    /// <summary>
    /// Show a descriptive text for an update issue of a computer.
    /// </summary>
    internal class UpdateIssue : Issue
    {
        #region Constructors

        public UpdateIssue(IIssueManager issueManager, IssueType issueType) : base(issueManager, issueType)
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Always High, with no check of IssueType; the manager only creates this class for
        /// IssueType.InitialUpdateRequired.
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
            // One text for every instance, since this class stands for the single Update type.
            return IssueManager.GetText(Localization.GridMainControl.NeverUpdated);
        }

        #endregion
    }
}
