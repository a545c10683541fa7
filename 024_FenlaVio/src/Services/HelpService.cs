/*
 * Maps UI control types to pages of the compiled help guide and opens the matching page. A static
 * dictionary pairs each registered type with a page constant from LordemexSetupGuide.
 * ShowHelp(Control) looks for the first control, among those GetDirectParents yields, whose exact
 * runtime type is registered. ShowHelp(Type) checks only the one type it is given. Both pass the
 * page to LordemexSetupGuide.ShowHelp and return whether a page was opened.
 */
using FenlaVio.Extensions;
using FenlaVio.QuickCommands;
using FenlaVio.Screens.ClientSettings;
using FenlaVio.Screens.NotificationReports.View;
using FenlaVio.Screens.Reports;
using FenlaVio.Screens.Settings;
using FenlaVio.Screens.Wizard;
using FenlaVio.Screens.Workflows.AddComputer.View;
using FenlaVio.Screens.Workflows.Deploy;
using FenlaVio.Screens.Workflows.Package;
using FenlaVio.Screens.Workflows.Scan;
using BranoMex.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using FenlaVio.Grid;
using FenlaVio.Grid.Classes;
using FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls;

namespace FenlaVio.Services
{
    public class HelpService : IHelpService
    {
        /// <summary>
        /// Keys are matched by exact Type, so a subclass of a listed control is not found unless it
        /// is added itself. Several types share one page; for example, FirewallExceptionsControl,
        /// EmailControl and ProxyControl all open the configuration wizard page. The collection
        /// initializer calls Add, so listing the same type twice throws when the class is first
        /// initialized.
        /// </summary>
        private static readonly Dictionary<Type, string> controlHelpAssosiation =
            new Dictionary<Type, string>
            {
                {typeof(FirewallExceptionsControl),LordemexSetupGuide.ZalnoLia_configuration_wizard},
                {typeof(EmailControl),LordemexSetupGuide.ZalnoLia_configuration_wizard},
                {typeof(ProxyControl),LordemexSetupGuide.ZalnoLia_configuration_wizard},
                {typeof(DeployControl),LordemexSetupGuide.Deployment_settings},
                {typeof(LicensesControl),LordemexSetupGuide.Licenses_view},
                {typeof(GeneralControl),LordemexSetupGuide.User_options},
                {typeof(NewNotificationView),LordemexSetupGuide.Notifications},
                {typeof(NotificationsContainerView),LordemexSetupGuide.Notifications},
                {typeof(GridMainControl),LordemexSetupGuide.Clients_view},
                {typeof(GridControlClass),LordemexSetupGuide.Clients_view},
                {typeof(DeployComputersView),LordemexSetupGuide.Wizard_deployment},
                {typeof(WizardPackageView),LordemexSetupGuide.Wizard_packages},
                {typeof(DeployScreen),LordemexSetupGuide.Installing_JallaNex_via_deploy_method},
                {typeof(PackageScreen),LordemexSetupGuide.Installing_JallaNex_via_package},
                {typeof(ChangeLicenseScreen),LordemexSetupGuide.Updating_JallaNex_license},
                {typeof(ScanScreen),LordemexSetupGuide.Scanning_client_endpoints},
                {typeof(Screens.Workflows.Scan.ScanFileExtensionScreen),LordemexSetupGuide.Scanning_client_endpoints},
                {typeof(ScheduledScanScreen),LordemexSetupGuide.Scheduling_scans},
                {typeof(StartCustomScanScreen),LordemexSetupGuide.Scanning_client_endpoints},
                {typeof(ComputerGroupsScreen),LordemexSetupGuide.Computer_Policies_Manage_computers},
                {typeof(ComputersListScreen),LordemexSetupGuide.Managing_computer_groups},
                {typeof(PlainSettingsControl),LordemexSetupGuide.Computer_Policies},
                {typeof(UserGroupsScreen),LordemexSetupGuide.User_Policies},
                {typeof(UsersListScreen),LordemexSetupGuide.User_Policies},
                {typeof(ReportMainControl),LordemexSetupGuide.Managing_reports},
                {typeof(MainForm),LordemexSetupGuide.ZalnoLia_overview}
            };

        public bool ShowHelp(Control control)
        {
            // This stays false when no registered type is met, which tells the caller that no help
            // was shown.
            var res = false;

            // Controls are checked in the order GetDirectParents yields them, and the first
            // registered one wins.
            foreach (Control directParent in control.GetDirectParents())
            {
                Type tmpType = directParent.GetType();

                if (!controlHelpAssosiation.ContainsKey(tmpType))
                {
                    continue;
                }

                string constant = controlHelpAssosiation[tmpType];
                LordemexSetupGuide.ShowHelp(constant);
                res = true;
                // Stopping here means only one help window opens, even if a control further along,
                // such as a MainForm, is also registered.
                break;
            }

            return res;
        }

        /// <summary>
        /// Unlike the Control overload, there is no walk through parents. A null type makes
        /// ContainsKey throw ArgumentNullException.
        /// </summary>
        public bool ShowHelp(Type type)
        {
            if (!controlHelpAssosiation.ContainsKey(type))
            {
                return false;
            }

            string constant = controlHelpAssosiation[type];
            LordemexSetupGuide.ShowHelp(constant);
            return true;
        }
    }
}
