using System;
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;

namespace FenlaVio.Grid.IssueResolver
{
    /// <summary>
    /// Issue to be resolved by the GridPanel.
    /// </summary>
    public abstract class Issue
    {
        #region Public Methods

        protected IIssueManager IssueManager { get; }

        /// <summary>
        /// Type for the issue.
        /// </summary>
        public IssueType IssueType { get; }

        /// <summary>
        /// Sets the issue type on construction.
        /// </summary>
        protected Issue(IIssueManager issueManager, IssueType issueType)
        {
            IssueManager = issueManager;
            IssueType = issueType;
        }

        /// <summary>
        /// Hands this issue to the manager, which picks the action from IssueType and casts to the
        /// concrete class, so the subclass must match the type.
        /// </summary>
        public void Resolve (IGridComputer computer)
        {
            IssueManager.Resolve(this, computer);
        }

        #endregion

        #region Abstract

        /// <summary>
        /// Concrete classes may vary the level by IssueType or return one fixed level.
        /// </summary>
        public abstract IssueLevel GetIssueLevel();

        public abstract string GetIssueDescription();

        #endregion
    }
}
