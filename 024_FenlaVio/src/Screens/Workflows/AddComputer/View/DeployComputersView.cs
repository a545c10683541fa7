/*
 * Binds the deploy screen's search box, credential editors, key dropdown, computer grid and
 * loading spinner to a WizardDeployViewModel, and sends user actions back to it. The constructor
 * runs InitializeComponent, then LoadData, then LoadLanguage. LoadData sets up bindings, data
 * sources and event handlers. LoadLanguage then replaces the designer captions with localized
 * strings. After that, the view model's PropertyChanged events drive the spinner, the key dropdown
 * height and the grid filter, while grid selection changes push the checked ComputerViewModel rows
 * back to it. Deploy passes the ScreenController to the view model, and Cancel closes the parent
 * form.
 */
using Gui.Controls.DataTypes;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common;
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.Properties;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using FenlaVio.Services;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.Workflows.AddComputer.View
{
    /// <summary>
    ///     View for deploy client screen.
    /// </summary>
    internal sealed partial class DeployComputersView : SaveScreen
    {
        /// <summary>
        /// Specifies which control should be visited first in a tab order
        /// </summary>
        public override Control FirstControl => bDeploy;

        #region Fields

        /// <summary>
        /// View model.
        /// </summary>
        private readonly WizardDeployViewModel _viewModel;

        #endregion

        #region Constructor

        public DeployComputersView(IGuiContext context, ScreenController screenController, WizardDeployViewModel viewModel) : base(
            context)
        {
            InitializeComponent();

            Contract.NotNull(new { viewModel });

            ScreenController = screenController;
            _viewModel = viewModel;

            // This has to come after InitializeComponent, because xtraScrollableControl is created
            // there.
            SetScrollHelper(new ScrollHelper(xtraScrollableControl, 3));
            // LoadData must run before LoadLanguage. LoadData binds lbInstallerData.Text to
            // FullAntiMalwareVersion, and LoadLanguage then overwrites that text with the
            // "installer not found" string when no version is known.
            LoadData();
            LoadLanguage();
        }

        #endregion

        #region Load data and language

        protected override void LoadData()
        {
            teComputer.AddDataBindings("EditValue", _viewModel, "Filter");
            // teComputer, lcLoading and cLoading each get two bindings, and the second one always
            // uses the WithoutClear variant.
            teComputer.AddDataBindingsWithoutClear("Enabled", _viewModel, "FilteringCanBeExecuted");
            txtUserRemoteAdmin.AddDataBindings("EditValue", _viewModel, "RemoteAdminUser");
            txtPasswordRemoteAdmin.AddDataBindings("EditValue", _viewModel, "RemoteAdminPassword");
            txtUserLocalAdmin.AddDataBindings("EditValue", _viewModel, "LocalAdminUser");
            txtPasswordLocalAdmin.AddDataBindings("EditValue", _viewModel, "LocalAdminPassword");
            
            cbEnterpriseKeys.AddDataBindings("EditValue", _viewModel, "SelectedKey");

            lbInstallerData.AddDataBindings("Text", _viewModel, "FullAntiMalwareVersion");

            // ContentVisible and TextVisible both follow SearchComputersInProgress, so the spinner
            // and its "Scanning network..." caption appear and disappear together.
            lcLoading.AddDataBindings("ContentVisible", _viewModel, "SearchComputersInProgress");
            lcLoading.AddDataBindingsWithoutClear("TextVisible", _viewModel, "SearchComputersInProgress");
            bDeploy.AddDataBindingsWithoutClear("Enabled", _viewModel, "OperationCanBeExecuted");
            cLoading.AddDataBindings("Active", _viewModel, "SearchComputersInProgress");
            cLoading.AddDataBindingsWithoutClear("Visible", _viewModel, "SearchComputersInProgress");
            
            // add new computers to grid
            gcComputers.DataSource = _viewModel.NewComputerViewModels;

            // set up computer groups dropdown
            rileComputerGroups.DataSource = _viewModel.ComputerGroups;
            // The row count equals the number of groups, so the Settings group lookup lists every
            // group at once.
            rileComputerGroups.DropDownRows = _viewModel.ComputerGroups.Count;

            // set up keys dropdown
            cbEnterpriseKeys.SetUpDataSourceAndDropDownRows(_viewModel.Keys);

            // The installer help icon is shown only when AntiMalwareVersion is null or empty. This
            // matches the not-found text that LoadLanguage puts in lbInstallerData.
            lciDeployHelp.ContentVisible = string.IsNullOrEmpty(_viewModel.AntiMalwareVersion);

            dgvComputers.SelectionChanged += GridSelectionChanged;
            // cbEnterpriseKeys has two buttons: a glyph button and a Plus button. Only the Plus
            // button, tooltipped "Add new key", calls AddNewKey; clicks on the glyph button are
            // ignored here.
            cbEnterpriseKeys.ButtonClick += (sender, argv) =>
                                            {
                                                if (argv.Button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                                                    _viewModel.AddNewKey();
                                            };
            // Only four property names are handled: SearchComputersInProgress, Keys, SelectedKey
            // and Filter. All other notifications are ignored.
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
        }

        protected override void LoadLanguage()
        {
            lblDescription.Text = GuiContext.Tools.GetString(DeployScreen.Description);
            teComputer.Properties.NullValuePrompt = GuiContext.Tools.GetString(Localization.NewComputerWizard.TypeComputerName);
            lSpecifyComputerNameHeader.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.SelectComputers);
            lcLoading.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.ScanningNetwork);

            lDeploySettingsHeader.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.DeploySettings);

            lRemoteAdminHeader.Text = GuiContext.Tools.GetString(DeployScreen.RemoteAdminHeader);
            lciRemoteAdminUser.Text = GuiContext.Tools.GetString(DeployScreen.DomainUser);
            lciRemoteUserPassword.Text = GuiContext.Tools.GetString(DeployScreen.Password);

            lLocalAdminHeader.Text = GuiContext.Tools.GetString(DeployScreen.LocalAdminHeader);
            lciLocalUser.Text = GuiContext.Tools.GetString(DeployScreen.User);
            lciLocalPassword.Text = GuiContext.Tools.GetString(DeployScreen.Password);

            lcKeyHeader.Text = GuiContext.Tools.GetString(PackageScreen.EamKeyHeader, GuiContext.EAMName);
            lciKey.Text = GuiContext.Tools.GetString(DeployScreen.Key);

            lciDeployVersion.Text = GuiContext.Tools.GetString(PackageScreen.PackageVersion);
            // This runs after the bindings from LoadData, so for an empty version this text
            // replaces whatever the binding wrote.
            if (string.IsNullOrEmpty(_viewModel.AntiMalwareVersion))
                lbInstallerData.Text = GuiContext.Tools.GetString(PackageScreen.DeployInstallerNotFound);
            lblScriptHint.Text = GuiContext.Tools.GetString(DeployScreen.ScriptHint);

            ttController.SetToolTip(pbHelpLocalAdmin, GuiContext.Tools.GetString(DeployScreen.LocalAdminHelpText));
            ttController.SetToolTip(pbHelpRemoteAdmin, GuiContext.Tools.GetString(DeployScreen.RemoteAdminHelpText));
            ttController.SetToolTip(pbHelpEnterpriseKey, GuiContext.Tools.GetString(DeployScreen.EnterpriseKeyHelpText, GuiContext.EAMName));
            ttController.SetToolTip(pbHelpInstaller, GuiContext.Tools.GetString(DeployScreen.InstallerNotFoundHelpText, GuiContext.EAMName));

            bDeploy.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.Deploy);
            bCancel.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.Cancel);

            // The designer adds exactly one Plus button, so the loop stops at the first match.
            foreach (DevExpress.XtraEditors.Controls.EditorButton button in cbEnterpriseKeys.Properties.Buttons)
            {
                if (button.Kind == DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)
                {
                    button.ToolTip = GuiContext.Tools.GetString(PackageScreen.AddKeyTooltip);
                    break;
                }
            }
        }

        #endregion

        #region UI event handlers

        private void GridSelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // GetSelectedRows returns row handles, not data objects. Each handle is turned back
            // into its ComputerViewModel with GetRow. The full current selection is sent every
            // time, not just the rows that changed.
            var rows = dgvComputers.GetSelectedRows();
            var selectedComputers = rows.Select(selectedRow => (ComputerViewModel)dgvComputers.GetRow(selectedRow)).ToList();
            _viewModel.SelectComputers(selectedComputers);
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                // update loading state
                case nameof(_viewModel.SearchComputersInProgress):
                    // The update goes through GuiContext.FormContext.Invoke. The layout item, the
                    // spinner and the whole view are all invalidated and repainted, so the loading
                    // state changes on screen straight away.
                    GuiContext.FormContext.Invoke(_ =>
                    {
                        lcLoading.ContentVisible = _viewModel.SearchComputersInProgress;
                        lcLoading.Invalidate();
                        cLoading.Update();
                        cLoading.Invalidate();
                        this.Refresh();
                        this.Update();
                        this.Invalidate();
                    }, null);
                    break;

                // update keys dropdown size
                case nameof(_viewModel.Keys):
                    // Both Keys and SelectedKey changes resize the dropdown to the current key
                    // count, so it can show every key, including one just added.
                    cbEnterpriseKeys.Properties.DropDownRows = _viewModel.Keys.Count;
                    break;

                // update keys dropdown size
                case nameof(_viewModel.SelectedKey):
                    cbEnterpriseKeys.Properties.DropDownRows = _viewModel.Keys.Count;
                    break;

                // update filter
                case nameof(_viewModel.Filter):
                    // Single quotes are doubled so the text stays inside the criteria string's
                    // quotes; for example, O'Neil becomes 'O''Neil'.
                    var filter = _viewModel.Filter?.Replace("'", "''");
                    // A row stays visible if its FullName or IP contains the filter text. The
                    // IsSelected clause keeps rows that are already checked visible, whatever is
                    // typed.
                    dgvComputers.ActiveFilterString =
                        $"Contains([FullName], '{filter}') OR Contains([IP], '{filter}') OR [IsSelected] = True";
                    break;
            }
        }

        /// <summary>
        /// The view model receives the ScreenController set in the constructor, so it can move the
        /// wizard on. The button's Enabled state follows OperationCanBeExecuted.
        /// </summary>
        private void Deploy_Click(object sender, EventArgs e) => _viewModel.Deploy(ScreenController);

        /// <summary>
        /// Closes the hosting form. If the view has no parent form, nothing happens.
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e) => ParentForm?.Close();

        private void Description_HyperlinkClick(object sender, HyperlinkClickEventArgs e)
        {
            // Passes this view's runtime type, so the help service can choose the page for this
            // screen. It is called when a hyperlink in the localized description is clicked.
            DevExpress.Mvvm.ServiceContainer.Default.GetService<IHelpService>().ShowHelp(GetType());
        }

        #endregion
    }
}
