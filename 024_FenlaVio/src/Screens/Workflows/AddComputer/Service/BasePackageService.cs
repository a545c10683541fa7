/*
 * Supplies the settings used to build installation packages. The server address and port come from
 * the server's application configuration, with fallbacks when they are empty. The package folder
 * and the light-package flag are local user settings that are saved on every assignment. The class
 * also offers a folder picker, a port check and the "package ready" dialog. The Server and Port
 * setters assign the configuration entry without calling SaveApplicationConfiguration, unlike Key
 * in the base class.
 */
using System;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using FenlaVio.Properties;
using FenlaVio.Screens.Workflows.AddComputer.View;
using BranoMex.Common;
using Paths = BranoMex.Common.Paths;
using BranoMex.Common.Utility;
using BranoMex.Contracts;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens.Workflows.AddComputer.Service
{
    using Settings = FenlaVio.Properties.Settings;

    public partial class BasePackageService : BaseDeployPackageService, IBasePackageService
    {
        protected BasePackageService(IGuiContext context)
            : base(context)
        {
        }

        public string Server
        {
            get
            {
                // An empty external address falls back to the server's own computer name, which is
                // asked from the server on each read.
                var server = Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Deploy.ExternalServerAddress].Value;
                if (string.IsNullOrEmpty(server))
                {
                    server = Context.Proxy.Executor.Execute(s => s.GetServerComputerName());
                }
                return server;
            }
            set { Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Deploy.ExternalServerAddress].Value = value; }
        }

        public string Port
        {
            get
            {
                // An empty external port falls back to the server control port from the same
                // configuration.
                var port = Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Deploy.ExternalServerPort].Value;
                if (string.IsNullOrEmpty(port))
                {
                    port = Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.ServerControlPort].Value;
                }
                return port;
            }
            set { Context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Deploy.ExternalServerPort].Value = value; }
        }

        public string PackagePath
        {
            get
            {
                var packageDirectory = Settings.Default.PackageDirectory;
                if (string.IsNullOrEmpty(packageDirectory))
                {
                    // The default is Documents\<LORDEMEXName>\Installation Packages; it is not stored
                    // until set.
                    packageDirectory = Paths.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        Context.LORDEMEXName, "Installation Packages");
                }
                return packageDirectory;
            }
            // Saves the user settings at once, so the chosen folder replaces the computed default
            // from then on.
            set
            {
                Settings.Default.PackageDirectory = value;
                Settings.Default.Save();
            }
        }

        public bool IsLightPackage
        {
            get { return Settings.Default.IsLightPackageActive; }
            set
            {
                Settings.Default.IsLightPackageActive = value;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Returns null when the user cancels. Otherwise it returns the chosen path, with
        /// folderName preselected when the dialog opens.
        /// </summary>
        public string GetFromUserFolder(string folderName)
        {
            string selectedFolder = null;
            using (var folderBrowser = new FolderBrowserDialog())
            {
                folderBrowser.SelectedPath = folderName;
                folderBrowser.ShowNewFolderButton = true;
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    selectedFolder = folderBrowser.SelectedPath;
                }
            }
            return selectedFolder;
        }

        /// <summary>
        /// Only checks that the text parses as an Int32 and does no range check. "8080" and "-1"
        /// both pass, while "abc" shows the IncorrectPort error and returns false.
        /// </summary>
        public bool ValidatePackageParameters(string port)
        {
            int portNucmber;
            if (Int32.TryParse(port, out portNucmber))
            {
                return true;
            }
            Context.ShowError(PackageScreen.IncorrectPort);
            return false;
        }

        public void ShowPackageReadyMessage(string targetPath, DateTime expiredDate, bool isLightPackage)
        {
            // The user setting PackageReadyDoNotShow suppresses the dialog entirely. Otherwise it
            // is shown modally, owned by Context.Form.
            if (Settings.Default.PackageReadyDoNotShow) return;

            var dialog = new OkDialog(new PackageReadyView(Context, targetPath, expiredDate, isLightPackage), Context,
                                      PackageScreen.PackageReadyTitle);
            dialog.ShowDialog(Context.Form);
        }

    }
}
