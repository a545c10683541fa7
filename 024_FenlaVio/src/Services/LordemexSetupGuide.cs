/*
 * Names the pages of the UserGuide.chm help file and opens one of them with the Windows HTML Help
 * viewer, hh. The constants are page paths inside the help file, and ShowHelp passes them on
 * unchanged.
 */
using BranoMex.Common;
using System;
using System.Diagnostics;

namespace FenlaVio.Services
{
    public static class LordemexSetupGuide
    {
        public const string ZalnoLia_overview = @"1_-ZalnoLia-overview.html";

        public const string ZalnoLia_configuration_wizard = @"3_-ZalnoLia-configuration-wizard.html";

        public const string Clients_view = @"4_1_-Clients-view.html";
        public const string Wizard_deployment = @"4_2_1_-Wizard-deployment.html";
        public const string Wizard_packages = @"4_2_2_-Wizard-packages.html";
        public const string Managing_computer_groups = @"4_4_-Managing-computer-groups.html";
        public const string Computer_Policies = @"4_5_1_-Computer-Policies.html";
        /// <summary>
        /// The #_Manage_computers fragment points to an anchor inside the Computer Policies page.
        /// This entry opens the same page as Computer_Policies, but at a different position.
        /// </summary>
        public const string Computer_Policies_Manage_computers = @"4_5_1_-Computer-Policies.html#_Manage_computers";
        public const string User_Policies = @"4_5_2_-User-Policies.html";
        public const string Managing_reports = @"4_6_-Managing-reports.html";
        public const string User_options = @"4_7_1_-User-options.html";
        public const string Licenses_view = @"4_7_2_-Licenses-view.html";
        public const string Deployment_settings = @"4_7_3_-Deployment-settings.html";
        public const string Notifications = @"4_7_4_-Notifications.html";

        public const string Installing_JallaNex_via_deploy_method = @"5_3_-Installing-JallaNex-via-deploy-method.html";
        public const string Installing_JallaNex_via_package = @"5_4_-Installing-JallaNex-via-installation-package.html";

        public const string Updating_JallaNex_license = @"6_-Updating-JallaNex-license.html";

        public const string Scanning_client_endpoints = @"8_1_-Scanning-client-endpoints.html";
        public const string Scheduling_scans = @"8_2_-Scheduling-scans.html";

        public static void ShowHelp(string constant)
        {
            // hh receives one quoted argument: the help file path in the application base
            // directory, then ::/ and the page. For Notifications this ends in
            // "UserGuide.chm::/4_7_4_-Notifications.html". The quotes keep a base directory that
            // contains spaces together as one argument.
            var startInfo = new ProcessStartInfo
            {
                FileName = "hh",
                Arguments = $"\"{Paths.Combine(AppDomain.CurrentDomain.BaseDirectory, "UserGuide.chm")}::/{constant}\""
            };

            // The started process is neither awaited nor kept. If hh cannot be started,
            // Process.Start throws.
            Process.Start(startInfo);
        }
    }
}
