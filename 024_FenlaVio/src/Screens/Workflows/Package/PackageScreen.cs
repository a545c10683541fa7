/*
 * Builds a form for packaging settings (server, port, target folder, validity date, key and a
 * package-type check box) whose editors are bound to a PackageViewModel, which owns the data and
 * performs the actual work. The constructor creates the view model before the designer controls.
 * The LoadData override wires bindings, date limits and event handlers, and LoadLanguage fills in
 * localized captions and help tooltips. Clicking Create asks the view model to build packages and,
 * only on success, saves settings and closes the hosting form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BranoMex.Common;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Screens.Common;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace FenlaVio.Screens.Workflows.Package
{
    /// <summary>
    /// Provides the ability to create deployment packages.
    /// </summary>
    internal sealed partial class PackageScreen : SaveScreen
    {
        #region -- Constants & Fields --

        /// <summary>
        /// Backs every binding and action on this screen; built once in the constructor from the
        /// same context, a PackageService over that context, and the caller's computer list.
        /// </summary>
        private readonly PackageViewModel _viewModel;

        #endregion

        #region -- Properties --

        public override Control FirstControl => bCreate;

        #endregion

        #region -- Constructors --

        /// <summary>Initializes an instance of <see cref="PackageScreen"/>.</summary>
        /// <param name="context">The <see cref="IGuiContext"/> to use within the screen.</param>
        /// <exception cref="ArgumentNullException">A non-optional parameter is null.</exception>
        public PackageScreen(IGuiContext context, List<Computer> computers)
            : base(context)
        {
            // A null computer list stops construction here, before the view model or any control
            // is created.
            Contract.NotNull(new { computers });

            // The view model must exist before LoadData runs, because every binding and the date
            // limits read from it.
            _viewModel = new PackageViewModel(context, new PackageService(context), computers);

            InitializeComponent();

            // Requests 650 by 680, slightly larger than the 608 by 639 designer layout.
            SetBestSize(650, 680);
        }

        #endregion

        #region -- Load Functions --

        /// <summary>Adds the data bindings for a control.</summary>
        /// <param name="control">The control to bind to.</param>
        /// <param name="propertyName">Name of the property to bind to.</param>
        private void AddDataBindings(IBindableComponent control, string propertyName)
            => control.AddDataBindings(nameof(BaseEdit.EditValue), _viewModel, propertyName);

        ///<inheritdoc cref="SaveScreen.LoadData" />
        protected override void LoadData()
        {
            // Each editor's EditValue is tied to the named view-model property through the helper
            // above, so the view model holds what the user enters.
            AddDataBindings(teServerName, nameof(_viewModel.Server));
            AddDataBindings(teServerPort, nameof(_viewModel.Port));
            AddDataBindings(bPackageDirectory, nameof(_viewModel.PackagePath));
            AddDataBindings(cePackageForInstalledEAM, nameof(_viewModel.IsLightPackage));
            AddDataBindings(dValidationDate, nameof(_viewModel.ValidDate));
            AddDataBindings(cbEnterpriseKeys, nameof(_viewModel.SelectedKey));

            // Create is enabled only while OperationCanBeExecuted is true, so the button follows
            // the view model's readiness rather than any check on this screen.
            bCreate.AddDataBindings(nameof(Enabled), _viewModel, nameof(_viewModel.OperationCanBeExecuted));
            // DataSourceUpdateMode.Never makes this a read-only display: the label shows
            // FullAntiMalwareVersion but never writes text back.
            lbInstallerData.AddDataBindings(nameof(LabelControl.Text), _viewModel, nameof(_viewModel.FullAntiMalwareVersion), false, DataSourceUpdateMode.Never);

            // The range is taken from ValidDate as it is at load time. For example, if it is 10
            // March, dates from 11 to 17 March can be picked. Later changes to ValidDate do not
            // move these limits.
            dValidationDate.Properties.MinValue = _viewModel.ValidDate.AddDays(1);

            dValidationDate.Properties.MaxValue = _viewModel.ValidDate.AddDays(7);

            bPackageDirectory.ButtonClick += BPackageDirectory_ButtonClick;

            cbEnterpriseKeys.SetUpDataSourceAndDropDownRows(_viewModel.Keys);

            bCreate.Click += BCreate_Click;
            bBack.Click += BBack_Click;

            cbEnterpriseKeys.ButtonClick += CbEnterpriseKeys_ButtonClick;
        }

        /// <inheritdoc cref="SaveScreen.LoadLanguage" />
        protected override void LoadLanguage()
        {
            lPackageSettingsHeader.Text = GuiContext.Tools.GetString(Localization.PackageScreen.ServerHeader);
            lciServerName.Text = GuiContext.Tools.GetString(Localization.PackageScreen.Server);
            lciServerPort.Text = GuiContext.Tools.GetString(Localization.PackageScreen.Port);

            lServerDescription.Text = GuiContext.Tools.GetString(Localization.PackageScreen.ServerDescription, GuiContext.CompanyShortName);

            lPackageDescription.Text = GuiContext.Tools.GetString(Localization.PackageScreen.PackageSettingsHeader);
            lciPackageDirectory.Text = GuiContext.Tools.GetString(Localization.PackageScreen.PackageFolder);
            lciValidationDate.Text = GuiContext.Tools.GetString(Localization.PackageScreen.ValidationTime);

            lciKeyHeader.Text = GuiContext.Tools.GetString(Localization.PackageScreen.Key);
            lciPackageVersion.Text = GuiContext.Tools.GetString(Localization.PackageScreen.PackageVersion);

            bCreate.Text = GuiContext.Tools.GetString(Localization.PackageScreen.Create);
            bBack.Text = GuiContext.Tools.GetString(Localization.Common.Close);

            lKeyHeader.Text = GuiContext.Tools.GetString(Localization.PackageScreen.EAMLicenseKey, GuiContext.EAMName);

            lbInstallerData.Text = GuiContext.Tools.GetString(Localization.PackageScreen.DeployInstallerNotFound);

            lciKey.Text = GuiContext.Tools.GetString(Localization.PackageScreen.Key);

            // Only the first Plus button receives the tooltip; the image-glyph drop-down button is
            // skipped and the loop stops once one is found.
            foreach (EditorButton button in cbEnterpriseKeys.Properties.Buttons)
            {
                if (button.Kind != ButtonPredefines.Plus)
                    continue;

                button.ToolTip = GuiContext.Tools.GetString(Localization.PackageScreen.AddKeyTooltip);
                break;
            }

            cePackageForInstalledEAM.Text = GuiContext.Tools.GetString(Localization.PackageScreen.PackageForInstalledEAM, GuiContext.EAMName);

            // All help icons share the designer's controller, which shows super tips after 200 ms
            // and does not close on click.
            ttController.SetToolTip(pbServerHelp, GuiContext.Tools.GetString(Localization.PackageScreen.ServerHelp));
            ttController.SetToolTip(pbPortHelp, GuiContext.Tools.GetString(Localization.PackageScreen.PortHelp, GuiContext.EAMName));
            ttController.SetToolTip(pbPackagePathHelp, GuiContext.Tools.GetString(Localization.PackageScreen.PackageFolderHelp));
            ttController.SetToolTip(pbValidDateHelp, GuiContext.Tools.GetString(Localization.PackageScreen.ValidationTimeHelp));
            ttController.SetToolTip(pbKeyHelp, GuiContext.Tools.GetString(Localization.PackageScreen.KeyHelp, GuiContext.EAMName));
            ttController.SetToolTip(pbCheckBoxPackage, GuiContext.Tools.GetString(Localization.PackageScreen.PackageForInstalledEAMHelp, GuiContext.EAMName));
        }

        #endregion

        #region -- Event Functions --

        #region ++ Override Event Functions ++

        ///<inheritdoc cref="Control.OnResize" />
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // pMain is null until InitializeComponent runs, so a resize raised earlier is ignored
            // instead of throwing.
            pMain?.CentreInParent();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="Control"/> and its child controls and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing"><value>true</value> to release both managed and unmanaged resources; <value>false</value> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the tooltip controller, which was created with it, so disposing it
            // releases the controller too.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        private void BPackageDirectory_ButtonClick(object sender, ButtonPressedEventArgs argv)
            => _viewModel.AskUserForFolder();

        private void BCreate_Click(object sender, EventArgs argv)
        {
            // A false result keeps the screen open and skips SaveSettings, so a failed attempt
            // leaves stored settings unchanged.
            if (!_viewModel.CreatePackages())
                return;

            _viewModel.SaveSettings();
            ParentForm?.Close();
        }
        private void BBack_Click(object sender, EventArgs argv)
        {
            // Closes the hosting form without saving anything.
            ParentForm?.Close();
        }

        private void CbEnterpriseKeys_ButtonClick(object sender, ButtonPressedEventArgs argv)
        {
            // Only the Plus button adds a key; clicks on the drop-down glyph button are ignored
            // here.
            if (argv.Button.Kind == ButtonPredefines.Plus)
            {
                _viewModel.AddNewKey();
            }
        }

        #endregion
    }
}
