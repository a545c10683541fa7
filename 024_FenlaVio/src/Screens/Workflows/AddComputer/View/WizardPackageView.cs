/*
 * Lets the user gather computers and deployment settings and then build packages through
 * WizardPackageViewModel. All screen state lives in that view model. LoadData binds the editors to
 * its properties and hooks the input events. LoadLanguage then fills in the localized captions,
 * and ViewModel_PropertyChanged reacts to the search flag and to changes in the key list.
 * Computers come in by name (Enter or the Add button), and every change to the grid's checkbox
 * selection is sent back as a full list. Create saves settings and closes the host form only when
 * package creation succeeds; Cancel closes without saving.
 */
using Gui.Controls.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Workflows.AddComputer.ViewModel;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using BranoMex.Common;
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using FenlaVio.Properties;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Export;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraGrid;

namespace FenlaVio.Screens.Workflows.AddComputer.View
{
    internal sealed class WizardPackageView : SaveScreen
    {
        /// <summary>
        /// Source for every binding and the target of all event handlers; assigned once in the
        /// constructor, before LoadData needs it.
        /// </summary>
        private readonly WizardPackageViewModel _viewModel;

        /// <summary>
        /// Exposes the Create button to SaveScreen as this screen's first control.
        /// </summary>
        public override Control FirstControl => bCreate;

        public WizardPackageView(IGuiContext context, WizardPackageViewModel viewModel) : base(context)
        {
            InitializeComponent();
            Contract.NotNull(new { viewModel });

            _viewModel = viewModel;

            SetScrollHelper(new ScrollHelper(xtraScrollableControl, 3));

            // LoadData runs before LoadLanguage, so texts set there replace whatever the bindings
            // first pushed into bound labels; lbInstallerData keeps a known version.
            LoadData();
            LoadLanguage();
        }

        protected override void LoadData()
        {
            // Functionality
            lcLoading.AddDataBindings("Visibility", _viewModel, nameof(_viewModel.SearchComputersInProgress), true, DataSourceUpdateMode.OnPropertyChanged);
            // Both the item and the circle carry two bindings to the same flag; the second on each
            // control goes through the WithoutClear variant so it is added next to the first one.
            lcLoading.AddDataBindingsWithoutClear("TextVisible", _viewModel, nameof(_viewModel.SearchComputersInProgress), true, DataSourceUpdateMode.OnPropertyChanged);
            loadingCircle.AddDataBindings("Active", _viewModel, nameof(_viewModel.SearchComputersInProgress), true, DataSourceUpdateMode.OnPropertyChanged);
            loadingCircle.AddDataBindingsWithoutClear("Visible", _viewModel, nameof(_viewModel.SearchComputersInProgress), true, DataSourceUpdateMode.OnPropertyChanged);

            // Editors use OnPropertyChanged, so each edit reaches the view model at once and the
            // bound Enabled flags (ComputerCanBeAdded, OperationCanBeExecuted) can update while
            // the user types.
            teComputer.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.AddingComputer), true, DataSourceUpdateMode.OnPropertyChanged);
            bAddComputer.AddDataBindings("Enabled", _viewModel, nameof(_viewModel.ComputerCanBeAdded), true, DataSourceUpdateMode.OnPropertyChanged);
            lciDomain.AddDataBindings("Visibility", _viewModel, nameof(_viewModel.VisibilityOfDomainFlag), true, DataSourceUpdateMode.OnPropertyChanged);
            cheDomain.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.IsDomainFlag), true, DataSourceUpdateMode.OnPropertyChanged);

            teServerName.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.Server), true, DataSourceUpdateMode.OnPropertyChanged);
            teServerPort.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.Port), true, DataSourceUpdateMode.OnPropertyChanged);
            bPackageDirectory.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.PackagePath), true, DataSourceUpdateMode.OnPropertyChanged);
            cePackageForInstalledEAM.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.IsLightPackage), true, DataSourceUpdateMode.OnPropertyChanged);

            dValidationDate.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.ValidDate), true, DataSourceUpdateMode.OnPropertyChanged);
            lueEnterpriseKeys.AddDataBindings("EditValue", _viewModel, nameof(_viewModel.SelectedKey), true, DataSourceUpdateMode.OnPropertyChanged);

            // One-way display: formatting is off and DataSourceUpdateMode.Never keeps the label
            // from writing back into FullAntiMalwareVersion.
            lbInstallerData.AddDataBindings("Text", _viewModel, nameof(_viewModel.FullAntiMalwareVersion), false, DataSourceUpdateMode.Never);

            bCreate.AddDataBindings("Enabled", _viewModel, nameof(_viewModel.OperationCanBeExecuted), true, DataSourceUpdateMode.OnPropertyChanged);

            gcComputers.DataSource = _viewModel.NewComputersViewModel;
            rileComputerGroups.DataSource = _viewModel.ComputerGroups;
            // Sized to the group count at load so the cell popup shows every group without
            // scrolling; this value is not recomputed later.
            rileComputerGroups.DropDownRows = _viewModel.ComputerGroups.Count;
            lueEnterpriseKeys.SetUpDataSourceAndDropDownRows(_viewModel.Keys);

            // The picker range is derived from the ValidDate read at this moment: if ValidDate is
            // the 10th, only the 11th through the 17th can be picked.
            dValidationDate.Properties.MinValue = _viewModel.ValidDate.AddDays(1);
            dValidationDate.Properties.MaxValue = _viewModel.ValidDate.AddDays(7);

            dgvComputers.SelectionChanged += GridSelectionChanged;
            teComputer.KeyDown += (sender, argv) =>
            {
                // Any key other than Enter passes through to normal text editing.
                if (argv.KeyCode != Keys.Return)
                    return;

                _viewModel.AddNewComputer();
                // Focus returns to the text box after each add, so several names can be entered in
                // a row with Enter.
                teComputer.Focus();
            };
            bPackageDirectory.ButtonClick += (sender, argv) => _viewModel.AskUserForFolder();
            // The lookup also has a Combo button for the dropdown; only the Plus button triggers
            // AddNewKey.
            lueEnterpriseKeys.ButtonClick += (sender, argv) => { if (argv.Button.Kind == ButtonPredefines.Plus) _viewModel.AddNewKey(); };
            _viewModel.PropertyChanged += ViewModel_PropertyChanged;
            // Set after the bindings and the PropertyChanged subscription exist, so the lciDomain
            // Visibility binding gets Never and the domain checkbox row starts hidden.
            _viewModel.VisibilityOfDomainFlag = LayoutVisibility.Never;

        }



        protected override void LoadLanguage()
        {
            lblDescription.Text = GuiContext.Tools.GetString(PackageScreen.Description);

            lcLoading.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.ScanningNetwork);
            teComputer.Properties.NullValuePrompt = GuiContext.Tools.GetString(Localization.NewComputerWizard.AddComputerHint);
            lSpecifyComputerNameHeader.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.Title);
            bAddComputer.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.AddComputer);
            lPackageSettingsHeader.Text = GuiContext.Tools.GetString(Localization.NewComputerWizard.DeploymentHeader);

            lServerDescription.Text = GuiContext.Tools.GetString(PackageScreen.AddressDescription, GuiContext.CompanyShortName);
            lciServerName.Text = GuiContext.Tools.GetString(PackageScreen.Server);
            lciServerPort.Text = GuiContext.Tools.GetString(PackageScreen.Port);

            lPackageDescription.Text = GuiContext.Tools.GetString(PackageScreen.PackageSettingsHeader);
            lciPackageDirectory.Text = GuiContext.Tools.GetString(PackageScreen.PackageFolder);
            lciValidationDate.Text = GuiContext.Tools.GetString(PackageScreen.ValidationTime);
            cePackageForInstalledEAM.Text = GuiContext.Tools.GetString(PackageScreen.PackageForInstalledEAM, GuiContext.EAMName);

            lKeyDescription.Text = GuiContext.Tools.GetString(PackageScreen.EamKeyHeader, GuiContext.EAMName);
            lciKey.Text = GuiContext.Tools.GetString(PackageScreen.Key);

            lciPackageVersion.Text = GuiContext.Tools.GetString(PackageScreen.PackageVersion);
            // Convert.ToString turns a null version into an empty string, so both null and empty
            // fall back to the not-found text; otherwise the bound version text stays.
            if (string.IsNullOrEmpty(Convert.ToString(_viewModel.FullAntiMalwareVersion)))
                lbInstallerData.Text = GuiContext.Tools.GetString(PackageScreen.DeployInstallerNotFound);

            bCreate.Text = GuiContext.Tools.GetString(PackageScreen.Create);
            bCancel.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Cancel);

            // Only the first Plus button gets the tooltip; the loop stops there and leaves the
            // Combo button untouched.
            foreach (EditorButton button in lueEnterpriseKeys.Properties.Buttons)
            {
                if (button.Kind == ButtonPredefines.Plus)
                {
                    button.ToolTip = GuiContext.Tools.GetString(PackageScreen.AddKeyTooltip);
                    break;
                }
            }

            // Help icons show their text through ttController, which is set up as a SuperTip to
            // the right with a 200 ms delay and does not close on click.
            ttController.SetToolTip(pbServerHelp,
                GuiContext.Tools.GetString(PackageScreen.ServerHelp));
            ttController.SetToolTip(pbPortHelp,
                GuiContext.Tools.GetString(PackageScreen.PortHelp, GuiContext.EAMName));
            ttController.SetToolTip(pbPackagePathHelp,
                GuiContext.Tools.GetString(PackageScreen.PackageFolderHelp));
            ttController.SetToolTip(pbValidDateHelp,
                GuiContext.Tools.GetString(PackageScreen.ValidationTimeHelp));
            ttController.SetToolTip(pbKeyHelp,
                GuiContext.Tools.GetString(PackageScreen.KeyHelp, GuiContext.EAMName));
            ttController.SetToolTip(pbCheckBoxPackage,
                GuiContext.Tools.GetString(PackageScreen.PackageForInstalledEAMHelp, GuiContext.EAMName));
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only three property names are handled; every other notification is ignored here
            // because the bindings already cover those properties.
            switch (e.PropertyName)
            {
                case nameof(WizardPackageViewModel.SearchComputersInProgress):
                    {
                        // The repaint runs through GuiContext.FormContext.Invoke instead of
                        // directly in the handler. It copies the flag to ContentVisible, then
                        // invalidates and updates the item, the circle and the whole view so the
                        // indicator appears or disappears at once.
                        GuiContext.FormContext.Invoke(_ =>
                        {
                            lcLoading.ContentVisible = _viewModel.SearchComputersInProgress;
                            lcLoading.Invalidate();
                            loadingCircle.Update();
                            loadingCircle.Invalidate();
                            this.Refresh();
                            Update();
                            Invalidate();
                        }, null);
                        break;
                    }
                case nameof(WizardPackageViewModel.Keys):
                    {
                        // Keeps the popup height equal to the key count, so a key added through
                        // the Plus button shows without a scrollbar.
                        lueEnterpriseKeys.Properties.DropDownRows = _viewModel.Keys.Count;
                        break;
                    }
                case nameof(WizardPackageViewModel.SelectedKey):
                    {
                        // Reapplies the same sizing when the selection changes, so the row count
                        // follows a key list that was replaced together with the selection.
                        lueEnterpriseKeys.Properties.DropDownRows = _viewModel.Keys.Count;
                        break;
                    }

            }
        }

        private void GridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // GetSelectedRows returns row handles, not items; with checkbox selection this also
            // covers the header's select-all box.
            var selectedRows = dgvComputers.GetSelectedRows();

            // Each handle is mapped back to its ComputerViewModel, and the full list replaces the
            // view model's selection on every change. For example, checking rows 0 and 2 sends a
            // list of two computers.
            _viewModel.SelectComputers(selectedRows.Select(selectedRow => (ComputerViewModel)dgvComputers.GetRow(selectedRow)).ToList());
        }

        private void AddComputer_Click(object sender, EventArgs e)
        {
            // Same call as the Enter key in teComputer, but focus stays on the button here.
            _viewModel.AddNewComputer();
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            // ParentForm is null when the view is not hosted in a form; then nothing closes.
            ParentForm?.Close();
        }

        private void Create_Click(object sender, EventArgs e)
        {
            // A false result keeps the screen open and skips SaveSettings, so failed attempts do
            // not persist the settings.
            if (!_viewModel.CreatePackages())
                return;

            // Settings are saved only after the packages were created, and before the form closes.
            _viewModel.SaveSettings();

            ParentForm?.Close();
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns ttController (created with this container), so disposing it also
        /// releases the tooltip controller.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.bCreate = new FenlaVio.Controls.CustomButton();
            this.lcDeploySettings = new DevExpress.XtraLayout.LayoutControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.pbCheckBoxPackage = new System.Windows.Forms.PictureBox();
            this.cheDomain = new DevExpress.XtraEditors.CheckEdit();
            this.bCancel = new FenlaVio.Controls.CustomButton();
            this.pbKeyHelp = new System.Windows.Forms.PictureBox();
            this.pbValidDateHelp = new System.Windows.Forms.PictureBox();
            this.pbPackagePathHelp = new System.Windows.Forms.PictureBox();
            this.pbPortHelp = new System.Windows.Forms.PictureBox();
            this.pbServerHelp = new System.Windows.Forms.PictureBox();
            this.gcComputers = new DevExpress.XtraGrid.GridControl();
            this.dgvComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rileComputerGroups = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.lServerDescription = new DevExpress.XtraEditors.LabelControl();
            this.lPackageDescription = new DevExpress.XtraEditors.LabelControl();
            this.lKeyDescription = new DevExpress.XtraEditors.LabelControl();
            this.cePackageForInstalledEAM = new DevExpress.XtraEditors.CheckEdit();
            this.bAddComputer = new FenlaVio.Controls.CustomButton();
            this.teComputer = new DevExpress.XtraEditors.TextEdit();
            this.bPackageDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.dValidationDate = new DevExpress.XtraEditors.DateEdit();
            this.lPackageSettingsHeader = new DevExpress.XtraEditors.LabelControl();
            this.lSpecifyComputerNameHeader = new DevExpress.XtraEditors.LabelControl();
            this.teServerPort = new DevExpress.XtraEditors.TextEdit();
            this.teServerName = new DevExpress.XtraEditors.TextEdit();
            this.lbInstallerData = new DevExpress.XtraEditors.LabelControl();
            this.lueEnterpriseKeys = new DevExpress.XtraEditors.LookUpEdit();
            this.loadingCircle = new FenlaVio.Controls.LoadingCircle();
            this.lcgDeploySettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciServerSettingsHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewComputer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddComputerButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAuthPackageHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciIsLightPackageHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEamDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeploymentPackageHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddressDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciComputerGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPortHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSaveFolderHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciEamKeyHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcLoading = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDomain = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageForInstalledEAMHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.pMain = new System.Windows.Forms.Panel();
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).BeginInit();
            this.lcDeploySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckBoxPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDomain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKeyHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbValidDateHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPackagePathHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rileComputerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePackageForInstalledEAM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teComputer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bPackageDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEnterpriseKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewComputer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddComputerButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthPackageHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsLightPackageHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEamDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeploymentPackageHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciComputerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPortHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaveFolderHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEamKeyHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDomain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageForInstalledEAMHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraScrollableControl)).BeginInit();
            this.xtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCreate
            // 
            this.bCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCreate.Appearance.ForeColor = System.Drawing.Color.White;
            this.bCreate.Appearance.Options.UseForeColor = true;
            this.bCreate.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bCreate.AppearanceDisabled.Options.UseForeColor = true;
            this.bCreate.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bCreate.AppearanceHovered.Options.UseForeColor = true;
            this.bCreate.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bCreate.AppearancePressed.Options.UseForeColor = true;
            this.bCreate.Location = new System.Drawing.Point(387, 999);
            this.bCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bCreate.MaximumSize = new System.Drawing.Size(130, 0);
            this.bCreate.MinimumSize = new System.Drawing.Size(130, 34);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(130, 34);
            this.bCreate.StyleController = this.lcDeploySettings;
            this.bCreate.TabIndex = 13;
            this.bCreate.Text = "Create";
            this.bCreate.Click += new System.EventHandler(this.Create_Click);
            // 
            // lcDeploySettings
            // 
            this.lcDeploySettings.Controls.Add(this.lblDescription);
            this.lcDeploySettings.Controls.Add(this.pbCheckBoxPackage);
            this.lcDeploySettings.Controls.Add(this.cheDomain);
            this.lcDeploySettings.Controls.Add(this.bCreate);
            this.lcDeploySettings.Controls.Add(this.bCancel);
            this.lcDeploySettings.Controls.Add(this.pbKeyHelp);
            this.lcDeploySettings.Controls.Add(this.pbValidDateHelp);
            this.lcDeploySettings.Controls.Add(this.pbPackagePathHelp);
            this.lcDeploySettings.Controls.Add(this.pbPortHelp);
            this.lcDeploySettings.Controls.Add(this.pbServerHelp);
            this.lcDeploySettings.Controls.Add(this.gcComputers);
            this.lcDeploySettings.Controls.Add(this.lServerDescription);
            this.lcDeploySettings.Controls.Add(this.lPackageDescription);
            this.lcDeploySettings.Controls.Add(this.lKeyDescription);
            this.lcDeploySettings.Controls.Add(this.cePackageForInstalledEAM);
            this.lcDeploySettings.Controls.Add(this.bAddComputer);
            this.lcDeploySettings.Controls.Add(this.teComputer);
            this.lcDeploySettings.Controls.Add(this.bPackageDirectory);
            this.lcDeploySettings.Controls.Add(this.dValidationDate);
            this.lcDeploySettings.Controls.Add(this.lPackageSettingsHeader);
            this.lcDeploySettings.Controls.Add(this.lSpecifyComputerNameHeader);
            this.lcDeploySettings.Controls.Add(this.teServerPort);
            this.lcDeploySettings.Controls.Add(this.teServerName);
            this.lcDeploySettings.Controls.Add(this.lbInstallerData);
            this.lcDeploySettings.Controls.Add(this.lueEnterpriseKeys);
            this.lcDeploySettings.Controls.Add(this.loadingCircle);
            this.lcDeploySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lcDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcDeploySettings.Name = "lcDeploySettings";
            this.lcDeploySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(741, 248, 509, 511);
            this.lcDeploySettings.Root = this.lcgDeploySettings;
            this.lcDeploySettings.Size = new System.Drawing.Size(700, 1066);
            this.lcDeploySettings.TabIndex = 57;
            // 
            // lblDescription
            // 
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(33, 30);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(634, 19);
            this.lblDescription.StyleController = this.lcDeploySettings;
            this.lblDescription.TabIndex = 75;
            this.lblDescription.Text = "labelControl1";
            // 
            // pbCheckBoxPackage
            // 
            this.pbCheckBoxPackage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbCheckBoxPackage.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbCheckBoxPackage.Location = new System.Drawing.Point(342, 790);
            this.pbCheckBoxPackage.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbCheckBoxPackage.Name = "pbCheckBoxPackage";
            this.pbCheckBoxPackage.Size = new System.Drawing.Size(20, 20);
            this.pbCheckBoxPackage.TabIndex = 74;
            this.pbCheckBoxPackage.TabStop = false;
            // 
            // cheDomain
            // 
            this.cheDomain.EditValue = true;
            this.cheDomain.Location = new System.Drawing.Point(33, 171);
            this.cheDomain.Name = "cheDomain";
            this.cheDomain.Properties.AllowFocused = false;
            this.cheDomain.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.cheDomain.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheDomain.Properties.Appearance.Options.UseBackColor = true;
            this.cheDomain.Properties.Appearance.Options.UseFont = true;
            this.cheDomain.Properties.Caption = "Domain";
            this.cheDomain.Size = new System.Drawing.Size(484, 23);
            this.cheDomain.StyleController = this.lcDeploySettings;
            this.cheDomain.TabIndex = 73;
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bCancel.Location = new System.Drawing.Point(537, 999);
            this.bCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bCancel.MaximumSize = new System.Drawing.Size(130, 0);
            this.bCancel.MinimumSize = new System.Drawing.Size(130, 34);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(130, 34);
            this.bCancel.StyleController = this.lcDeploySettings;
            this.bCancel.TabIndex = 14;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // pbKeyHelp
            // 
            this.pbKeyHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbKeyHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbKeyHelp.Location = new System.Drawing.Point(647, 908);
            this.pbKeyHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbKeyHelp.Name = "pbKeyHelp";
            this.pbKeyHelp.Size = new System.Drawing.Size(20, 20);
            this.pbKeyHelp.TabIndex = 72;
            this.pbKeyHelp.TabStop = false;
            // 
            // pbValidDateHelp
            // 
            this.pbValidDateHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbValidDateHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbValidDateHelp.Location = new System.Drawing.Point(647, 741);
            this.pbValidDateHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbValidDateHelp.Name = "pbValidDateHelp";
            this.pbValidDateHelp.Size = new System.Drawing.Size(20, 20);
            this.pbValidDateHelp.TabIndex = 71;
            this.pbValidDateHelp.TabStop = false;
            // 
            // pbPackagePathHelp
            // 
            this.pbPackagePathHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbPackagePathHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbPackagePathHelp.Location = new System.Drawing.Point(647, 687);
            this.pbPackagePathHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbPackagePathHelp.Name = "pbPackagePathHelp";
            this.pbPackagePathHelp.Size = new System.Drawing.Size(20, 20);
            this.pbPackagePathHelp.TabIndex = 70;
            this.pbPackagePathHelp.TabStop = false;
            // 
            // pbPortHelp
            // 
            this.pbPortHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbPortHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbPortHelp.Location = new System.Drawing.Point(647, 563);
            this.pbPortHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbPortHelp.Name = "pbPortHelp";
            this.pbPortHelp.Size = new System.Drawing.Size(20, 20);
            this.pbPortHelp.TabIndex = 69;
            this.pbPortHelp.TabStop = false;
            // 
            // pbServerHelp
            // 
            this.pbServerHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbServerHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbServerHelp.Location = new System.Drawing.Point(647, 509);
            this.pbServerHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbServerHelp.Name = "pbServerHelp";
            this.pbServerHelp.Size = new System.Drawing.Size(20, 20);
            this.pbServerHelp.TabIndex = 68;
            this.pbServerHelp.TabStop = false;
            // 
            // gcComputers
            // 
            this.gcComputers.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcComputers.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcComputers.Location = new System.Drawing.Point(33, 214);
            this.gcComputers.LookAndFeel.SkinName = "TorteTec";
            this.gcComputers.MainView = this.dgvComputers;
            this.gcComputers.MaximumSize = new System.Drawing.Size(0, 210);
            this.gcComputers.Name = "gcComputers";
            this.gcComputers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rileComputerGroups});
            this.gcComputers.Size = new System.Drawing.Size(634, 145);
            this.gcComputers.TabIndex = 66;
            this.gcComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvComputers});
            // 
            // dgvComputers
            // 
            this.dgvComputers.ActiveFilterEnabled = false;
            this.dgvComputers.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.dgvComputers.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.dgvComputers.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.dgvComputers.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.DetailTip.Options.UseFont = true;
            this.dgvComputers.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.Empty.Options.UseBackColor = true;
            this.dgvComputers.Appearance.Empty.Options.UseFont = true;
            this.dgvComputers.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.EvenRow.Options.UseFont = true;
            this.dgvComputers.Appearance.EvenRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FilterCloseButton.Options.UseFont = true;
            this.dgvComputers.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FilterPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FixedLine.Options.UseFont = true;
            this.dgvComputers.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.FocusedCell.Options.UseFont = true;
            this.dgvComputers.Appearance.FocusedCell.Options.UseForeColor = true;
            this.dgvComputers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvComputers.Appearance.FocusedRow.Options.UseFont = true;
            this.dgvComputers.Appearance.FocusedRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.FooterPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.FooterPanel.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.GroupButton.Options.UseFont = true;
            this.dgvComputers.Appearance.GroupButton.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.GroupFooter.Options.UseFont = true;
            this.dgvComputers.Appearance.GroupFooter.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.GroupPanel.Options.UseBackColor = true;
            this.dgvComputers.Appearance.GroupPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.GroupPanel.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupRow.Options.UseFont = true;
            this.dgvComputers.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvComputers.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvComputers.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.HideSelectionRow.Options.UseFont = true;
            this.dgvComputers.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.HorzLine.Options.UseFont = true;
            this.dgvComputers.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.OddRow.Options.UseFont = true;
            this.dgvComputers.Appearance.OddRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.Preview.Options.UseFont = true;
            this.dgvComputers.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.dgvComputers.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvComputers.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.Row.Options.UseBackColor = true;
            this.dgvComputers.Appearance.Row.Options.UseFont = true;
            this.dgvComputers.Appearance.Row.Options.UseForeColor = true;
            this.dgvComputers.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.RowSeparator.Options.UseFont = true;
            this.dgvComputers.Appearance.RowSeparator.Options.UseForeColor = true;
            this.dgvComputers.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvComputers.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvComputers.Appearance.SelectedRow.Options.UseFont = true;
            this.dgvComputers.Appearance.SelectedRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.TopNewRow.Options.UseFont = true;
            this.dgvComputers.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.VertLine.Options.UseFont = true;
            this.dgvComputers.Appearance.VertLine.Options.UseForeColor = true;
            this.dgvComputers.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.ViewCaption.Options.UseFont = true;
            this.dgvComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcIP,
            this.gcGroup});
            this.dgvComputers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvComputers.GridControl = this.gcComputers;
            this.dgvComputers.Name = "dgvComputers";
            this.dgvComputers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvComputers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvComputers.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.dgvComputers.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.dgvComputers.OptionsCustomization.AllowFilter = false;
            this.dgvComputers.OptionsCustomization.AllowGroup = false;
            this.dgvComputers.OptionsHint.ShowCellHints = false;
            this.dgvComputers.OptionsHint.ShowColumnHeaderHints = false;
            this.dgvComputers.OptionsHint.ShowFooterHints = false;
            this.dgvComputers.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.dgvComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvComputers.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvComputers.OptionsSelection.MultiSelect = true;
            this.dgvComputers.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.dgvComputers.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.dgvComputers.OptionsSelection.UseIndicatorForSelection = false;
            this.dgvComputers.OptionsView.ShowGroupPanel = false;
            this.dgvComputers.OptionsView.ShowIndicator = false;
            // 
            // gcName
            // 
            this.gcName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcName.AppearanceCell.Options.UseFont = true;
            this.gcName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcName.AppearanceHeader.Options.UseFont = true;
            this.gcName.Caption = "Computer";
            this.gcName.FieldName = "FullName";
            this.gcName.MinWidth = 200;
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.ReadOnly = true;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 200;
            // 
            // gcIP
            // 
            this.gcIP.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcIP.AppearanceCell.Options.UseFont = true;
            this.gcIP.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcIP.AppearanceHeader.Options.UseFont = true;
            this.gcIP.Caption = "IP";
            this.gcIP.FieldName = "IP";
            this.gcIP.Name = "gcIP";
            this.gcIP.OptionsColumn.AllowEdit = false;
            this.gcIP.OptionsColumn.FixedWidth = true;
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 2;
            this.gcIP.Width = 250;
            // 
            // gcGroup
            // 
            this.gcGroup.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcGroup.AppearanceCell.Options.UseFont = true;
            this.gcGroup.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcGroup.AppearanceHeader.Options.UseFont = true;
            this.gcGroup.Caption = "Settings group";
            this.gcGroup.ColumnEdit = this.rileComputerGroups;
            this.gcGroup.FieldName = "ComputerGroupId";
            this.gcGroup.Name = "gcGroup";
            this.gcGroup.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcGroup.Visible = true;
            this.gcGroup.VisibleIndex = 3;
            this.gcGroup.Width = 200;
            // 
            // rileComputerGroups
            // 
            this.rileComputerGroups.AutoHeight = false;
            this.rileComputerGroups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.rileComputerGroups.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ComputerGroupId", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Value")});
            this.rileComputerGroups.DisplayMember = "Name";
            this.rileComputerGroups.Name = "rileComputerGroups";
            this.rileComputerGroups.ShowFooter = false;
            this.rileComputerGroups.ShowHeader = false;
            this.rileComputerGroups.ValueMember = "ComputerGroupId";
            // 
            // lServerDescription
            // 
            this.lServerDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lServerDescription.Appearance.Options.UseFont = true;
            this.lServerDescription.Location = new System.Drawing.Point(33, 462);
            this.lServerDescription.Name = "lServerDescription";
            this.lServerDescription.Size = new System.Drawing.Size(426, 20);
            this.lServerDescription.StyleController = this.lcDeploySettings;
            this.lServerDescription.TabIndex = 65;
            // 
            // lPackageDescription
            // 
            this.lPackageDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lPackageDescription.Appearance.Options.UseFont = true;
            this.lPackageDescription.Location = new System.Drawing.Point(33, 635);
            this.lPackageDescription.Name = "lPackageDescription";
            this.lPackageDescription.Size = new System.Drawing.Size(145, 20);
            this.lPackageDescription.StyleController = this.lcDeploySettings;
            this.lPackageDescription.TabIndex = 64;
            this.lPackageDescription.Text = "Deployment package:";
            // 
            // lKeyDescription
            // 
            this.lKeyDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lKeyDescription.Appearance.Options.UseFont = true;
            this.lKeyDescription.Location = new System.Drawing.Point(33, 856);
            this.lKeyDescription.Name = "lKeyDescription";
            this.lKeyDescription.Size = new System.Drawing.Size(228, 20);
            this.lKeyDescription.StyleController = this.lcDeploySettings;
            this.lKeyDescription.TabIndex = 63;
            // 
            // cePackageForInstalledEAM
            // 
            this.cePackageForInstalledEAM.AutoSizeInLayoutControl = true;
            this.cePackageForInstalledEAM.Location = new System.Drawing.Point(33, 788);
            this.cePackageForInstalledEAM.Name = "cePackageForInstalledEAM";
            this.cePackageForInstalledEAM.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cePackageForInstalledEAM.Properties.Appearance.Options.UseFont = true;
            this.cePackageForInstalledEAM.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.cePackageForInstalledEAM.Size = new System.Drawing.Size(289, 23);
            this.cePackageForInstalledEAM.StyleController = this.lcDeploySettings;
            this.cePackageForInstalledEAM.TabIndex = 62;
            // 
            // bAddComputer
            // 
            this.bAddComputer.Appearance.ForeColor = System.Drawing.Color.White;
            this.bAddComputer.Appearance.Options.UseForeColor = true;
            this.bAddComputer.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bAddComputer.AppearanceDisabled.Options.UseForeColor = true;
            this.bAddComputer.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bAddComputer.AppearanceHovered.Options.UseForeColor = true;
            this.bAddComputer.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bAddComputer.AppearancePressed.Options.UseForeColor = true;
            this.bAddComputer.Location = new System.Drawing.Point(537, 117);
            this.bAddComputer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bAddComputer.MaximumSize = new System.Drawing.Size(130, 0);
            this.bAddComputer.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddComputer.Name = "bAddComputer";
            this.bAddComputer.Size = new System.Drawing.Size(130, 34);
            this.bAddComputer.StyleController = this.lcDeploySettings;
            this.bAddComputer.TabIndex = 61;
            this.bAddComputer.Text = "Add";
            this.bAddComputer.Click += new System.EventHandler(this.AddComputer_Click);
            // 
            // teComputer
            // 
            this.teComputer.Location = new System.Drawing.Point(33, 117);
            this.teComputer.MinimumSize = new System.Drawing.Size(0, 34);
            this.teComputer.Name = "teComputer";
            this.teComputer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teComputer.Properties.Appearance.Options.UseFont = true;
            this.teComputer.Size = new System.Drawing.Size(484, 26);
            this.teComputer.StyleController = this.lcDeploySettings;
            this.teComputer.TabIndex = 60;
            // 
            // bPackageDirectory
            // 
            this.bPackageDirectory.Location = new System.Drawing.Point(155, 680);
            this.bPackageDirectory.MinimumSize = new System.Drawing.Size(0, 34);
            this.bPackageDirectory.Name = "bPackageDirectory";
            this.bPackageDirectory.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bPackageDirectory.Properties.Appearance.Options.UseFont = true;
            this.bPackageDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bPackageDirectory.Size = new System.Drawing.Size(472, 34);
            this.bPackageDirectory.StyleController = this.lcDeploySettings;
            this.bPackageDirectory.TabIndex = 58;
            // 
            // dValidationDate
            // 
            this.dValidationDate.EditValue = null;
            this.dValidationDate.Location = new System.Drawing.Point(155, 734);
            this.dValidationDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dValidationDate.MinimumSize = new System.Drawing.Size(0, 34);
            this.dValidationDate.Name = "dValidationDate";
            this.dValidationDate.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dValidationDate.Properties.Appearance.Options.UseFont = true;
            this.dValidationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.dValidationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.dValidationDate.Size = new System.Drawing.Size(472, 34);
            this.dValidationDate.StyleController = this.lcDeploySettings;
            this.dValidationDate.TabIndex = 57;
            // 
            // lPackageSettingsHeader
            // 
            this.lPackageSettingsHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lPackageSettingsHeader.Appearance.Options.UseFont = true;
            this.lPackageSettingsHeader.Location = new System.Drawing.Point(33, 404);
            this.lPackageSettingsHeader.Name = "lPackageSettingsHeader";
            this.lPackageSettingsHeader.Size = new System.Drawing.Size(357, 23);
            this.lPackageSettingsHeader.StyleController = this.lcDeploySettings;
            this.lPackageSettingsHeader.TabIndex = 55;
            this.lPackageSettingsHeader.Text = "2. Create deployment authentification package";
            // 
            // lSpecifyComputerNameHeader
            // 
            this.lSpecifyComputerNameHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lSpecifyComputerNameHeader.Appearance.Options.UseFont = true;
            this.lSpecifyComputerNameHeader.Location = new System.Drawing.Point(33, 69);
            this.lSpecifyComputerNameHeader.Name = "lSpecifyComputerNameHeader";
            this.lSpecifyComputerNameHeader.Size = new System.Drawing.Size(205, 23);
            this.lSpecifyComputerNameHeader.StyleController = this.lcDeploySettings;
            this.lSpecifyComputerNameHeader.TabIndex = 54;
            this.lSpecifyComputerNameHeader.Text = "1. Specify computer names";
            // 
            // teServerPort
            // 
            this.teServerPort.Location = new System.Drawing.Point(155, 556);
            this.teServerPort.MinimumSize = new System.Drawing.Size(0, 34);
            this.teServerPort.Name = "teServerPort";
            this.teServerPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teServerPort.Properties.Appearance.Options.UseFont = true;
            this.teServerPort.Size = new System.Drawing.Size(472, 34);
            this.teServerPort.StyleController = this.lcDeploySettings;
            this.teServerPort.TabIndex = 49;
            // 
            // teServerName
            // 
            this.teServerName.Location = new System.Drawing.Point(155, 502);
            this.teServerName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teServerName.Name = "teServerName";
            this.teServerName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teServerName.Properties.Appearance.Options.UseFont = true;
            this.teServerName.Size = new System.Drawing.Size(472, 34);
            this.teServerName.StyleController = this.lcDeploySettings;
            this.teServerName.TabIndex = 48;
            // 
            // lbInstallerData
            // 
            this.lbInstallerData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbInstallerData.Appearance.Options.UseFont = true;
            this.lbInstallerData.AutoEllipsis = true;
            this.lbInstallerData.Location = new System.Drawing.Point(155, 955);
            this.lbInstallerData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbInstallerData.Name = "lbInstallerData";
            this.lbInstallerData.Size = new System.Drawing.Size(150, 19);
            this.lbInstallerData.StyleController = this.lcDeploySettings;
            this.lbInstallerData.TabIndex = 28;
            this.lbInstallerData.Text = "Deploy Installer Availabe";
            // 
            // lueEnterpriseKeys
            // 
            this.lueEnterpriseKeys.Location = new System.Drawing.Point(155, 901);
            this.lueEnterpriseKeys.MinimumSize = new System.Drawing.Size(0, 34);
            this.lueEnterpriseKeys.Name = "lueEnterpriseKeys";
            this.lueEnterpriseKeys.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.Appearance.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions5.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.lueEnterpriseKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions5, DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Add new key")});
            this.lueEnterpriseKeys.Properties.NullText = "";
            this.lueEnterpriseKeys.Properties.PopupSizeable = false;
            this.lueEnterpriseKeys.Properties.ShowFooter = false;
            this.lueEnterpriseKeys.Size = new System.Drawing.Size(472, 34);
            this.lueEnterpriseKeys.StyleController = this.lcDeploySettings;
            this.lueEnterpriseKeys.TabIndex = 26;
            // 
            // loadingCircle
            // 
            this.loadingCircle.Active = false;
            this.loadingCircle.ActiveOnce = false;
            this.loadingCircle.Color = System.Drawing.Color.DarkGray;
            this.loadingCircle.InnerCircleRadius = 8;
            this.loadingCircle.Location = new System.Drawing.Point(607, 69);
            this.loadingCircle.MaximumSize = new System.Drawing.Size(60, 0);
            this.loadingCircle.Name = "loadingCircle";
            this.loadingCircle.NumberSpoke = 10;
            this.loadingCircle.OuterCircleRadius = 10;
            this.loadingCircle.RotationSpeed = 360;
            this.loadingCircle.Size = new System.Drawing.Size(60, 28);
            this.loadingCircle.SpokeThickness = 4;
            this.loadingCircle.TabIndex = 67;
            this.loadingCircle.Text = "Scanning network...";
            this.loadingCircle.Visible = false;
            // 
            // lcgDeploySettings
            // 
            this.lcgDeploySettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDeploySettings.GroupBordersVisible = false;
            this.lcgDeploySettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciServerSettingsHeader,
            this.lciPackageVersion,
            this.lciServerName,
            this.lciServerPort,
            this.lciValidationDate,
            this.lciPackageDirectory,
            this.lciKey,
            this.lciNewComputer,
            this.lciAddComputerButton,
            this.lciAuthPackageHeader,
            this.lciIsLightPackageHelp,
            this.lciEamDescription,
            this.lciDeploymentPackageHeader,
            this.lciAddressDescription,
            this.lciComputerGrid,
            this.lciServerHelp,
            this.lciPortHelp,
            this.lciSaveFolderHelp,
            this.lciValidHelp,
            this.lciEamKeyHelp,
            this.lcLoading,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.lciDomain,
            this.lciPackageForInstalledEAMHelp,
            this.lciDescription});
            this.lcgDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDeploySettings.Name = "Root";
            this.lcgDeploySettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgDeploySettings.Size = new System.Drawing.Size(700, 1066);
            this.lcgDeploySettings.TextVisible = false;
            // 
            // lciServerSettingsHeader
            // 
            this.lciServerSettingsHeader.Control = this.lSpecifyComputerNameHeader;
            this.lciServerSettingsHeader.Location = new System.Drawing.Point(0, 39);
            this.lciServerSettingsHeader.Name = "lciServerSettingsHeader";
            this.lciServerSettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciServerSettingsHeader.Size = new System.Drawing.Size(456, 48);
            this.lciServerSettingsHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciServerSettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciServerSettingsHeader.TextVisible = false;
            // 
            // lciPackageVersion
            // 
            this.lciPackageVersion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPackageVersion.AppearanceItemCaption.Options.UseFont = true;
            this.lciPackageVersion.Control = this.lbInstallerData;
            this.lciPackageVersion.Location = new System.Drawing.Point(0, 925);
            this.lciPackageVersion.Name = "lciPackageVersion";
            this.lciPackageVersion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPackageVersion.Size = new System.Drawing.Size(654, 39);
            this.lciPackageVersion.Text = "Deployable version:";
            this.lciPackageVersion.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciServerName
            // 
            this.lciServerName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServerName.AppearanceItemCaption.Options.UseFont = true;
            this.lciServerName.Control = this.teServerName;
            this.lciServerName.Location = new System.Drawing.Point(0, 472);
            this.lciServerName.Name = "lciServerName";
            this.lciServerName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServerName.Size = new System.Drawing.Size(614, 54);
            this.lciServerName.Text = "Server:";
            this.lciServerName.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciServerPort
            // 
            this.lciServerPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServerPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciServerPort.Control = this.teServerPort;
            this.lciServerPort.Location = new System.Drawing.Point(0, 526);
            this.lciServerPort.Name = "lciServerPort";
            this.lciServerPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServerPort.Size = new System.Drawing.Size(614, 54);
            this.lciServerPort.Text = "Port:";
            this.lciServerPort.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciValidationDate
            // 
            this.lciValidationDate.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciValidationDate.AppearanceItemCaption.Options.UseFont = true;
            this.lciValidationDate.Control = this.dValidationDate;
            this.lciValidationDate.Location = new System.Drawing.Point(0, 704);
            this.lciValidationDate.Name = "lciValidationDate";
            this.lciValidationDate.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciValidationDate.Size = new System.Drawing.Size(614, 54);
            this.lciValidationDate.Text = "Valid until:";
            this.lciValidationDate.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciPackageDirectory
            // 
            this.lciPackageDirectory.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPackageDirectory.AppearanceItemCaption.Options.UseFont = true;
            this.lciPackageDirectory.Control = this.bPackageDirectory;
            this.lciPackageDirectory.Location = new System.Drawing.Point(0, 650);
            this.lciPackageDirectory.Name = "lciPackageDirectory";
            this.lciPackageDirectory.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPackageDirectory.Size = new System.Drawing.Size(614, 54);
            this.lciPackageDirectory.Text = "Save in folder:";
            this.lciPackageDirectory.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciKey
            // 
            this.lciKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciKey.Control = this.lueEnterpriseKeys;
            this.lciKey.Location = new System.Drawing.Point(0, 871);
            this.lciKey.Name = "lciKey";
            this.lciKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKey.Size = new System.Drawing.Size(614, 54);
            this.lciKey.Text = "Key:";
            this.lciKey.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciNewComputer
            // 
            this.lciNewComputer.Control = this.teComputer;
            this.lciNewComputer.Location = new System.Drawing.Point(0, 87);
            this.lciNewComputer.Name = "lciNewComputer";
            this.lciNewComputer.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciNewComputer.Size = new System.Drawing.Size(504, 54);
            this.lciNewComputer.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewComputer.TextVisible = false;
            // 
            // lciAddComputerButton
            // 
            this.lciAddComputerButton.Control = this.bAddComputer;
            this.lciAddComputerButton.Location = new System.Drawing.Point(504, 87);
            this.lciAddComputerButton.Name = "lciAddComputerButton";
            this.lciAddComputerButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddComputerButton.Size = new System.Drawing.Size(150, 97);
            this.lciAddComputerButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddComputerButton.TextVisible = false;
            // 
            // lciAuthPackageHeader
            // 
            this.lciAuthPackageHeader.Control = this.lPackageSettingsHeader;
            this.lciAuthPackageHeader.Location = new System.Drawing.Point(0, 349);
            this.lciAuthPackageHeader.Name = "lciAuthPackageHeader";
            this.lciAuthPackageHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciAuthPackageHeader.Size = new System.Drawing.Size(654, 73);
            this.lciAuthPackageHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciAuthPackageHeader.TextVisible = false;
            // 
            // lciIsLightPackageHelp
            // 
            this.lciIsLightPackageHelp.Control = this.cePackageForInstalledEAM;
            this.lciIsLightPackageHelp.Location = new System.Drawing.Point(0, 758);
            this.lciIsLightPackageHelp.Name = "lciIsLightPackageHelp";
            this.lciIsLightPackageHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciIsLightPackageHelp.Size = new System.Drawing.Size(309, 43);
            this.lciIsLightPackageHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciIsLightPackageHelp.TextVisible = false;
            // 
            // lciEamDescription
            // 
            this.lciEamDescription.Control = this.lKeyDescription;
            this.lciEamDescription.Location = new System.Drawing.Point(0, 801);
            this.lciEamDescription.Name = "lciEamDescription";
            this.lciEamDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciEamDescription.Size = new System.Drawing.Size(654, 70);
            this.lciEamDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciEamDescription.TextVisible = false;
            // 
            // lciDeploymentPackageHeader
            // 
            this.lciDeploymentPackageHeader.Control = this.lPackageDescription;
            this.lciDeploymentPackageHeader.Location = new System.Drawing.Point(0, 580);
            this.lciDeploymentPackageHeader.Name = "lciDeploymentPackageHeader";
            this.lciDeploymentPackageHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciDeploymentPackageHeader.Size = new System.Drawing.Size(654, 70);
            this.lciDeploymentPackageHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeploymentPackageHeader.TextVisible = false;
            // 
            // lciAddressDescription
            // 
            this.lciAddressDescription.Control = this.lServerDescription;
            this.lciAddressDescription.Location = new System.Drawing.Point(0, 422);
            this.lciAddressDescription.Name = "lciAddressDescription";
            this.lciAddressDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            this.lciAddressDescription.Size = new System.Drawing.Size(654, 50);
            this.lciAddressDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddressDescription.TextVisible = false;
            // 
            // lciComputerGrid
            // 
            this.lciComputerGrid.Control = this.gcComputers;
            this.lciComputerGrid.Location = new System.Drawing.Point(0, 184);
            this.lciComputerGrid.Name = "lciComputerGrid";
            this.lciComputerGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciComputerGrid.Size = new System.Drawing.Size(654, 165);
            this.lciComputerGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciComputerGrid.TextVisible = false;
            // 
            // lciServerHelp
            // 
            this.lciServerHelp.Control = this.pbServerHelp;
            this.lciServerHelp.Location = new System.Drawing.Point(614, 472);
            this.lciServerHelp.Name = "lciServerHelp";
            this.lciServerHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciServerHelp.Size = new System.Drawing.Size(40, 54);
            this.lciServerHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciServerHelp.TextVisible = false;
            // 
            // lciPortHelp
            // 
            this.lciPortHelp.Control = this.pbPortHelp;
            this.lciPortHelp.Location = new System.Drawing.Point(614, 526);
            this.lciPortHelp.Name = "lciPortHelp";
            this.lciPortHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciPortHelp.Size = new System.Drawing.Size(40, 54);
            this.lciPortHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciPortHelp.TextVisible = false;
            // 
            // lciSaveFolderHelp
            // 
            this.lciSaveFolderHelp.Control = this.pbPackagePathHelp;
            this.lciSaveFolderHelp.Location = new System.Drawing.Point(614, 650);
            this.lciSaveFolderHelp.Name = "lciSaveFolderHelp";
            this.lciSaveFolderHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciSaveFolderHelp.Size = new System.Drawing.Size(40, 54);
            this.lciSaveFolderHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciSaveFolderHelp.TextVisible = false;
            // 
            // lciValidHelp
            // 
            this.lciValidHelp.Control = this.pbValidDateHelp;
            this.lciValidHelp.Location = new System.Drawing.Point(614, 704);
            this.lciValidHelp.Name = "lciValidHelp";
            this.lciValidHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciValidHelp.Size = new System.Drawing.Size(40, 54);
            this.lciValidHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciValidHelp.TextVisible = false;
            // 
            // lciEamKeyHelp
            // 
            this.lciEamKeyHelp.Control = this.pbKeyHelp;
            this.lciEamKeyHelp.Location = new System.Drawing.Point(614, 871);
            this.lciEamKeyHelp.Name = "lciEamKeyHelp";
            this.lciEamKeyHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 10);
            this.lciEamKeyHelp.Size = new System.Drawing.Size(40, 54);
            this.lciEamKeyHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciEamKeyHelp.TextVisible = false;
            // 
            // lcLoading
            // 
            this.lcLoading.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcLoading.AppearanceItemCaption.Options.UseFont = true;
            this.lcLoading.Control = this.loadingCircle;
            this.lcLoading.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcLoading.CustomizationFormText = "Scanning network...";
            this.lcLoading.Location = new System.Drawing.Point(456, 39);
            this.lcLoading.Name = "lcLoading";
            this.lcLoading.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lcLoading.Size = new System.Drawing.Size(198, 48);
            this.lcLoading.Text = "Scanning network...";
            this.lcLoading.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lcLoading.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcLoading.TextSize = new System.Drawing.Size(118, 19);
            this.lcLoading.TextToControlDistance = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.bCancel;
            this.layoutControlItem1.Location = new System.Drawing.Point(504, 964);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.layoutControlItem1.Size = new System.Drawing.Size(150, 59);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.bCreate;
            this.layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 964);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.layoutControlItem2.Size = new System.Drawing.Size(504, 59);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciDomain
            // 
            this.lciDomain.Control = this.cheDomain;
            this.lciDomain.Location = new System.Drawing.Point(0, 141);
            this.lciDomain.Name = "lciDomain";
            this.lciDomain.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDomain.Size = new System.Drawing.Size(504, 43);
            this.lciDomain.TextSize = new System.Drawing.Size(0, 0);
            this.lciDomain.TextVisible = false;
            // 
            // lciPackageForInstalledEAMHelp
            // 
            this.lciPackageForInstalledEAMHelp.Control = this.pbCheckBoxPackage;
            this.lciPackageForInstalledEAMHelp.Location = new System.Drawing.Point(309, 758);
            this.lciPackageForInstalledEAMHelp.Name = "lciPackageForInstalledEAMHelp";
            this.lciPackageForInstalledEAMHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 12, 10);
            this.lciPackageForInstalledEAMHelp.Size = new System.Drawing.Size(345, 43);
            this.lciPackageForInstalledEAMHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackageForInstalledEAMHelp.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lblDescription;
            this.lciDescription.Location = new System.Drawing.Point(0, 0);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDescription.Size = new System.Drawing.Size(654, 39);
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextVisible = false;
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.xtraScrollableControl);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(730, 1071);
            this.pMain.TabIndex = 0;
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.lcDeploySettings);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.FireScrollEventOnMouseWheel = true;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(730, 1071);
            this.xtraScrollableControl.TabIndex = 58;
            // 
            // ttController
            // 
            this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.ttController.InitialDelay = 200;
            this.ttController.ShowBeak = true;
            this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.Right;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // WizardPackageView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "WizardPackageView";
            this.Size = new System.Drawing.Size(730, 1071);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).EndInit();
            this.lcDeploySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckBoxPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheDomain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKeyHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbValidDateHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPackagePathHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rileComputerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePackageForInstalledEAM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teComputer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bPackageDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEnterpriseKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewComputer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddComputerButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthPackageHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciIsLightPackageHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEamDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeploymentPackageHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciComputerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPortHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSaveFolderHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciEamKeyHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDomain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageForInstalledEAMHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            this.pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraScrollableControl)).EndInit();
            this.xtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private FenlaVio.Controls.CustomButton bCreate;
        private System.Windows.Forms.Panel pMain;
        private FenlaVio.Controls.CustomButton bCancel;
        /// <summary>
        /// Shows FullAntiMalwareVersion through a read-only binding, or the not-found text set in
        /// LoadLanguage.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lbInstallerData;
        private DevExpress.XtraEditors.TextEdit teServerPort;
        private DevExpress.XtraEditors.TextEdit teServerName;
        private DevExpress.XtraEditors.LabelControl lSpecifyComputerNameHeader;
        private DevExpress.XtraEditors.LabelControl lPackageSettingsHeader;
        private DevExpress.XtraLayout.LayoutControl lcDeploySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeploySettings;
        private DevExpress.XtraLayout.LayoutControlItem lciServerSettingsHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciServerPort;
        private DevExpress.XtraLayout.LayoutControlItem lciServerName;
        private DevExpress.XtraLayout.LayoutControlItem lciAuthPackageHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageVersion;
        /// <summary>
        /// Min and max dates are applied in LoadData from ValidDate, not in the designer.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dValidationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciValidationDate;
        private DevExpress.XtraEditors.ButtonEdit bPackageDirectory;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageDirectory;
        private DevExpress.XtraLayout.LayoutControlItem lciKey;
        private FenlaVio.Controls.CustomButton bAddComputer;
        private DevExpress.XtraEditors.TextEdit teComputer;
        private DevExpress.XtraLayout.LayoutControlItem lciNewComputer;
        private DevExpress.XtraLayout.LayoutControlItem lciAddComputerButton;
        /// <summary>
        /// Carries a Combo dropdown button and a Plus button; LoadData routes only the Plus button
        /// to AddNewKey, and the view model keeps DropDownRows in step with the key list.
        /// </summary>
        private DevExpress.XtraEditors.LookUpEdit lueEnterpriseKeys;
        private DevExpress.XtraEditors.CheckEdit cePackageForInstalledEAM;
        private DevExpress.XtraLayout.LayoutControlItem lciIsLightPackageHelp;
        private DevExpress.XtraEditors.LabelControl lPackageDescription;
        private DevExpress.XtraEditors.LabelControl lKeyDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciEamDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciDeploymentPackageHeader;
        private DevExpress.XtraEditors.LabelControl lServerDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciAddressDescription;
        private DevExpress.XtraGrid.GridControl gcComputers;
        /// <summary>
        /// Uses checkbox row selection with a select-all box in the header; adding and deleting
        /// rows in the grid itself is turned off, so rows come only from the view model's
        /// collection.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView dgvComputers;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciComputerGrid;
        /// <summary>
        /// Editor for the group column: cells store ComputerGroupId and display the matching Name
        /// from ComputerGroups.
        /// </summary>
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rileComputerGroups;
        private System.Windows.Forms.PictureBox pbServerHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciServerHelp;
        private System.Windows.Forms.PictureBox pbPortHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciPortHelp;
        private System.Windows.Forms.PictureBox pbPackagePathHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciSaveFolderHelp;
        private System.Windows.Forms.PictureBox pbValidDateHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciValidHelp;
        private System.Windows.Forms.PictureBox pbKeyHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciEamKeyHelp;
        /// <summary>
        /// Shared by all help icons; LoadLanguage assigns their text.
        /// </summary>
        private DevExpress.Utils.ToolTipController ttController;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        /// <summary>
        /// Its Active and Visible properties follow SearchComputersInProgress through the bindings
        /// made in LoadData.
        /// </summary>
        private FenlaVio.Controls.LoadingCircle loadingCircle;
        private DevExpress.XtraLayout.LayoutControlItem lcLoading;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        /// <summary>
        /// Bound to IsDomainFlag; its layout row lciDomain is hidden at load through
        /// VisibilityOfDomainFlag.
        /// </summary>
        private DevExpress.XtraEditors.CheckEdit cheDomain;
        private DevExpress.XtraLayout.LayoutControlItem lciDomain;
        private System.Windows.Forms.PictureBox pbCheckBoxPackage;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageForInstalledEAMHelp;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        #endregion

        #endregion
    }



}
