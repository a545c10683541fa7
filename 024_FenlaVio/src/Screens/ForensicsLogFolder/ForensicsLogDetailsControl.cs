/*
 * Shows one group's component, action and status icon above a read-only grid of entries, where
 * each entry is drawn as its Header text with its Details text as a preview line beneath it. The
 * constructor builds the designer controls and keeps the view model. LoadLanguage fills the
 * captions with localized strings. LoadData copies the view model's values into the labels, the
 * picture and the grid's data source. The Copy button hands off to the view model, and the Close
 * button carries DialogResult.Cancel.
 */
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;

namespace FenlaVio.Screens.ForensicsLogFolder
{
    public class ForensicsLogDetailsControl : Screen
    {
        /// <summary>
        /// Set once in the constructor; it supplies every displayed value and the copy action.
        /// </summary>
        private readonly ForensicsLogDetailsViewModel _viewModel;

        private DevExpress.XtraLayout.LayoutControl lcMain;
        private CustomButton btnClose;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraEditors.PictureEdit peGroupImage;
        private DevExpress.XtraEditors.LabelControl lblAction;
        private DevExpress.XtraEditors.LabelControl lblComponent;
        private DevExpress.XtraLayout.LayoutControlItem lciGroupComponent;
        private DevExpress.XtraLayout.LayoutControlItem lciGroupImage;
        private DevExpress.XtraLayout.LayoutControlItem lciGroupAction;
        /// <summary>
        /// Loaded from the form resources; LoadData indexes it with GroupImage, and riicbType also
        /// uses it as its small images.
        /// </summary>
        private DevExpress.Utils.ImageCollection images;
        private DevExpress.XtraGrid.GridControl gcForensicsLog;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteSource;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox riicbType;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private GridView gvForensicsLog;
        private DevExpress.XtraGrid.Columns.GridColumn colHeader;
        private CustomButton btnCopy;
        private DevExpress.XtraLayout.LayoutControlItem lciCopy;

        public ForensicsLogDetailsControl(IGuiContext guiContext, ForensicsLogDetailsViewModel viewModel) : base(guiContext)
        {
            InitializeComponent();
            _viewModel = viewModel;
            IsResizable = true;
            IsMaxMinBoxesVisible = true;
            SetBestSize(800, 450);
        }

        protected override void LoadLanguage()
        {
            // The image item starts the action row, so it carries the "Action:" caption;
            // lciGroupAction hides its own text.
            lciGroupImage.Text = GuiContext.Tools.GetString(Localization.ForensicsLogControl.Action) + ":";
            lciGroupComponent.Text = GuiContext.Tools.GetString(Localization.ForensicsLogControl.Component) + ":";
            btnClose.Text = GuiContext.Tools.GetString(Localization.Common.Close);
        }

        protected override void LoadData()
        {
            lblAction.Text = _viewModel.GroupAction;
            lblComponent.Text = _viewModel.GroupComponent;
            // GroupImage must be a valid index into the images collection.
            peGroupImage.Image = images.Images[_viewModel.GroupImage];
            // colHeader binds the "Header" field, and the preview shows "Details" with its line
            // count calculated automatically.
            gcForensicsLog.DataSource = _viewModel.ForensicsLogDetails;
        }

        private void ForensicsLog_CalcRowHeight(object sender, RowHeightEventArgs e)
        {
            // The row with handle 0 keeps the height the grid calculated; every other row is fixed
            // at 35.
            if (e.RowHandle != 0)
            {
                e.RowHeight = 35;
            }
        }

        private void Copy_Click(object sender, EventArgs e)
        {
            _viewModel.CopyToClipboard();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                // Disposing also turns off mouse-wheel scrolling through the base ScrollHelper,
                // when one exists.
                ScrollHelper?.DisableScrollOnMouseWheel();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ForensicsLogDetailsControl));
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.gcForensicsLog = new DevExpress.XtraGrid.GridControl();
            this.gvForensicsLog = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colHeader = new DevExpress.XtraGrid.Columns.GridColumn();
            this.riteSource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.riicbType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.images = new DevExpress.Utils.ImageCollection(this.components);
            this.peGroupImage = new DevExpress.XtraEditors.PictureEdit();
            this.lblAction = new DevExpress.XtraEditors.LabelControl();
            this.lblComponent = new DevExpress.XtraEditors.LabelControl();
            this.btnClose = new CustomButton();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGroupImage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGroupAction = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGroupComponent = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnCopy = new FenlaVio.Controls.CustomButton();
            this.lciCopy = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcForensicsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvForensicsLog)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.images)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.peGroupImage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupComponent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCopy)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.btnCopy);
            this.lcMain.Controls.Add(this.gcForensicsLog);
            this.lcMain.Controls.Add(this.peGroupImage);
            this.lcMain.Controls.Add(this.lblAction);
            this.lcMain.Controls.Add(this.lblComponent);
            this.lcMain.Controls.Add(this.btnClose);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(609, 169, 532, 558);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(671, 317);
            this.lcMain.TabIndex = 95;
            this.lcMain.Text = "layoutControl1";
            // 
            // gcForensicsLog
            // 
            this.gcForensicsLog.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcForensicsLog.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcForensicsLog.Location = new System.Drawing.Point(33, 109);
            this.gcForensicsLog.LookAndFeel.SkinName = "TorteTec";
            this.gcForensicsLog.MainView = this.gvForensicsLog;
            this.gcForensicsLog.Name = "gcForensicsLog";
            this.gcForensicsLog.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.riteSource,
            this.riicbType});
            this.gcForensicsLog.Size = new System.Drawing.Size(605, 121);
            this.gcForensicsLog.TabIndex = 96;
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
            this.gvForensicsLog.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.gvForensicsLog.Appearance.Preview.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.gvForensicsLog.Appearance.Preview.Options.UseFont = true;
            this.gvForensicsLog.Appearance.Preview.Options.UseForeColor = true;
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
            this.colHeader});
            this.gvForensicsLog.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gvForensicsLog.GridControl = this.gcForensicsLog;
            this.gvForensicsLog.Name = "gvForensicsLog";
            this.gvForensicsLog.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvForensicsLog.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gvForensicsLog.OptionsBehavior.Editable = false;
            this.gvForensicsLog.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.gvForensicsLog.OptionsBehavior.ReadOnly = true;
            this.gvForensicsLog.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gvForensicsLog.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gvForensicsLog.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gvForensicsLog.OptionsSelection.UseIndicatorForSelection = false;
            this.gvForensicsLog.OptionsView.AutoCalcPreviewLineCount = true;
            this.gvForensicsLog.OptionsView.ShowColumnHeaders = false;
            this.gvForensicsLog.OptionsView.ShowGroupPanel = false;
            this.gvForensicsLog.OptionsView.ShowIndicator = false;
            this.gvForensicsLog.OptionsView.ShowPreview = true;
            this.gvForensicsLog.PreviewFieldName = "Details";
            this.gvForensicsLog.PreviewIndent = 3;
            this.gvForensicsLog.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.ForensicsLog_CalcRowHeight);
            // 
            // colHeader
            // 
            this.colHeader.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.colHeader.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.colHeader.AppearanceCell.Options.UseFont = true;
            this.colHeader.AppearanceCell.Options.UseForeColor = true;
            this.colHeader.AppearanceCell.Options.UseTextOptions = true;
            this.colHeader.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.colHeader.FieldName = "Header";
            this.colHeader.Name = "colHeader";
            this.colHeader.Visible = true;
            this.colHeader.VisibleIndex = 0;
            this.colHeader.Width = 584;
            // 
            // riteSource
            // 
            this.riteSource.AutoHeight = false;
            this.riteSource.ContextImageOptions.Image = global::FenlaVio.Properties.Resources.default_file;
            this.riteSource.Name = "riteSource";
            this.riteSource.ReadOnly = true;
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
            this.images.Images.SetKeyName(1, "error.png");
            this.images.Images.SetKeyName(2, "info.png");
            this.images.Images.SetKeyName(3, "malware.png");
            this.images.Images.SetKeyName(4, "warning.png");
            // 
            // peGroupImage
            // 
            this.peGroupImage.Cursor = System.Windows.Forms.Cursors.Default;
            this.peGroupImage.Location = new System.Drawing.Point(132, 69);
            this.peGroupImage.MaximumSize = new System.Drawing.Size(20, 20);
            this.peGroupImage.Name = "peGroupImage";
            this.peGroupImage.Properties.AllowFocused = false;
            this.peGroupImage.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.peGroupImage.Properties.ShowCameraMenuItem = DevExpress.XtraEditors.Controls.CameraMenuItemVisibility.Auto;
            this.peGroupImage.Properties.ZoomAccelerationFactor = 1D;
            this.peGroupImage.Size = new System.Drawing.Size(20, 20);
            this.peGroupImage.StyleController = this.lcMain;
            this.peGroupImage.TabIndex = 97;
            // 
            // lblAction
            // 
            this.lblAction.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblAction.Appearance.Options.UseFont = true;
            this.lblAction.Location = new System.Drawing.Point(162, 69);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(476, 19);
            this.lblAction.StyleController = this.lcMain;
            this.lblAction.TabIndex = 96;
            // 
            // lblComponent
            // 
            this.lblComponent.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblComponent.Appearance.Options.UseFont = true;
            this.lblComponent.Location = new System.Drawing.Point(160, 30);
            this.lblComponent.Name = "lblComponent";
            this.lblComponent.Size = new System.Drawing.Size(478, 19);
            this.lblComponent.StyleController = this.lcMain;
            this.lblComponent.TabIndex = 95;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnClose.Appearance.Options.UseFont = true;
            this.btnClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(508, 250);
            this.btnClose.MaximumSize = new System.Drawing.Size(130, 0);
            this.btnClose.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(130, 34);
            this.btnClose.StyleController = this.lcMain;
            this.btnClose.TabIndex = 92;
            this.btnClose.Text = "Close";
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciClose,
            this.lciGrid,
            this.lciGroupImage,
            this.lciGroupAction,
            this.lciGroupComponent,
            this.lciCopy});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgMain.Size = new System.Drawing.Size(671, 317);
            this.lcgMain.TextVisible = false;
            // 
            // lciClose
            // 
            this.lciClose.Control = this.btnClose;
            this.lciClose.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciClose.Location = new System.Drawing.Point(475, 220);
            this.lciClose.Name = "lciClose";
            this.lciClose.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciClose.Size = new System.Drawing.Size(150, 54);
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gcForensicsLog;
            this.lciGrid.Location = new System.Drawing.Point(0, 79);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciGrid.Size = new System.Drawing.Size(625, 141);
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextVisible = false;
            // 
            // lciGroupImage
            // 
            this.lciGroupImage.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciGroupImage.AppearanceItemCaption.Options.UseFont = true;
            this.lciGroupImage.Control = this.peGroupImage;
            this.lciGroupImage.Location = new System.Drawing.Point(0, 39);
            this.lciGroupImage.Name = "lciGroupImage";
            this.lciGroupImage.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 10, 10);
            this.lciGroupImage.Size = new System.Drawing.Size(129, 40);
            this.lciGroupImage.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lciGroupImage.TextSize = new System.Drawing.Size(89, 19);
            this.lciGroupImage.TextToControlDistance = 10;
            // 
            // lciGroupAction
            // 
            this.lciGroupAction.Control = this.lblAction;
            this.lciGroupAction.Location = new System.Drawing.Point(129, 39);
            this.lciGroupAction.Name = "lciGroupAction";
            this.lciGroupAction.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciGroupAction.Size = new System.Drawing.Size(496, 40);
            this.lciGroupAction.TextSize = new System.Drawing.Size(0, 0);
            this.lciGroupAction.TextVisible = false;
            // 
            // lciGroupComponent
            // 
            this.lciGroupComponent.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciGroupComponent.AppearanceItemCaption.Options.UseFont = true;
            this.lciGroupComponent.Control = this.lblComponent;
            this.lciGroupComponent.Location = new System.Drawing.Point(0, 0);
            this.lciGroupComponent.Name = "lciGroupComponent";
            this.lciGroupComponent.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciGroupComponent.Size = new System.Drawing.Size(625, 39);
            this.lciGroupComponent.TextSize = new System.Drawing.Size(124, 19);
            // 
            // btnCopy
            // 
            this.btnCopy.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnCopy.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.btnCopy.Appearance.Options.UseFont = true;
            this.btnCopy.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnCopy.Location = new System.Drawing.Point(358, 250);
            this.btnCopy.MaximumSize = new System.Drawing.Size(130, 0);
            this.btnCopy.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(130, 34);
            this.btnCopy.StyleController = this.lcMain;
            this.btnCopy.TabIndex = 98;
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.Copy_Click);
            // 
            // lciCopy
            // 
            this.lciCopy.Control = this.btnCopy;
            this.lciCopy.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciCopy.Location = new System.Drawing.Point(0, 220);
            this.lciCopy.Name = "lciCopy";
            this.lciCopy.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCopy.Size = new System.Drawing.Size(475, 54);
            this.lciCopy.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCopy.TextSize = new System.Drawing.Size(0, 0);
            this.lciCopy.TextVisible = false;
            // 
            // ForensicsLogDetailsControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcMain);
            this.Name = "ForensicsLogDetailsControl";
            this.Size = new System.Drawing.Size(671, 317);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcForensicsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvForensicsLog)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riteSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.riicbType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.images)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.peGroupImage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupComponent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCopy)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
