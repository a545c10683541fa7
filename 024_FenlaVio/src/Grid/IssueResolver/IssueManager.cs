/*
 * Builds the right Issue subclass for an IssueType and later carries out the fix for it.
 * CreateIssue passes the manager itself into each issue, so the issue can fetch translated text
 * through GetText. An issue's Resolve calls back into Resolve here, which casts the issue by its
 * IssueType and picks one ResolveIssues overload. That overload then starts a grid action, a quick
 * command, a group view or an error message. The cast only works if the issue's subclass matches
 * its IssueType, which holds for issues built by CreateIssue.
 */
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Status;
using BranoMex.Client;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using BranoMex.Common.Extensions;
using DevExpress.Mvvm;
using FenlaVio.Screens.GeneralControls;
using FenlaVio.QuickCommands;

namespace FenlaVio.Grid.IssueResolver
{
    public class IssueManager : IIssueManager
    {
        #region Private Fields

        /// <summary>
        /// Shared by all members: it gives translated strings, server lookups through
        /// Proxy.Executor, and error display.
        /// </summary>
        private readonly IGuiContext _context;

        #endregion

        #region Constructors

        /// <summary>
        /// Construct class setting the context.
        /// </summary>
        /// <param name="context"></param>
        public IssueManager(IGuiContext context)
        {
            _context = context;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Create a specialized issue based on the type. These objects are used for everything related to an issue: like description, level of issue, etc.
        /// </summary>
        public Issue CreateIssue(IssueType? issueType)
        {
            // The result stays null when issueType is null or is a type with no case below, so
            // callers must check for null.
            Issue issue = null;

            if (issueType.HasValue)
            {
                switch (issueType.Value)
                {
                    // NotManaged gives a GeneralIssue, and the four license types share
                    // LicenseIssue. The two policy types share ProtectionIssue, and the scan and
                    // update types get their own classes.
                    case IssueType.NotManaged:
                        issue = new GeneralIssue(this, issueType.Value);
                        break;
                    case IssueType.ExpiredLicense:
                        issue = new LicenseIssue(this, issueType.Value);
                        break;
                    case IssueType.InvalidLicense:
                        issue = new LicenseIssue(this, issueType.Value);
                        break;
                    case IssueType.MapReachedLicense:
                        issue = new LicenseIssue(this, issueType.Value);
                        break;
                    case IssueType.TrialLicense:
                        issue = new LicenseIssue(this, issueType.Value);
                        break;
                    case IssueType.UserDisabledPolicy:
                        issue = new ProtectionIssue(this, issueType.Value);
                        break;
                    case IssueType.PolicyDisabled:
                        issue = new ProtectionIssue(this, issueType.Value);
                        break;
                    case IssueType.InitialScanRequired:
                        issue = new ScanIssue(this, issueType.Value);
                        break;
                    case IssueType.InitialUpdateRequired:
                        issue = new UpdateIssue(this, issueType.Value);
                        break;
                }
            }

            return issue;
        }

        /// <summary>
        /// Called by the Issue subclasses from GetIssueDescription to turn a LocalString into text
        /// for display.
        /// </summary>
        public string GetText (LocalString localString)
        {
            return _context.Tools.GetString(localString);
        }

        /// <summary>
        /// Picks the overload through an explicit cast. A type with no case here does nothing.
        /// </summary>
        public void Resolve(Issue issue, IGridComputer computer)
        {
            switch(issue.IssueType)
            {
                case IssueType.NotManaged:
                    ResolveIssues((GeneralIssue)issue, computer);
                    break;
                case IssueType.ExpiredLicense:
                    ResolveIssues((LicenseIssue)issue, computer);
                    break;
                case IssueType.InvalidLicense:
                    ResolveIssues((LicenseIssue)issue, computer);
                    break;
                case IssueType.MapReachedLicense:
                    ResolveIssues((LicenseIssue)issue, computer);
                    break;
                // TrialLicense reaches the license overload, but that overload has no case for it,
                // so nothing is done.
                case IssueType.TrialLicense:
                    ResolveIssues((LicenseIssue)issue, computer);
                    break;
                case IssueType.UserDisabledPolicy:
                    ResolveIssues((ProtectionIssue)issue, computer);
                    break;
                case IssueType.PolicyDisabled:
                    ResolveIssues((ProtectionIssue)issue, computer);
                    break;
                case IssueType.InitialScanRequired:
                    ResolveIssues((ScanIssue)issue, computer);
                    break;
                case IssueType.InitialUpdateRequired:
                    ResolveIssues((UpdateIssue)issue, computer);
                    break;
            }
        }

        private void ResolveIssues(LicenseIssue issue, IGridComputer gridComputer)
        {
            switch (issue.IssueType)
            {
                case IssueType.ExpiredLicense:
                case IssueType.InvalidLicense:
                    // The grid row only supplies an ID, so the full computer is fetched from the
                    // server first. The IQuickCommands service is then taken from the DevExpress
                    // ServiceContainer to change its license.
                    var computer = _context.Proxy.Executor.Execute(s => s.GetComputerById(gridComputer.ID));
                    ServiceContainer.Default.GetService<IQuickCommands>().ChangeLicense(computer);
                    break;
                case IssueType.MapReachedLicense:
                    // A reached license mapping gets an error message instead of a command.
                    _context.ShowError(FenlaVio.Localization.IssueManager.LicenseMappingIssue);
                    break;
            }
        }

        private void ResolveIssues(GeneralIssue issue, IGridComputer computer)
        {
            switch (issue.IssueType)
            {
                case IssueType.NotManaged:
                    // Deploys through the grid panel singleton, passing only the computer ID.
                    StatusGridControl.Instance.GridPanel.Deploy(computer.ID);
                    break;
            }
        }
        
        private void ResolveIssues(ProtectionIssue issue, IGridComputer gridComputer)
        {
            var action = issue.IssueType;

            // The computer is fetched before the branch because both paths need it.
            var computer = _context.Proxy.Executor.Execute(s => s.GetComputerById(gridComputer.ID));

            // PolicyDisabled opens the computer's group by its ComputerGroupId. Any other type,
            // such as UserDisabledPolicy, enables protection on the computer directly.
            if (action == IssueType.PolicyDisabled)
            {
                Screens.GeneralControls.MainControl.GetInstance().OpenComputerGroup(computer.ComputerGroupId);
            }
            else
            {
                ServiceContainer.Default.GetService<IQuickCommands>().EnableProtection(computer);
            }
        }

        private void ResolveIssues(ScanIssue issue, IGridComputer gridComputer)
        {
            // A null issue skips the scan. Only the ID is passed, so no server lookup is made
            // here.
            if (issue != null)
            {
                StatusGridControl.Instance.GridPanel.Scan(gridComputer.ID);
            }
        }

        private void ResolveIssues(UpdateIssue issue, IGridComputer gridComputer)
        {
            var action = issue.IssueType;

            // This lookup runs before the type check, so it happens even when no update follows.
            var computer = _context.Proxy.Executor.Execute(s => s.GetComputerById(gridComputer.ID));

            // Only IssueType.InitialUpdateRequired runs the update command; any other type does nothing.
            if (action == IssueType.InitialUpdateRequired)
            {
                ServiceContainer.Default.GetService<IQuickCommands>().Update(computer);
            }
        }

        #endregion
    }
}
