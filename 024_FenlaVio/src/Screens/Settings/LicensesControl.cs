/*
 * Shows the license list in a grid, lets the user add, delete and refresh licenses, and switches
 * expiry-warning emails on or off, with all data held by a LicensesViewModel. The constructor
 * wires the buttons, the context menu, the Delete key and a timer to view-model calls. LoadData
 * binds the grid, the delete button and the checkbox to view-model properties. Activation loads
 * the list and starts polling every five seconds, and deactivation stops it. Grid selection is
 * pushed into the view model, which then decides whether deletion is allowed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using BranoMex.Localization;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings.ViewModel;
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FenlaVio.Screens.Settings
{
    /// <summary>
    /// 	<para>Licenses list panel.</para>
    /// </summary>
    internal sealed class LicensesControl : Common.Screen
    {
        private readonly LicensesViewModel _licenseViewModels;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private DevExpress.XtraGrid.GridControl gcLicenses;
        private DevExpress.XtraGrid.Views.Grid.GridView gvLicenses;
        private DevExpress.XtraGrid.Columns.GridColumn gcLicenseKey;
        private DevExpress.XtraGrid.Columns.GridColumn gcSeats;
        private DevExpress.XtraGrid.Columns.GridColumn gcFreeSeats;
        private DevExpress.XtraGrid.Columns.GridColumn gcExpired;
        private DevExpress.XtraGrid.Columns.GridColumn gcRemark;
        private System.Windows.Forms.ToolStripMenuItem tsmiAdd;
        private System.Windows.Forms.Timer refreshTimer;
        private FenlaVio.Controls.CustomButton bDeleteLicense;
        private FenlaVio.Controls.CustomButton bAddLicense;
        private FenlaVio.Controls.CustomButton bRefresh;
        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcg;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciRefresh;
        private DevExpress.XtraLayout.LayoutControlItem lciAdd;
        private DevExpress.XtraLayout.LayoutControlItem lciDelete;
        private DevExpress.XtraGrid.Columns.GridColumn gcLicenseType;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rileLicenseTypes;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteExpiredDate;
        private DevExpress.XtraEditors.CheckEdit ceAutoEmailLicenseExpireSoon;
        private DevExpress.XtraLayout.LayoutControlItem lciEnableExpiredLicenseEmails;
        private readonly TimeSpan _defaultRefreshTimeout = new TimeSpan(0, 0, 0, 5);
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     <para>Initializes a new instance of the <see cref="LicensesControl"/> class.</para>
        /// </summary>
        /// <param name="controller">Screen controller.</param>
        public LicensesControl(ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            bAddLicense.Click += (sender, e) => AddLicense();
            bDeleteLicense.Click += (sender, e) => DeleteLicenses();
            bRefresh.Click += (sender, e) => RefreshLicenses();
            tsmiAdd.Click += (sender, e) => AddLicense();
            tsmiDelete.Click += (sender, e) => DeleteLicenses();
            // The menu item's Enabled is read from the view model each time the menu opens, while
            // the delete button gets the same value through a binding.
            cmsMain.Opening += (sender, e) => tsmiDelete.Enabled = _licenseViewModels.LicenseCanBeDeleted;

            // The proxy is resolved from the DevExpress MVVM default service container.
            _licenseViewModels = new LicensesViewModel(GuiContext, ServiceContainer.Default.GetService<ILicenseServerProxy>());

            refreshTimer.Interval = (int)_defaultRefreshTimeout.TotalMilliseconds;
            // A WinForms timer ticks on the UI thread. Each tick calls UpdateLicenses with no wait
            // dialog, unlike LoadLicenses and RefreshLicenses.
            refreshTimer.Tick += (sender, args) =>
            {
                ScreenController.GuiContext.ChangeGuiControls(__ => { _licenseViewModels.UpdateLicenses(); });
            };
            // The Delete key takes the same confirmation path as the button and the menu item.
            gcLicenses.KeyUp += (sender, e) =>
            {
                if (e.KeyCode == Keys.Delete)
                    DeleteLicenses();
            };
        }

        /// <summary>
        ///     <para>Handles the control activation.</para>
        /// </summary>
        protected override void OnActivate()
        {
            base.OnActivate();
            // The load is requested before the timer starts, and ticks then follow every 5000 ms
            // while the screen stays active.
            LoadLicenses();
            refreshTimer.Start();
        }

        /// <summary>
        ///     <para>Handles the control deactivation.</para>
        /// </summary>
        protected override void OnDeactivate()
        {
            base.OnDeactivate();

            // Stopping here keeps a hidden screen from calling UpdateLicenses.
            refreshTimer.Stop();
        }

        /// <summary>
        ///     <para>Loads screen data.</para>
        /// </summary>
        protected override void LoadData()
        {
            base.LoadData();
            // The grid's rows come from the view model's Licenses property.
            gcLicenses.AddDataBindings(nameof(gcLicenses.DataSource), _licenseViewModels, nameof(_licenseViewModels.Licenses));
            // One way: the button's Enabled, which also falls while a modal dialog disables the form, is not written back.
            bDeleteLicense.AddDataBindings(nameof(bDeleteLicense.Enabled), _licenseViewModels, nameof(_licenseViewModels.LicenseCanBeDeleted), updateMode: DataSourceUpdateMode.Never);
            // This binding uses the default update mode of AddDataBindings, not the Never mode
            // used for the delete button.
            ceAutoEmailLicenseExpireSoon.AddDataBindings(nameof(ceAutoEmailLicenseExpireSoon.Checked), _licenseViewModels, nameof(_licenseViewModels.SendEmailsAboutExpiration));
        }

        /// <summary>
        ///     <para>Loads screen localization.</para>
        /// </summary>
        protected override void LoadLanguage()
        {
            // "g" is the .NET general short date and time pattern. NullText is shown when a cell's
            // value is null.
            riteExpiredDate.DisplayFormat.SetUpDateColumnDateFormat("g");
            riteExpiredDate.NullText = GuiContext.Tools.GetString(Localization.LicensesControl.UnknownLicenseProperty);
            riteValue.NullText = GuiContext.Tools.GetString(Localization.LicensesControl.UnknownLicenseProperty);
            gcLicenseKey.Caption = GuiContext.Tools.GetString(Localization.LicensesControl.KeyCaption);
            gcSeats.Caption = GuiContext.Tools.GetString(Localization.LicensesControl.SeatsCaption);
            gcFreeSeats.Caption = GuiContext.Tools.GetString(Localization.LicensesControl.FreeSeatsCaption);
            gcExpired.Caption = GuiContext.Tools.GetString(Localization.LicensesControl.ValidUntilCaption);
            gcRemark.Caption = GuiContext.Tools.GetString(Localization.LicensesControl.RemarkCaption);
            tsmiAdd.Text = GuiContext.Tools.GetString(Localization.LicensesControl.AddLicense);
            tsmiDelete.Text = GuiContext.Tools.GetString(Localization.LicensesControl.DeleteLicense);
            bAddLicense.Text = GuiContext.Tools.GetString(Localization.LicensesControl.AddLicense);
            bDeleteLicense.Text = GuiContext.Tools.GetString(Localization.LicensesControl.DeleteLicense);
            bRefresh.Text = GuiContext.Tools.GetString(Localization.LicensesControl.RefreshLicense);
            ceAutoEmailLicenseExpireSoon.Text = GuiContext.Tools.GetString(Localization.LicensesControl.LicenseAbouteExpiration);

            // The lookup maps each LicenseType cell value (its "Key" member) to the display name
            // (its "Value" member).
            rileLicenseTypes.SetUpDataSourceAndDropDownRows(GuiContext.Tools.SkinProvider.LicenseTypesWithNames);
        }

        private void AddLicense()
        {
            try
            {
                // A false return, such as a cancelled dialog, leaves everything unchanged. The
                // dialog returns the type as an int, which is cast to LicenseType below.
                if (Dialogs.EnterLicenseDialog.GetNewLicense(GuiContext, out string key, out int keyType))
                {
                    ScreenController.GuiContext.ChangeGuiControls(__ =>
                    {
                        _licenseViewModels.AddNewLicense(key, (LicenseType)keyType);
                        // Calling UpdateLicenses right after the add makes the new row appear
                        // without waiting for the next timer tick.
                        _licenseViewModels.UpdateLicenses();
                    });
                }
            }
            catch (Exception e)
            {
                // Any exception that reaches this point is shown to the user by its message and
                // logged, and the screen stays open.
                GuiContext.ShowError(e.Message);
                GuiContext.Tools.LogException(e);
            }
        }

        private void DeleteLicenses()
        {
            // Two or more selected rows pick the plural question, and any other count picks the
            // singular one. For example, three selected rows ask AskBeforeDeleteLicenses.
            LocalString message = _licenseViewModels.SelectedLicenses.Count > 1
                ? Localization.LicensesControl.AskBeforeDeleteLicenses
                : Localization.LicensesControl.AskBeforeDeleteLicense;

            LocalString caption = Localization.LicensesControl.DeleteLicense;

            // FindForm supplies the owner window. Deletion runs only when the user confirms.
            if (GuiContext.AskUserAction(FindForm(), message, caption))
            {
                ScreenController.GuiContext.ChangeGuiControls(__ =>
                {
                    _licenseViewModels.DeleteSelectedLicenses();
                });
            }
        }

        private void LoadLicenses()
        {
            WaitDialog.Show(Localization.Common.PleaseWait, _ =>
            {
                ScreenController.GuiContext.ChangeGuiControls(__ =>
                {
                    _licenseViewModels.Reload();
                });
            },GuiContext, false);
        }

        private void RefreshLicenses()
        {
            WaitDialog.Show(Localization.Common.PleaseWait, _=>
            {
                ScreenController.GuiContext.ChangeGuiControls(__ =>
                {
                    // The license info is refreshed first and the list is reloaded after it, so
                    // the reload reflects the refreshed info.
                    _licenseViewModels.RefreshLicensesInfo();
                    _licenseViewModels.Reload();
                });
            },GuiContext, false);
        }

        private void GridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each selected row handle is turned into its LicenseViewModel through GetRow. The
            // full list replaces the view model's selection every time the grid selection changes.
            var selectedLicends = gvLicenses.GetSelectedRows().Select(selectedRow =>
                    (LicenseViewModel)gvLicenses.GetRow(selectedRow))
                .ToList();

            _licenseViewModels.SelectLicenses(selectedLicends);
        }

        private void Licenses_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var licecenseViewModel = (LicenseViewModel)gvLicenses.GetRow(e.RowHandle);

            // Column field names are matched case-insensitively against LicenseViewModel property
            // names, so the FieldName values set in InitializeComponent must stay equal to them.
            if (e.Column.FieldName.EqualsOrdinalIgnoreCase(nameof(LicenseViewModel.ExpiredTime)))
            {
                // The threshold is the current time plus 45 days, and past dates count too. A
                // license expiring in 30 days turns red and bold, and one expiring in 60 days
                // stays black with the regular grid font.
                if (licecenseViewModel.ExpiredTime < DateTime.Now.AddDays(45))
                {
                    e.Appearance.ForeColor = Color.Red;
                    // The bold font reuses the grid font's family and size.
                    e.Appearance.Font = new Font(GuiSettings.GridTextFont.FontFamily, GuiSettings.GridTextFont.Size, FontStyle.Bold);
                }
                else
                {
                    e.Appearance.ForeColor = Color.Black;
                    e.Appearance.Font = GuiSettings.GridTextFont;
                }
            }
            else if (e.Column.FieldName.EqualsOrdinalIgnoreCase(nameof(LicenseViewModel.FreeSeats)))
            {
                // Any nonzero free-seat count is drawn bold. For example, 2 free seats is bold and
                // 0 uses the regular grid font.
                if (licecenseViewModel.FreeSeats != 0)
                {
                    e.Appearance.Font = new Font(GuiSettings.GridTextFont.FontFamily, GuiSettings.GridTextFont.Size, FontStyle.Bold);
                }
                else
                {
                    e.Appearance.Font = GuiSettings.GridTextFont;
                }
            }
        }

        private void Licenses_DoubleClick(object sender, EventArgs e)
        {
            // The current mouse position is converted to grid coordinates for the hit test. A
            // double-click on a header or on the empty area returns without acting.
            var hi = gvLicenses.CalcHitInfo(gvLicenses.GridControl.PointToClient(Control.MousePosition));
            if (!hi.InRow && !hi.InRowCell)
                return;

            var licenseViewModel = (LicenseViewModel)gvLicenses.GetRow(hi.RowHandle);
            // The first open MainForm gets a new tile filtered on "License" equal to this row's
            // key. When no MainForm is open, the null-conditional skips the call.
            Application.OpenForms.OfType<MainForm>().FirstOrDefault()
                ?.AddNewTileWithFilter("License", ConditionType.IsEqualTo, licenseViewModel.Key);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // refreshTimer was created inside the components container. It is also stopped and
                // disposed here, and the field is cleared so it is not reused after disposal.
                refreshTimer?.Stop();
                refreshTimer?.Dispose();
                refreshTimer = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only, multi-select grid with no add or delete rows, above a row of Add,
        /// Delete and Refresh buttons and the email checkbox. The RowCellStyle, SelectionChanged
        /// and DoubleClick handlers are hooked up here. Captions and texts set here are overwritten
        /// by LoadLanguage.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            gcLicenses = new DevExpress.XtraGrid.GridControl();
            cmsMain = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiAdd = new System.Windows.Forms.ToolStripMenuItem();
            tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            gvLicenses = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcLicenseKey = new DevExpress.XtraGrid.Columns.GridColumn();
            gcSeats = new DevExpress.XtraGrid.Columns.GridColumn();
            riteValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gcFreeSeats = new DevExpress.XtraGrid.Columns.GridColumn();
            gcLicenseType = new DevExpress.XtraGrid.Columns.GridColumn();
            rileLicenseTypes = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            gcExpired = new DevExpress.XtraGrid.Columns.GridColumn();
            riteExpiredDate = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gcRemark = new DevExpress.XtraGrid.Columns.GridColumn();
            bRefresh = new FenlaVio.Controls.CustomButton();
            lcMain = new DevExpress.XtraLayout.LayoutControl();
            ceAutoEmailLicenseExpireSoon = new DevExpress.XtraEditors.CheckEdit();
            bDeleteLicense = new FenlaVio.Controls.CustomButton();
            bAddLicense = new FenlaVio.Controls.CustomButton();
            lcg = new DevExpress.XtraLayout.LayoutControlGroup();
            lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            lciRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            lciAdd = new DevExpress.XtraLayout.LayoutControlItem();
            lciDelete = new DevExpress.XtraLayout.LayoutControlItem();
            lciEnableExpiredLicenseEmails = new DevExpress.XtraLayout.LayoutControlItem();
            refreshTimer = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)gcLicenses).BeginInit();
            cmsMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvLicenses).BeginInit();
            ((System.ComponentModel.ISupportInitialize)riteValue).BeginInit();
            ((System.ComponentModel.ISupportInitialize)rileLicenseTypes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)riteExpiredDate).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcMain).BeginInit();
            lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ceAutoEmailLicenseExpireSoon.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcg).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciGrid).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciRefresh).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciAdd).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciDelete).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciEnableExpiredLicenseEmails).BeginInit();
            SuspendLayout();
            // 
            // gcLicenses
            // 
            gcLicenses.ContextMenuStrip = cmsMain;
            gcLicenses.EmbeddedNavigator.Buttons.Append.Visible = false;
            gcLicenses.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gcLicenses.Location = new System.Drawing.Point(23, 20);
            gcLicenses.LookAndFeel.SkinName = "TorteTec";
            gcLicenses.MainView = gvLicenses;
            gcLicenses.Name = "gcLicenses";
            gcLicenses.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            rileLicenseTypes,
            riteValue,
            riteExpiredDate});
            gcLicenses.Size = new System.Drawing.Size(870, 224);
            gcLicenses.TabIndex = 3;
            gcLicenses.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gvLicenses});
            // 
            // cmsMain
            // 
            cmsMain.ImageScalingSize = new System.Drawing.Size(20, 20);
            cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiAdd,
            tsmiDelete});
            cmsMain.Name = "_cmsMain";
            cmsMain.Size = new System.Drawing.Size(147, 48);
            // 
            // tsmiAdd
            // 
            tsmiAdd.Name = "tsmiAdd";
            tsmiAdd.Size = new System.Drawing.Size(146, 22);
            tsmiAdd.Text = "Add license";
            // 
            // tsmiDelete
            // 
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.Size = new System.Drawing.Size(146, 22);
            tsmiDelete.Text = "Delete license";
            // 
            // gvLicenses
            // 
            gvLicenses.ActiveFilterEnabled = false;
            gvLicenses.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.ColumnFilterButton.Options.UseFont = true;
            gvLicenses.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            gvLicenses.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.CustomizationFormHint.Options.UseFont = true;
            gvLicenses.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.DetailTip.Options.UseFont = true;
            gvLicenses.Appearance.Empty.BackColor = System.Drawing.Color.White;
            gvLicenses.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.Empty.Options.UseBackColor = true;
            gvLicenses.Appearance.Empty.Options.UseFont = true;
            gvLicenses.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.EvenRow.Options.UseFont = true;
            gvLicenses.Appearance.EvenRow.Options.UseForeColor = true;
            gvLicenses.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.FilterCloseButton.Options.UseFont = true;
            gvLicenses.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.FilterPanel.Options.UseFont = true;
            gvLicenses.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.FixedLine.Options.UseFont = true;
            gvLicenses.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.FocusedCell.Options.UseFont = true;
            gvLicenses.Appearance.FocusedCell.Options.UseForeColor = true;
            gvLicenses.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(217, 239, 255);
            gvLicenses.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(217, 239, 255);
            gvLicenses.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.FocusedRow.Options.UseBackColor = true;
            gvLicenses.Appearance.FocusedRow.Options.UseFont = true;
            gvLicenses.Appearance.FocusedRow.Options.UseForeColor = true;
            gvLicenses.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.FooterPanel.Options.UseFont = true;
            gvLicenses.Appearance.FooterPanel.Options.UseForeColor = true;
            gvLicenses.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.GroupButton.Options.UseFont = true;
            gvLicenses.Appearance.GroupButton.Options.UseForeColor = true;
            gvLicenses.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.GroupFooter.Options.UseFont = true;
            gvLicenses.Appearance.GroupFooter.Options.UseForeColor = true;
            gvLicenses.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            gvLicenses.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.GroupPanel.Options.UseBackColor = true;
            gvLicenses.Appearance.GroupPanel.Options.UseFont = true;
            gvLicenses.Appearance.GroupPanel.Options.UseForeColor = true;
            gvLicenses.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.GroupRow.Options.UseFont = true;
            gvLicenses.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            gvLicenses.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.HeaderPanel.Options.UseBorderColor = true;
            gvLicenses.Appearance.HeaderPanel.Options.UseFont = true;
            gvLicenses.Appearance.HeaderPanel.Options.UseForeColor = true;
            gvLicenses.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.HideSelectionRow.Options.UseFont = true;
            gvLicenses.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gvLicenses.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.HorzLine.Options.UseFont = true;
            gvLicenses.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.OddRow.Options.UseFont = true;
            gvLicenses.Appearance.OddRow.Options.UseForeColor = true;
            gvLicenses.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.Preview.Options.UseFont = true;
            gvLicenses.Appearance.Row.BackColor = System.Drawing.Color.White;
            gvLicenses.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            gvLicenses.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            gvLicenses.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.Row.Options.UseBackColor = true;
            gvLicenses.Appearance.Row.Options.UseFont = true;
            gvLicenses.Appearance.Row.Options.UseForeColor = true;
            gvLicenses.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            gvLicenses.Appearance.RowSeparator.Options.UseFont = true;
            gvLicenses.Appearance.RowSeparator.Options.UseForeColor = true;
            gvLicenses.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(217, 239, 255);
            gvLicenses.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(217, 239, 255);
            gvLicenses.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            gvLicenses.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            gvLicenses.Appearance.SelectedRow.Options.UseBackColor = true;
            gvLicenses.Appearance.SelectedRow.Options.UseFont = true;
            gvLicenses.Appearance.SelectedRow.Options.UseForeColor = true;
            gvLicenses.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.TopNewRow.Options.UseFont = true;
            gvLicenses.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            gvLicenses.Appearance.VertLine.Options.UseFont = true;
            gvLicenses.Appearance.VertLine.Options.UseForeColor = true;
            gvLicenses.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gvLicenses.Appearance.ViewCaption.Options.UseFont = true;
            gvLicenses.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            gcLicenseKey,
            gcSeats,
            gcFreeSeats,
            gcLicenseType,
            gcExpired,
            gcRemark});
            gvLicenses.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gvLicenses.GridControl = gcLicenses;
            gvLicenses.Name = "gvLicenses";
            gvLicenses.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            gvLicenses.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            gvLicenses.OptionsBehavior.Editable = false;
            gvLicenses.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            gvLicenses.OptionsBehavior.ReadOnly = true;
            gvLicenses.OptionsCustomization.AllowFilter = false;
            gvLicenses.OptionsCustomization.AllowGroup = false;
            gvLicenses.OptionsHint.ShowCellHints = false;
            gvLicenses.OptionsHint.ShowColumnHeaderHints = false;
            gvLicenses.OptionsHint.ShowFooterHints = false;
            gvLicenses.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvLicenses.OptionsSelection.EnableAppearanceHideSelection = false;
            gvLicenses.OptionsSelection.MultiSelect = true;
            gvLicenses.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            gvLicenses.OptionsSelection.UseIndicatorForSelection = false;
            gvLicenses.OptionsView.ShowGroupPanel = false;
            gvLicenses.OptionsView.ShowIndicator = false;
            gvLicenses.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(Licenses_RowCellStyle);
            gvLicenses.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(GridSelectionChanged);
            gvLicenses.DoubleClick += new System.EventHandler(Licenses_DoubleClick);
            // 
            // gcLicenseKey
            // 
            gcLicenseKey.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcLicenseKey.AppearanceCell.Options.UseFont = true;
            gcLicenseKey.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            gcLicenseKey.AppearanceHeader.Options.UseFont = true;
            gcLicenseKey.Caption = "Key";
            gcLicenseKey.FieldName = "Key";
            gcLicenseKey.MinWidth = 200;
            gcLicenseKey.Name = "gcLicenseKey";
            gcLicenseKey.Visible = true;
            gcLicenseKey.VisibleIndex = 0;
            gcLicenseKey.Width = 200;
            // 
            // gcSeats
            // 
            gcSeats.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcSeats.AppearanceCell.Options.UseFont = true;
            gcSeats.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcSeats.AppearanceHeader.Options.UseFont = true;
            gcSeats.Caption = "Seats";
            gcSeats.ColumnEdit = riteValue;
            gcSeats.FieldName = "Seats";
            gcSeats.Name = "gcSeats";
            gcSeats.Visible = true;
            gcSeats.VisibleIndex = 1;
            gcSeats.Width = 66;
            // 
            // riteValue
            // 
            riteValue.AutoHeight = false;
            riteValue.Name = "riteValue";
            // 
            // gcFreeSeats
            // 
            gcFreeSeats.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcFreeSeats.AppearanceCell.Options.UseFont = true;
            gcFreeSeats.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcFreeSeats.AppearanceHeader.Options.UseFont = true;
            gcFreeSeats.Caption = "Free seats";
            gcFreeSeats.ColumnEdit = riteValue;
            gcFreeSeats.FieldName = "FreeSeats";
            gcFreeSeats.Name = "gcFreeSeats";
            gcFreeSeats.Visible = true;
            gcFreeSeats.VisibleIndex = 2;
            gcFreeSeats.Width = 66;
            // 
            // gcLicenseType
            // 
            gcLicenseType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcLicenseType.AppearanceCell.Options.UseFont = true;
            gcLicenseType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcLicenseType.AppearanceHeader.Options.UseFont = true;
            gcLicenseType.Caption = "Product";
            gcLicenseType.ColumnEdit = rileLicenseTypes;
            gcLicenseType.FieldName = "LicenseType";
            gcLicenseType.Name = "gcLicenseType";
            gcLicenseType.Visible = true;
            gcLicenseType.VisibleIndex = 3;
            gcLicenseType.Width = 233;
            // 
            // rileLicenseTypes
            // 
            rileLicenseTypes.AutoHeight = false;
            rileLicenseTypes.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            rileLicenseTypes.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key"),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            rileLicenseTypes.DisplayMember = "Value";
            rileLicenseTypes.Name = "rileLicenseTypes";
            rileLicenseTypes.ValueMember = "Key";
            // 
            // gcExpired
            // 
            gcExpired.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcExpired.AppearanceCell.Options.UseFont = true;
            gcExpired.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcExpired.AppearanceHeader.Options.UseFont = true;
            gcExpired.Caption = "Expired Date";
            gcExpired.ColumnEdit = riteExpiredDate;
            gcExpired.FieldName = "ExpiredTime";
            gcExpired.Name = "gcExpired";
            gcExpired.Visible = true;
            gcExpired.VisibleIndex = 4;
            gcExpired.Width = 81;
            // 
            // riteExpiredDate
            // 
            riteExpiredDate.AutoHeight = false;
            riteExpiredDate.Name = "riteExpiredDate";
            // 
            // gcRemark
            // 
            gcRemark.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcRemark.AppearanceCell.Options.UseFont = true;
            gcRemark.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            gcRemark.AppearanceHeader.Options.UseFont = true;
            gcRemark.Caption = "Remarks";
            gcRemark.FieldName = "Remarks";
            gcRemark.Name = "gcRemark";
            gcRemark.Visible = true;
            gcRemark.VisibleIndex = 5;
            gcRemark.Width = 202;
            // 
            // bRefresh
            // 
            bRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            bRefresh.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            bRefresh.Location = new System.Drawing.Point(323, 254);
            bRefresh.MaximumSize = new System.Drawing.Size(130, 0);
            bRefresh.MinimumSize = new System.Drawing.Size(130, 34);
            bRefresh.Name = "bRefresh";
            bRefresh.Size = new System.Drawing.Size(130, 34);
            bRefresh.StyleController = lcMain;
            bRefresh.TabIndex = 7;
            bRefresh.Text = "Refresh";
            // 
            // lcMain
            // 
            lcMain.Controls.Add(ceAutoEmailLicenseExpireSoon);
            lcMain.Controls.Add(bDeleteLicense);
            lcMain.Controls.Add(bAddLicense);
            lcMain.Controls.Add(bRefresh);
            lcMain.Controls.Add(gcLicenses);
            lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            lcMain.Location = new System.Drawing.Point(0, 0);
            lcMain.Name = "lcMain";
            lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(405, 489, 526, 476);
            lcMain.Root = lcg;
            lcMain.Size = new System.Drawing.Size(916, 321);
            lcMain.TabIndex = 1;
            lcMain.Text = "layoutControl1";
            // 
            // ceAutoEmailLicenseExpireSoon
            // 
            ceAutoEmailLicenseExpireSoon.AutoSizeInLayoutControl = true;
            ceAutoEmailLicenseExpireSoon.Location = new System.Drawing.Point(473, 259);
            ceAutoEmailLicenseExpireSoon.Name = "ceAutoEmailLicenseExpireSoon";
            ceAutoEmailLicenseExpireSoon.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            ceAutoEmailLicenseExpireSoon.Properties.Appearance.Options.UseFont = true;
            ceAutoEmailLicenseExpireSoon.Properties.Caption = "Send email that a license is about to expire";
            ceAutoEmailLicenseExpireSoon.Size = new System.Drawing.Size(282, 23);
            ceAutoEmailLicenseExpireSoon.StyleController = lcMain;
            ceAutoEmailLicenseExpireSoon.TabIndex = 8;
            // 
            // bDeleteLicense
            // 
            bDeleteLicense.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            bDeleteLicense.Location = new System.Drawing.Point(173, 254);
            bDeleteLicense.MaximumSize = new System.Drawing.Size(130, 0);
            bDeleteLicense.MinimumSize = new System.Drawing.Size(130, 34);
            bDeleteLicense.Name = "bDeleteLicense";
            bDeleteLicense.Size = new System.Drawing.Size(130, 34);
            bDeleteLicense.StyleController = lcMain;
            bDeleteLicense.TabIndex = 6;
            bDeleteLicense.Text = "Delete license";
            // 
            // bAddLicense
            // 
            bAddLicense.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            bAddLicense.Location = new System.Drawing.Point(23, 254);
            bAddLicense.MaximumSize = new System.Drawing.Size(130, 0);
            bAddLicense.MinimumSize = new System.Drawing.Size(130, 34);
            bAddLicense.Name = "bAddLicense";
            bAddLicense.Size = new System.Drawing.Size(130, 34);
            bAddLicense.StyleController = lcMain;
            bAddLicense.TabIndex = 5;
            bAddLicense.Text = "Add license";
            // 
            // lcg
            // 
            lcg.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            lcg.GroupBordersVisible = false;
            lcg.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lciGrid,
            lciRefresh,
            lciAdd,
            lciDelete,
            lciEnableExpiredLicenseEmails});
            lcg.Location = new System.Drawing.Point(0, 0);
            lcg.Name = "lcg";
            lcg.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            lcg.Size = new System.Drawing.Size(916, 321);
            lcg.TextVisible = false;
            // 
            // lciGrid
            // 
            lciGrid.Control = gcLicenses;
            lciGrid.Location = new System.Drawing.Point(0, 0);
            lciGrid.Name = "lciGrid";
            lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            lciGrid.Size = new System.Drawing.Size(870, 224);
            lciGrid.TextSize = new System.Drawing.Size(0, 0);
            lciGrid.TextVisible = false;
            // 
            // lciRefresh
            // 
            lciRefresh.Control = bRefresh;
            lciRefresh.Location = new System.Drawing.Point(290, 224);
            lciRefresh.Name = "lciRefresh";
            lciRefresh.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciRefresh.Size = new System.Drawing.Size(150, 54);
            lciRefresh.TextSize = new System.Drawing.Size(0, 0);
            lciRefresh.TextVisible = false;
            // 
            // lciAdd
            // 
            lciAdd.Control = bAddLicense;
            lciAdd.Location = new System.Drawing.Point(0, 224);
            lciAdd.Name = "lciAdd";
            lciAdd.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 10, 10, 10);
            lciAdd.Size = new System.Drawing.Size(140, 54);
            lciAdd.TextSize = new System.Drawing.Size(0, 0);
            lciAdd.TextVisible = false;
            // 
            // lciDelete
            // 
            lciDelete.Control = bDeleteLicense;
            lciDelete.Location = new System.Drawing.Point(140, 224);
            lciDelete.Name = "lciDelete";
            lciDelete.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciDelete.Size = new System.Drawing.Size(150, 54);
            lciDelete.TextSize = new System.Drawing.Size(0, 0);
            lciDelete.TextVisible = false;
            // 
            // lciEnableExpiredLicenseEmails
            // 
            lciEnableExpiredLicenseEmails.Control = ceAutoEmailLicenseExpireSoon;
            lciEnableExpiredLicenseEmails.Location = new System.Drawing.Point(440, 224);
            lciEnableExpiredLicenseEmails.Name = "lciEnableExpiredLicenseEmails";
            lciEnableExpiredLicenseEmails.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            lciEnableExpiredLicenseEmails.Size = new System.Drawing.Size(430, 54);
            lciEnableExpiredLicenseEmails.TextSize = new System.Drawing.Size(0, 0);
            lciEnableExpiredLicenseEmails.TextVisible = false;
            // 
            // LicensesControl
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(lcMain);
            Name = "LicensesControl";
            Size = new System.Drawing.Size(916, 321);
            ((System.ComponentModel.ISupportInitialize)gcLicenses).EndInit();
            cmsMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gvLicenses).EndInit();
            ((System.ComponentModel.ISupportInitialize)riteValue).EndInit();
            ((System.ComponentModel.ISupportInitialize)rileLicenseTypes).EndInit();
            ((System.ComponentModel.ISupportInitialize)riteExpiredDate).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcMain).EndInit();
            lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)ceAutoEmailLicenseExpireSoon.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcg).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciGrid).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciRefresh).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciAdd).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciDelete).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciEnableExpiredLicenseEmails).EndInit();
            ResumeLayout(false);
        }
    }
}
