/*
 * Shows forensics log entries in a read-only grid, newest first, with a status line and a spinner
 * beside it. The constructor builds the controls and then keeps the view model. LoadLanguage sets
 * the localized captions and the date format. LoadData binds the grid rows, the computer column
 * and the status widgets to the view model. A left double-click on a row presses the View details
 * button, whose handler passes the focused row to the view model.
 */
using System;
using System.Windows.Forms;
using BranoMex;
using FenlaVio.Controls;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using System.Drawing;
using FenlaVio.Extensions;
using FenlaVio.Properties;
using BranoMex.Common.Extensions;

namespace FenlaVio.Screens.ForensicsLogFolder
{
    public class ForensicsLogControl : FenlaVio.Screens.Common.Screen
    {
        /// <summary>
        /// Supplies the grid rows, the flag for the computer column, the status properties and the
        /// details action.
        /// </summary>
        private readonly ForensicsLogViewModel _viewModel;

        private DevExpress.XtraLayout.LayoutControl lcForensicsLog;
        private LabelControl lcDescription;

        private LayoutControlGroup lcgForensicsLog;
        private LayoutControlItem lciDescription;

        private DevExpress.XtraGrid.GridControl gcForensicsLog;
        private DevExpress.XtraGrid.Views.Grid.GridView gvForensicsLog;

        private GridColumn colGroupImage;
        private GridColumn colComponent;
        private GridColumn colAction;
        private LayoutControlItem lciGrid;

        private CustomButton btnClose;
        private LayoutControlItem lciBack;

        private GridColumn colDate;
        private GridColumn colDetails;
        private LoadingCircle cLoading;
        private LayoutControlItem lciStatus;
        private RepositoryItemTextEdit riteSource;
        private RepositoryItemImageComboBox riicbType;
        private DevExpress.Utils.ImageCollection images;
        private CustomButton btnViewDetails;
        private LayoutControlItem lciViewDetails;
        /// <summary>
        /// Never set visible in InitializeComponent, so it shows only when LoadData passes a true
        /// ComputerVisible.
        /// </summary>
        private GridColumn colComputer;

        private System.ComponentModel.IContainer components = null;

        public ForensicsLogControl(ScreenController controller, ForensicsLogViewModel viewModel)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            _viewModel = viewModel;
            SetBestSize(1000, 600);
        }

        /// <summary>
        /// Showing the column puts it at visible index 1, the slot the date column holds by
        /// default, so it sits just after the image column. Hiding it leaves the index alone.
        /// </summary>
        private void SetComputerNameVisible(bool visible)
        {
            colComputer.Visible = visible;

            if (visible)
            {
                colComputer.VisibleIndex = 1;
            }
        }

        protected override void LoadLanguage()
        {
            colComputer.Caption = GuiContext.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.Computer);
            colDate.Caption = GuiContext.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.DateColumn);
            colComponent.Caption = GuiContext.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.Component);
            colAction.Caption = GuiContext.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.Action);
            colDetails.Caption = GuiContext.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.Details);

            lcDescription.Text = GuiContext.Tools.GetString(FenlaVio.Localization.ForensicsLogControl.ForensicsLogDescription);
            btnClose.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Close);

            // "G" is the .NET general date plus long time pattern.
            colDate.DisplayFormat.SetUpDateColumnDateFormat("G");
        }

        protected override void LoadData()
        {
            // The view's SortInfo orders rows by Date descending, whatever order the collection
            // holds.
            gcForensicsLog.DataSource = _viewModel.ForensicsLogItems;
            SetComputerNameVisible(_viewModel.ComputerVisible);

            // The status item's text, visibility and content visibility, and the spinner's Active
            // flag, follow view model properties and refresh as each property changes.
            lciStatus.AddDataBindings("Text", _viewModel, nameof(_viewModel.StatusText), updateMode: DataSourceUpdateMode.OnPropertyChanged);
            lciStatus.AddDataBindingsWithoutClear("Visibility", _viewModel, nameof(_viewModel.IsJobInProgressVisibility), updateMode: DataSourceUpdateMode.OnPropertyChanged);
            lciStatus.AddDataBindingsWithoutClear("ContentVisible", _viewModel, nameof(_viewModel.IsJobInProgress), updateMode: DataSourceUpdateMode.OnPropertyChanged);
            cLoading.AddDataBindingsWithoutClear("Active", _viewModel, nameof(_viewModel.IsJobInProgress), true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void ViewDetails_Click(object sender, System.EventArgs e)
        {
            // MultiSelect is on, but only the focused row is used. If that row is not a
            // ForensicsLogItem, the as cast passes null.
            _viewModel.ShowDetailsControl(this, gvForensicsLog.GetRow(gvForensicsLog.FocusedRowHandle) as ForensicsLogItem);
        }

        private void ForensicsLog_DoubleClick(object sender, System.EventArgs e)
        {
            // The hit test limits this to clicks on a row, so double-clicks on headers or empty
            // grid space do nothing.
            if (e is DXMouseEventArgs ex &&
                ex.Button == MouseButtons.Left)
            {
                GridHitInfo info = gvForensicsLog.CalcHitInfo(ex.Location);

                if (info.InRow ||
                    info.InRowCell)
                {
                    // Going through the button keeps double-click and button click on the same
                    // handler.
                    btnViewDetails.PerformClick();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image combo maps GroupImage values to image indices. Value 1 shows image 2 and value
        /// 2 shows image 1; the other values match their own index.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForensicsLogControl));
            this.lcForensicsLog = new DevExpress.XtraLayout.LayoutControl();
            this.btnViewDetails = new FenlaVio.Controls.CustomButton();
            this.cLoading = new FenlaVio.Controls.LoadingCircle();
            this.btnClose = new FenlaVio.Controls.CustomButton();
            this.gcForensicsLog = new DevExpress.XtraGrid.GridControl();
            this.gvForensicsLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colGroupImage = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riicbType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.images = new DevExpress.Utils.ImageCollection(this.components);
            this.colComponent = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDetails = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComputer = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riteSource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.lcDescription = new DevExpress.XtraEditors.LabelControl();
            this.lcgForensicsLog = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciViewDetails = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcForensicsLog)).BeginInit();
            this.lcForensicsLog.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcForensicsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvForensicsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.images)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgForensicsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciViewDetails)).BeginInit();
            this.SuspendLayout();
            // 
            // lcForensicsLog
            // 
            this.lcForensicsLog.AllowCustomization = false;
            this.lcForensicsLog.Appearance.Control.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lcForensicsLog.Appearance.Control.Options.UseForeColor = true;
            this.lcForensicsLog.Controls.Add(this.btnViewDetails);
            this.lcForensicsLog.Controls.Add(this.cLoading);
            this.lcForensicsLog.Controls.Add(this.btnClose);
            this.lcForensicsLog.Controls.Add(this.gcForensicsLog);
            this.lcForensicsLog.Controls.Add(this.lcDescription);
            this.lcForensicsLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcForensicsLog.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lcForensicsLog.Location = new System.Drawing.Point(0, 0);
            this.lcForensicsLog.Name = "lcForensicsLog";
            this.lcForensicsLog.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(772, 376, 507, 637);
            this.lcForensicsLog.Root = this.lcgForensicsLog;
            this.lcForensicsLog.Size = new System.Drawing.Size(1126, 524);
            this.lcForensicsLog.TabIndex = 40;
            this.lcForensicsLog.Text = "layoutControl1";
            // 
            // btnViewDetails
            // 
            this.btnViewDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnViewDetails.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnViewDetails.Appearance.Options.UseFont = true;
            this.btnViewDetails.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnViewDetails.Location = new System.Drawing.Point(813, 407);
            this.btnViewDetails.MaximumSize = new System.Drawing.Size(130, 34);
            this.btnViewDetails.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnViewDetails.Name = "btnViewDetails";
            this.btnViewDetails.Size = new System.Drawing.Size(130, 34);
            this.btnViewDetails.StyleController = this.lcForensicsLog;
            this.btnViewDetails.TabIndex = 88;
            this.btnViewDetails.Text = "View details";
            this.btnViewDetails.Click += new System.EventHandler(this.ViewDetails_Click);
            // 
            // cLoading
            // 
            this.cLoading.Active = false;
            this.cLoading.ActiveOnce = false;
            this.cLoading.Color = System.Drawing.Color.DarkGray;
            this.cLoading.InnerCircleRadius = 8;
            this.cLoading.Location = new System.Drawing.Point(26, 454);
            this.cLoading.MaximumSize = new System.Drawing.Size(40, 0);
            this.cLoading.Name = "cLoading";
            this.cLoading.NumberSpoke = 10;
            this.cLoading.OuterCircleRadius = 10;
            this.cLoading.RotationSpeed = 360;
            this.cLoading.Size = new System.Drawing.Size(40, 44);
            this.cLoading.SpokeThickness = 4;
            this.cLoading.TabIndex = 87;
            this.cLoading.Text = "Scanning network...";
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(963, 407);
            this.btnClose.MaximumSize = new System.Drawing.Size(130, 34);
            this.btnClose.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 34);
            this.btnClose.StyleController = this.lcForensicsLog;
            this.btnClose.TabIndex = 84;
            this.btnClose.Text = "Close";
            // 
            // gcForensicsLog
            // 
            // 
            // gcForensicsLog.EmbeddedNavigator
            // 
            this.gcForensicsLog.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcForensicsLog.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcForensicsLog.Location = new System.Drawing.Point(33, 69);
            this.gcForensicsLog.LookAndFeel.SkinName = "TorteTec";
            this.gcForensicsLog.MainView = this.gvForensicsLog;
            this.gcForensicsLog.Name = "gcForensicsLog";
            this.gcForensicsLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riteSource,
            this.riicbType});
            this.gcForensicsLog.Size = new System.Drawing.Size(1060, 318);
            this.gcForensicsLog.TabIndex = 4;
            this.gcForensicsLog.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvForensicsLog});
            // 
            // gvForensicsLog
            // 
            this.gvForensicsLog.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gvForensicsLog.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gvForensicsLog.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gvForensicsLog.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.DetailTip.Options.UseFont = true;
            this.gvForensicsLog.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.Empty.Options.UseBackColor = true;
            this.gvForensicsLog.Appearance.Empty.Options.UseFont = true;
            this.gvForensicsLog.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.EvenRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.EvenRow.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gvForensicsLog.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.FilterPanel.Options.UseFont = true;
            this.gvForensicsLog.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.FixedLine.Options.UseFont = true;
            this.gvForensicsLog.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.FocusedCell.Options.UseFont = true;
            this.gvForensicsLog.Appearance.FocusedCell.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gvForensicsLog.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gvForensicsLog.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gvForensicsLog.Appearance.FocusedRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.FooterPanel.Options.UseFont = true;
            this.gvForensicsLog.Appearance.FooterPanel.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.GroupButton.Options.UseFont = true;
            this.gvForensicsLog.Appearance.GroupButton.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.GroupFooter.Options.UseFont = true;
            this.gvForensicsLog.Appearance.GroupFooter.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.GroupPanel.Options.UseBackColor = true;
            this.gvForensicsLog.Appearance.GroupPanel.Options.UseFont = true;
            this.gvForensicsLog.Appearance.GroupPanel.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.GroupRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.gvForensicsLog.Appearance.HeaderPanel.Options.UseFont = true;
            this.gvForensicsLog.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.HorzLine.Options.UseFont = true;
            this.gvForensicsLog.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.OddRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.OddRow.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.Preview.Options.UseFont = true;
            this.gvForensicsLog.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvForensicsLog.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.Row.Options.UseBackColor = true;
            this.gvForensicsLog.Appearance.Row.Options.UseFont = true;
            this.gvForensicsLog.Appearance.Row.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.RowSeparator.Options.UseFont = true;
            this.gvForensicsLog.Appearance.RowSeparator.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gvForensicsLog.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.gvForensicsLog.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.gvForensicsLog.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.gvForensicsLog.Appearance.SelectedRow.Options.UseBackColor = true;
            this.gvForensicsLog.Appearance.SelectedRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.SelectedRow.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.TopNewRow.Options.UseFont = true;
            this.gvForensicsLog.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            this.gvForensicsLog.Appearance.VertLine.Options.UseFont = true;
            this.gvForensicsLog.Appearance.VertLine.Options.UseForeColor = true;
            this.gvForensicsLog.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gvForensicsLog.Appearance.ViewCaption.Options.UseFont = true;
            this.gvForensicsLog.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colGroupImage,
            this.colComponent,
            this.colAction,
            this.colDate,
            this.colDetails,
            this.colComputer});
            this.gvForensicsLog.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvForensicsLog.GridControl = this.gcForensicsLog;
            this.gvForensicsLog.Name = "gvForensicsLog";
            this.gvForensicsLog.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvForensicsLog.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvForensicsLog.OptionsBehavior.Editable = false;
            this.gvForensicsLog.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gvForensicsLog.OptionsBehavior.ReadOnly = true;
            this.gvForensicsLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvForensicsLog.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvForensicsLog.OptionsSelection.MultiSelect = true;
            this.gvForensicsLog.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.gvForensicsLog.OptionsSelection.UseIndicatorForSelection = false;
            this.gvForensicsLog.OptionsView.ShowDetailButtons = false;
            this.gvForensicsLog.OptionsView.ShowGroupPanel = false;
            this.gvForensicsLog.OptionsView.ShowIndicator = false;
            this.gvForensicsLog.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gvForensicsLog.DoubleClick += new System.EventHandler(this.ForensicsLog_DoubleClick);
            // 
            // colGroupImage
            // 
            this.colGroupImage.ColumnEdit = this.riicbType;
            this.colGroupImage.FieldName = "GroupImage";
            this.colGroupImage.MinWidth = 10;
            this.colGroupImage.Name = "colGroupImage";
            this.colGroupImage.OptionsColumn.AllowMove = false;
            this.colGroupImage.OptionsColumn.AllowSize = false;
            this.colGroupImage.OptionsColumn.FixedWidth = true;
            this.colGroupImage.OptionsColumn.ShowCaption = false;
            this.colGroupImage.Visible = true;
            this.colGroupImage.VisibleIndex = 0;
            this.colGroupImage.Width = 30;
            // 
            // riicbType
            // 
            this.riicbType.AutoHeight = false;
            this.riicbType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.riicbType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 0, 0),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 1, 2),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 2, 1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 3, 3),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("", 4, 4)});
            this.riicbType.Name = "riicbType";
            this.riicbType.SmallImages = this.images;
            // 
            // images
            // 
            this.images.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("images.ImageStream")));
            this.images.Images.SetKeyName(0, "none.png");
            this.images.Images.SetKeyName(1, "info.png");
            this.images.Images.SetKeyName(2, "error.png");
            this.images.Images.SetKeyName(3, "malware.png");
            this.images.Images.SetKeyName(4, "warning.png");
            // 
            // colComponent
            // 
            this.colComponent.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colComponent.AppearanceCell.Options.UseFont = true;
            this.colComponent.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colComponent.AppearanceHeader.Options.UseFont = true;
            this.colComponent.Caption = "Component";
            this.colComponent.FieldName = "Component";
            this.colComponent.Name = "colComponent";
            this.colComponent.OptionsColumn.FixedWidth = true;
            this.colComponent.Visible = true;
            this.colComponent.VisibleIndex = 2;
            this.colComponent.Width = 135;
            // 
            // colAction
            // 
            this.colAction.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colAction.AppearanceCell.Options.UseFont = true;
            this.colAction.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colAction.AppearanceHeader.Options.UseFont = true;
            this.colAction.Caption = "Action";
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            this.colAction.OptionsColumn.FixedWidth = true;
            this.colAction.Visible = true;
            this.colAction.VisibleIndex = 3;
            this.colAction.Width = 184;
            // 
            // colDate
            // 
            this.colDate.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colDate.AppearanceCell.Options.UseFont = true;
            this.colDate.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colDate.AppearanceHeader.Options.UseFont = true;
            this.colDate.Caption = "Date";
            this.colDate.FieldName = "Date";
            this.colDate.Name = "colDate";
            this.colDate.OptionsColumn.FixedWidth = true;
            this.colDate.Visible = true;
            this.colDate.VisibleIndex = 1;
            this.colDate.Width = 120;
            // 
            // colDetails
            // 
            this.colDetails.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colDetails.AppearanceCell.Options.UseFont = true;
            this.colDetails.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colDetails.AppearanceHeader.Options.UseFont = true;
            this.colDetails.Caption = "Details";
            this.colDetails.FieldName = "Details";
            this.colDetails.Name = "colDetails";
            this.colDetails.Visible = true;
            this.colDetails.VisibleIndex = 4;
            this.colDetails.Width = 584;
            // 
            // colComputer
            // 
            this.colComputer.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colComputer.AppearanceCell.Options.UseFont = true;
            this.colComputer.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.colComputer.AppearanceHeader.Options.UseFont = true;
            this.colComputer.Caption = "Computer";
            this.colComputer.FieldName = "ComputerName";
            this.colComputer.Name = "colComputer";
            this.colComputer.OptionsColumn.FixedWidth = true;
            this.colComputer.Width = 150;
            // 
            // riteSource
            // 
            this.riteSource.AutoHeight = false;
            this.riteSource.ContextImageOptions.Image = global::FenlaVio.Properties.Resources.default_file;
            this.riteSource.Name = "riteSource";
            this.riteSource.ReadOnly = true;
            // 
            // lcDescription
            // 
            this.lcDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcDescription.Appearance.Options.UseFont = true;
            this.lcDescription.Location = new System.Drawing.Point(33, 30);
            this.lcDescription.Name = "lcDescription";
            this.lcDescription.Size = new System.Drawing.Size(132, 19);
            this.lcDescription.StyleController = this.lcForensicsLog;
            this.lcDescription.TabIndex = 40;
            this.lcDescription.Text = "Note: Forensics log is.";
            // 
            // lcgForensicsLog
            // 
            this.lcgForensicsLog.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgForensicsLog.GroupBordersVisible = false;
            this.lcgForensicsLog.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDescription,
            this.lciGrid,
            this.lciBack,
            this.lciStatus,
            this.lciViewDetails});
            this.lcgForensicsLog.Location = new System.Drawing.Point(0, 0);
            this.lcgForensicsLog.Name = "lcgForensicsLog";
            this.lcgForensicsLog.OptionsItemText.TextToControlDistance = 20;
            this.lcgForensicsLog.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgForensicsLog.Size = new System.Drawing.Size(1126, 524);
            this.lcgForensicsLog.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lcDescription;
            this.lciDescription.Location = new System.Drawing.Point(0, 0);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDescription.Size = new System.Drawing.Size(1080, 39);
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextVisible = false;
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gcForensicsLog;
            this.lciGrid.Location = new System.Drawing.Point(0, 39);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciGrid.Size = new System.Drawing.Size(1080, 338);
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextVisible = false;
            // 
            // lciBack
            // 
            this.lciBack.Control = this.btnClose;
            this.lciBack.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciBack.Location = new System.Drawing.Point(930, 377);
            this.lciBack.Name = "lciBack";
            this.lciBack.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBack.Size = new System.Drawing.Size(150, 54);
            this.lciBack.TextSize = new System.Drawing.Size(0, 0);
            this.lciBack.TextVisible = false;
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.cLoading;
            this.lciStatus.Location = new System.Drawing.Point(0, 431);
            this.lciStatus.MaxSize = new System.Drawing.Size(0, 50);
            this.lciStatus.MinSize = new System.Drawing.Size(26, 40);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this.lciStatus.Size = new System.Drawing.Size(1080, 50);
            this.lciStatus.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStatus.TextSize = new System.Drawing.Size(0, 0);
            this.lciStatus.TextVisible = false;
            // 
            // lciViewDetails
            // 
            this.lciViewDetails.Control = this.btnViewDetails;
            this.lciViewDetails.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciViewDetails.Location = new System.Drawing.Point(0, 377);
            this.lciViewDetails.Name = "lciViewDetails";
            this.lciViewDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciViewDetails.Size = new System.Drawing.Size(930, 54);
            this.lciViewDetails.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciViewDetails.TextSize = new System.Drawing.Size(0, 0);
            this.lciViewDetails.TextVisible = false;
            // 
            // ForensicsLogControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcForensicsLog);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ForensicsLogControl";
            this.Size = new System.Drawing.Size(1126, 524);
            ((System.ComponentModel.ISupportInitialize)(this.lcForensicsLog)).EndInit();
            this.lcForensicsLog.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcForensicsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvForensicsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.images)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgForensicsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciViewDetails)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
