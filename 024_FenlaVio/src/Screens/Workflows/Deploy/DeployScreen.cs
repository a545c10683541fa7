/*
 * Builds the deployment settings screen and wires its designer controls to a DeployViewModel built
 * from the deploy workflow's target computers. The constructor creates the view model and the
 * controls. LoadData then binds the remote and local administrator credentials, the key lookup and
 * the installer version label to view model properties, and hooks the buttons to the view model
 * and to closing the form. LoadLanguage fills every caption, hint and tooltip from localized
 * strings. A PropertyChanged handler keeps the key drop-down height in step with the key list.
 */
#region

using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Workflow.Definitions;
using BranoMex.Common;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

#endregion

namespace FenlaVio.Screens.Workflows.Deploy
{
    /// <summary>
    ///     Screen which provides functionality to install LORDEMEX on targets,
    ///     which does not have it installed yet.
    /// </summary>
    internal sealed partial class DeployScreen : Common.Screen
    {
        #region Properties

        /// <summary>
        /// Holds the credentials, keys and installer version that every binding in LoadData reads
        /// and writes.
        /// </summary>
        private DeployViewModel ViewModel { get; }

        /// <summary>
        ///     Gets first control which should be focused in this screen.
        /// </summary>
        public override Control FirstControl
        {
            // The Deploy button gets initial focus rather than the first credential field.
            get { return bDeploy; }
        }

        #endregion

        #region Constructors

        /// <summary>
        ///     Initializes new instance of <see cref="DeployScreen" /> class.
        /// </summary>
        /// <param name="context">GUI context.</param>
        /// <param name="screenController">Screen controller.</param>
        /// <param name="workflow">Workflow</param>
        public DeployScreen(IGuiContext context, ScreenController screenController, Workflow.Definitions.Deploy workflow)
            : base(screenController.GuiContext)
        {
            // The workflow is checked first because the view model below reads
            // workflow.Options.Targets.Computers.
            Contract.NotNull(new { workflow });

            ScreenController = screenController;

            // The view model must exist before LoadData runs, since all bindings and handlers
            // there go through it.
            ViewModel = new DeployViewModel(context, new DeployService(context, workflow), workflow.Options.Targets.Computers);

            InitializeComponent();
            // Requests a larger size than the designer's 619 by 722 layout.
            SetBestSize(760, 790);
        }

        #endregion

        #region Methods


        protected override void LoadData()
        {
            txtUserRemoteAdmin.AddDataBindings(nameof(TextEdit.EditValue), ViewModel, nameof(DeployViewModel.RemoteAdminUser));
            txtPasswordRemoteAdmin.AddDataBindings(nameof(TextEdit.EditValue), ViewModel, nameof(DeployViewModel.RemoteAdminPassword));

            txtUserLocalAdmin.AddDataBindings(nameof(TextEdit.EditValue), ViewModel, nameof(DeployViewModel.LocalAdminUser));
            txtPasswordLocalAdmin.AddDataBindings(nameof(TextEdit.EditValue), ViewModel, nameof(DeployViewModel.LocalAdminPassword));

            lueEnterpriseKeys.SetUpDataSourceAndDropDownRows(ViewModel.Keys);
            lueEnterpriseKeys.AddDataBindings(nameof(TextEdit.EditValue), ViewModel, nameof(DeployViewModel.SelectedKey));

            // DataSourceUpdateMode.Never makes this binding one-way, so the label text never
            // writes back into the view model.
            lbInstallerData.AddDataBindings(nameof(LabelControl.Text), ViewModel, nameof(DeployViewModel.FullAntiMalwareVersion), false, DataSourceUpdateMode.Never);

            // Evaluated once. The installer help icon's item shows only when AntiMalwareVersion is
            // null or empty at load time, and later changes do not update it.
            lciDeployHelp.ContentVisible = string.IsNullOrEmpty(ViewModel.AntiMalwareVersion);

            // The Deploy button is enabled or disabled by the view model's OperationCanBeExecuted
            // value.
            bDeploy.AddDataBindings(nameof(Enabled), ViewModel, nameof(ViewModel.OperationCanBeExecuted));

            // Handlers are added on each call, so LoadData has to run only once per screen to
            // avoid duplicate handlers.
            bDeploy.Click += (sender, argv) => ViewModel.Deploy(ScreenController);
            bBack.Click += (sender, argv) => GuiContext.Form.Close();

            lueEnterpriseKeys.ButtonClick += (sender, argv) =>
            {
                // The lookup has two buttons, the drop-down glyph and a Plus button. Only Plus
                // adds a key.
                if (argv.Button.Kind == ButtonPredefines.Plus)
                {
                    ViewModel.AddNewKey();
                }
            };

            ViewModel.PropertyChanged += (sender, argv) =>
            {
                switch (argv.PropertyName)
                {
                    case nameof(ViewModel.Keys):
                        // Sizes the drop-down to show every key without scrolling. For example,
                        // three keys give three rows.
                        lueEnterpriseKeys.Properties.DropDownRows = ViewModel.Keys.Count;
                        break;
                    case nameof(ViewModel.SelectedKey):
                        // A change of selection also resyncs the row count, so a key added
                        // together with its selection is still shown.
                        lueEnterpriseKeys.Properties.DropDownRows = ViewModel.Keys.Count;
                        break;
                }
            };
        }

        protected override void LoadLanguage()
        {
            lDeploySettingsHeader.Text = GuiContext.Tools.GetString(Localization.DeployScreen.DeploySettings);
            lRemoteAdminHeader.Text = GuiContext.Tools.GetString(Localization.DeployScreen.RemoteAdminHeader);
            lciRemoteAdminUser.Text = GuiContext.Tools.GetString(Localization.DeployScreen.DomainUser);
            lciRemoteUserPassword.Text = GuiContext.Tools.GetString(Localization.DeployScreen.Password);

            lLocalAdminHeader.Text = GuiContext.Tools.GetString(Localization.DeployScreen.LocalAdminHeader);
            lciLocalUser.Text = GuiContext.Tools.GetString(Localization.DeployScreen.User);
            lciLocalPassword.Text = GuiContext.Tools.GetString(Localization.DeployScreen.Password);

            // The key header text is formatted with GuiContext.EAMName.
            lcKeyHeader.Text = GuiContext.Tools.GetString(Localization.PackageScreen.EamKeyHeader, GuiContext.EAMName);
            lciKey.Text = GuiContext.Tools.GetString(Localization.DeployScreen.Key);

            lciDeployVersion.Text = GuiContext.Tools.GetString(Localization.PackageScreen.PackageVersion);
            lbInstallerData.Text = GuiContext.Tools.GetString(Localization.PackageScreen.DeployInstallerNotFound);

            lciScriptHint.Text = GuiContext.Tools.GetString(Localization.DeployScreen.ScriptHint);

            ttController.SetToolTip(pbHelpLocalAdmin, GuiContext.Tools.GetString(Localization.DeployScreen.LocalAdminHelpText));
            ttController.SetToolTip(pbHelpRemoteAdmin, GuiContext.Tools.GetString(Localization.DeployScreen.RemoteAdminHelpText));
            ttController.SetToolTip(pbHelpEnterpriseKey, GuiContext.Tools.GetString(Localization.DeployScreen.EnterpriseKeyHelpText, GuiContext.EAMName));
            ttController.SetToolTip(pbHelpInstaller, GuiContext.Tools.GetString(Localization.DeployScreen.InstallerNotFoundHelpText, GuiContext.EAMName));

            bDeploy.Text = GuiContext.Tools.GetString(Localization.DeployScreen.Deploy);
            // The Back button shows the common Close text, which matches its handler closing the
            // whole form.
            bBack.Text = GuiContext.Tools.GetString(Localization.Common.Close);

            // Searches the lookup's buttons for the Plus button and sets its tooltip. The loop
            // stops at the first match.
            foreach (EditorButton button in lueEnterpriseKeys.Properties.Buttons)
            {
                if (button.Kind == ButtonPredefines.Plus)
                {
                    button.ToolTip = GuiContext.Tools.GetString(Localization.DeployScreen.AddKeyTooltip);
                    break;
                }
            }
        }

        #endregion
    }
}
