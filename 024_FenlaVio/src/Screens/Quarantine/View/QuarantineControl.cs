/*
 * Shows quarantined items in a read-only, multi-select grid and passes user actions to a
 * QuarantineViewModel. The constructor builds the controls. LoadLanguage fills in the localized
 * captions. LoadData then binds the grid to the view model's items, binds the status row, spinner
 * and button enabled states to view-model properties, and wires the button clicks to view-model
 * methods. Each grid selection change is turned into a list of row objects and handed to the view
 * model, whose flags then decide which buttons are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Quarantine.ViewModel;
using BranoMex.Common.Extensions;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using FenlaVio.Controls;
using DevExpress.Utils;
using FenlaVio.Services;

namespace FenlaVio.Screens.Quarantine.View
{
    /// <summary>
    /// Each grid row is read as a QuarantineItemViewModel, and the columns find their values by
    /// field name: Source, Detection, Risk, FoundTime and Submitted.
    /// </summary>
    public class QuarantineControl : Screen
    {
        /// <summary>
        /// Set once in the constructor and used by LoadData and the selection handler. It supplies
        /// the grid's items and every property the bindings read.
        /// </summary>
        private readonly QuarantineViewModel _viewModel;

        #region Control Declaration

        private ToolTipController ttController;
        private LayoutControl lcQuarantine;
        private CustomButton bDelete;
        private LabelControl lcDescription;
        private LayoutControlGroup lcgQuarantine;
        private LayoutControlItem lciDescription;
        private LayoutControlItem lciQuarantine;
        private CustomButton bFalseDetection;
        private LayoutControlItem lciFalseDetection;
        private DevExpress.XtraGrid.GridControl gcQuarantine;
        private DevExpress.XtraGrid.Views.Grid.GridView gvQuarantine;
        private GridColumn gcSource;
        private GridColumn gcDetection;
        private GridColumn gcRiskLevel;
        private Timer refreshTimer;
        private ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private LayoutControlItem lciGrid;
        private CustomButton bBack;
        private LayoutControlItem lciBack;
        private CustomButton bRescanAll;
        private LayoutControlItem lciRescan;
        private CustomButton bRestore;
        private LayoutControlItem lciRestore;
        private DevExpress.XtraGrid.Columns.GridColumn gcFoundTime;
        private GridColumn gcSubmitted;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit riteSource;
        private LoadingCircle cLoading;
        private LayoutControlItem lciStatus;
        private IContainer components = null;

        #endregion Control Declaration

        public QuarantineControl(ScreenController controller, QuarantineViewModel viewModel) : base(controller.GuiContext, controller)
        {
            // This must run first, because every control field is null until InitializeComponent
            // creates it.
            InitializeComponent();
            _viewModel = viewModel;

            IsResizable = true;
            IsMaxMinBoxesVisible = true;

            SetBestSize(1200, 600);
        }

        protected override void LoadLanguage()
        {
            gcSource.Caption = GuiContext.Tools.GetString(QuarantineScreen.SourceColumn);
            gcDetection.Caption = GuiContext.Tools.GetString(QuarantineScreen.DetectionColumn);
            gcRiskLevel.Caption = GuiContext.Tools.GetString(QuarantineScreen.RiskLevelColumn);
            gcFoundTime.Caption = GuiContext.Tools.GetString(QuarantineScreen.DateColumn);
            gcSubmitted.Caption = GuiContext.Tools.GetString(QuarantineScreen.SubmittedColumn);
            lcDescription.Text = GuiContext.Tools.GetString(QuarantineScreen.QuarantineDescription);
            bRestore.Text = GuiContext.Tools.GetString(QuarantineScreen.RestoreButton);
            bDelete.Text = GuiContext.Tools.GetString(QuarantineScreen.DeleteButton);
            bFalseDetection.Text = GuiContext.Tools.GetString(QuarantineScreen.FalseDetectionButton);
            bRescanAll.Text = GuiContext.Tools.GetString(QuarantineScreen.RescanButton);
            bBack.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Close);

            // "G" is the .NET general date/time pattern, which is short date plus long time.
            gcFoundTime.DisplayFormat.SetUpDateColumnDateFormat("G");
        }

        protected override void LoadData()
        {
            // These subscriptions are made in LoadData, not in the designer code. If LoadData ran
            // twice, every handler would be attached twice and each action would reach the view
            // model twice.
            gvQuarantine.SelectionChanged += GridSelectionChanged;
            gcQuarantine.DataSource = _viewModel.QuarantineItems;

            // The status row shows StatusText and is shown or hidden through
            // IsJobInProgressVisibility. The spinner turns only while IsJobInProgress is true.
            lciStatus.AddDataBindings("Text", _viewModel, nameof(QuarantineViewModel.StatusText));
            lciStatus.AddDataBindingsWithoutClear("Visibility", _viewModel, nameof(QuarantineViewModel.IsJobInProgressVisibility));
            lciStatus.AddDataBindingsWithoutClear("ContentVisible", _viewModel, nameof(QuarantineViewModel.IsJobInProgress));
            cLoading.AddDataBindingsWithoutClear("Active", _viewModel, nameof(QuarantineViewModel.IsJobInProgress));

            // Restore, Delete and Re-scan share MultipleOperationCanBeExecuted. False detection is
            // tied to SingleOperationCanBeExecuted, so it can be enabled under a different
            // selection.
            bRestore.AddDataBindings("Enabled", _viewModel, nameof(QuarantineViewModel.MultipleOperationCanBeExecuted));
            bDelete.AddDataBindings("Enabled", _viewModel, nameof(QuarantineViewModel.MultipleOperationCanBeExecuted));
            bFalseDetection.AddDataBindings("Enabled", _viewModel, nameof(QuarantineViewModel.SingleOperationCanBeExecuted));
            bRescanAll.AddDataBindings("Enabled", _viewModel, nameof(QuarantineViewModel.MultipleOperationCanBeExecuted));

            bRestore.Click += (sender, argv) => _viewModel.RestoreItems();
            bDelete.Click += (sender, argv) => _viewModel.DeleteItems();
            bFalseDetection.Click += (sender, argv) => _viewModel.ReportFalseDetection();
            bRescanAll.Click += (sender, argv) => _viewModel.Rescan();
        }
        
        private void GridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // GetSelectedRows returns row handles, and GetRow maps each handle to its bound
            // object. For example, selecting the first and third rows gives handles 0 and 2, which
            // become two item view models. With nothing selected, an empty list is passed on.
            var selectedItems = gvQuarantine.GetSelectedRows().Select(selectedRow => (QuarantineItemViewModel) gvQuarantine.GetRow(selectedRow)).ToList();
            _viewModel.Select(selectedItems);
        }

        private void Quarantine_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // This string must match gcSource.FieldName. Every other column keeps its default
            // drawing.
            if (e.Column.FieldName != "Source")
                return;

            var cellInfo = e.Cell as GridCellInfo;
            // Both casts use as, so a cell that is not a grid cell or not a text editor is left
            // unchanged.
            var editInfo = (cellInfo?.ViewInfo as TextEditViewInfo);
            if (editInfo != null)
            {
                // Replaces riteSource's default file image with the icon looked up from the cell's
                // display text. This runs on every draw of a Source cell. Cells whose ViewInfo is
                // not a TextEditViewInfo keep the default image, as do all cells where the Windows
                // shell cannot be called.
                try
                {
                    editInfo.ContextImage = IconService.GetFileIcon(gvQuarantine.GetRowCellDisplayText(e.RowHandle, e.Column), IconService.IconSize.Small).ToBitmap();
                }
                catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
                {
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components holds the tooltip controller, the timer and the context menu. When
                // disposing is false, managed objects are not touched.
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout group lcgQuarantine places the description, the grid, the button row and the
        /// status row. The Close button gets no click handler in LoadData and only sets
        /// DialogResult.Cancel. CustomDrawCell is attached here, so icon drawing is active as soon
        /// as the grid exists.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ttController = new ToolTipController(components);
            lcQuarantine = new LayoutControl();
            cLoading = new LoadingCircle();
            bRestore = new CustomButton();
            bRescanAll = new CustomButton();
            bBack = new CustomButton();
            gcQuarantine = new DevExpress.XtraGrid.GridControl();
            gvQuarantine = new DevExpress.XtraGrid.Views.Grid.GridView();
            gcSource = new GridColumn();
            riteSource = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gcDetection = new GridColumn();
            gcRiskLevel = new GridColumn();
            gcFoundTime = new GridColumn();
            gcSubmitted = new GridColumn();
            bFalseDetection = new CustomButton();
            bDelete = new CustomButton();
            lcDescription = new LabelControl();
            lcgQuarantine = new LayoutControlGroup();
            lciDescription = new LayoutControlItem();
            lciQuarantine = new LayoutControlItem();
            lciGrid = new LayoutControlItem();
            lciFalseDetection = new LayoutControlItem();
            lciRescan = new LayoutControlItem();
            lciBack = new LayoutControlItem();
            lciStatus = new LayoutControlItem();
            lciRestore = new LayoutControlItem();
            refreshTimer = new Timer(components);
            cmsMain = new ContextMenuStrip(components);
            tsmiDelete = new ToolStripMenuItem();
            ((ISupportInitialize)lcQuarantine).BeginInit();
            lcQuarantine.SuspendLayout();
            ((ISupportInitialize)gcQuarantine).BeginInit();
            ((ISupportInitialize)gvQuarantine).BeginInit();
            ((ISupportInitialize)riteSource).BeginInit();
            ((ISupportInitialize)lcgQuarantine).BeginInit();
            ((ISupportInitialize)lciDescription).BeginInit();
            ((ISupportInitialize)lciQuarantine).BeginInit();
            ((ISupportInitialize)lciGrid).BeginInit();
            ((ISupportInitialize)lciFalseDetection).BeginInit();
            ((ISupportInitialize)lciRescan).BeginInit();
            ((ISupportInitialize)lciBack).BeginInit();
            ((ISupportInitialize)lciStatus).BeginInit();
            ((ISupportInitialize)lciRestore).BeginInit();
            cmsMain.SuspendLayout();
            SuspendLayout();
            // 
            // ttController
            // 
            ttController.Appearance.BackColor = Color.White;
            ttController.Appearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ttController.Appearance.Options.UseBackColor = true;
            ttController.Appearance.Options.UseFont = true;
            ttController.CloseOnClick = DefaultBoolean.False;
            ttController.ShowBeak = true;
            ttController.ShowShadow = false;
            ttController.ToolTipLocation = ToolTipLocation.BottomLeft;
            ttController.ToolTipType = ToolTipType.SuperTip;
            // 
            // lcQuarantine
            // 
            lcQuarantine.AllowCustomization = false;
            lcQuarantine.Appearance.Control.ForeColor = Color.FromArgb(107, 107, 107);
            lcQuarantine.Appearance.Control.Options.UseForeColor = true;
            lcQuarantine.Controls.Add(cLoading);
            lcQuarantine.Controls.Add(bRestore);
            lcQuarantine.Controls.Add(bRescanAll);
            lcQuarantine.Controls.Add(bBack);
            lcQuarantine.Controls.Add(gcQuarantine);
            lcQuarantine.Controls.Add(bFalseDetection);
            lcQuarantine.Controls.Add(bDelete);
            lcQuarantine.Controls.Add(lcDescription);
            lcQuarantine.Dock = DockStyle.Fill;
            lcQuarantine.Font = new Font("Microsoft Sans Serif", 8.25F);
            lcQuarantine.Location = new Point(0, 0);
            lcQuarantine.Name = "lcQuarantine";
            lcQuarantine.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(772, 376, 507, 637);
            lcQuarantine.Root = lcgQuarantine;
            lcQuarantine.Size = new Size(1126, 524);
            lcQuarantine.TabIndex = 40;
            lcQuarantine.Text = "layoutControl1";
            // 
            // cLoading
            // 
            cLoading.Active = false;
            cLoading.ActiveOnce = false;
            cLoading.Color = Color.DarkGray;
            cLoading.InnerCircleRadius = 8;
            cLoading.Location = new Point(26, 460);
            cLoading.MaximumSize = new Size(40, 0);
            cLoading.Name = "cLoading";
            cLoading.NumberSpoke = 10;
            cLoading.OuterCircleRadius = 10;
            cLoading.RotationSpeed = 360;
            cLoading.Size = new Size(40, 38);
            cLoading.SpokeThickness = 4;
            cLoading.TabIndex = 87;
            cLoading.Text = "Scanning network...";
            // 
            // bRestore
            // 
            bRestore.Anchor = AnchorStyles.Bottom;
            bRestore.Appearance.Font = new Font("Segoe UI", 10.5F);
            bRestore.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bRestore.Appearance.Options.UseFont = true;
            bRestore.Appearance.Options.UseForeColor = true;
            bRestore.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bRestore.AppearanceDisabled.Options.UseForeColor = true;
            bRestore.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bRestore.AppearanceHovered.Options.UseForeColor = true;
            bRestore.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bRestore.AppearancePressed.Options.UseForeColor = true;
            bRestore.CustomStyle = CustomStyle.Invert;
            bRestore.Location = new Point(33, 413);
            bRestore.MaximumSize = new Size(130, 34);
            bRestore.MinimumSize = new Size(130, 34);
            bRestore.Name = "bRestore";
            bRestore.Size = new Size(130, 34);
            bRestore.StyleController = lcQuarantine;
            bRestore.TabIndex = 86;
            bRestore.Text = "Restore";
            // 
            // bRescanAll
            // 
            bRescanAll.Anchor = AnchorStyles.Bottom;
            bRescanAll.Appearance.Font = new Font("Segoe UI", 10.5F);
            bRescanAll.Appearance.ForeColor = Color.White;
            bRescanAll.Appearance.Options.UseFont = true;
            bRescanAll.Appearance.Options.UseForeColor = true;
            bRescanAll.AppearanceDisabled.ForeColor = Color.White;
            bRescanAll.AppearanceDisabled.Options.UseForeColor = true;
            bRescanAll.AppearanceHovered.ForeColor = Color.White;
            bRescanAll.AppearanceHovered.Options.UseForeColor = true;
            bRescanAll.AppearancePressed.ForeColor = Color.White;
            bRescanAll.AppearancePressed.Options.UseForeColor = true;
            bRescanAll.Location = new Point(813, 413);
            bRescanAll.MaximumSize = new Size(130, 34);
            bRescanAll.MinimumSize = new Size(130, 34);
            bRescanAll.Name = "bRescanAll";
            bRescanAll.Size = new Size(130, 34);
            bRescanAll.StyleController = lcQuarantine;
            bRescanAll.TabIndex = 85;
            bRescanAll.Text = "Re-scan all";
            // 
            // bBack
            // 
            bBack.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            bBack.Appearance.Font = new Font("Segoe UI", 10.5F);
            bBack.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bBack.Appearance.Options.UseFont = true;
            bBack.Appearance.Options.UseForeColor = true;
            bBack.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bBack.AppearanceDisabled.Options.UseForeColor = true;
            bBack.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bBack.AppearanceHovered.Options.UseForeColor = true;
            bBack.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bBack.AppearancePressed.Options.UseForeColor = true;
            bBack.CustomStyle = CustomStyle.Invert;
            bBack.DialogResult = DialogResult.Cancel;
            bBack.Location = new Point(963, 413);
            bBack.MaximumSize = new Size(130, 34);
            bBack.MinimumSize = new Size(130, 34);
            bBack.Name = "bBack";
            bBack.Size = new Size(130, 34);
            bBack.StyleController = lcQuarantine;
            bBack.TabIndex = 84;
            bBack.Text = "Close";
            // 
            // gcQuarantine
            // 
            gcQuarantine.EmbeddedNavigator.Buttons.Append.Visible = false;
            gcQuarantine.EmbeddedNavigator.Buttons.Remove.Visible = false;
            gcQuarantine.Location = new Point(33, 69);
            gcQuarantine.LookAndFeel.SkinName = "TorteTec";
            gcQuarantine.MainView = gvQuarantine;
            gcQuarantine.Name = "gcQuarantine";
            gcQuarantine.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { riteSource });
            gcQuarantine.Size = new Size(1060, 324);
            gcQuarantine.TabIndex = 4;
            gcQuarantine.ViewCollection.AddRange(new BaseView[] { gvQuarantine });
            // 
            // gvQuarantine
            // 
            gvQuarantine.ActiveFilterEnabled = false;
            gvQuarantine.Appearance.ColumnFilterButton.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.ColumnFilterButton.Options.UseFont = true;
            gvQuarantine.Appearance.ColumnFilterButtonActive.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            gvQuarantine.Appearance.CustomizationFormHint.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.CustomizationFormHint.Options.UseFont = true;
            gvQuarantine.Appearance.DetailTip.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.DetailTip.Options.UseFont = true;
            gvQuarantine.Appearance.Empty.BackColor = Color.White;
            gvQuarantine.Appearance.Empty.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.Empty.Options.UseBackColor = true;
            gvQuarantine.Appearance.Empty.Options.UseFont = true;
            gvQuarantine.Appearance.EvenRow.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.EvenRow.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.EvenRow.Options.UseFont = true;
            gvQuarantine.Appearance.EvenRow.Options.UseForeColor = true;
            gvQuarantine.Appearance.FilterCloseButton.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.FilterCloseButton.Options.UseFont = true;
            gvQuarantine.Appearance.FilterPanel.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.FilterPanel.Options.UseFont = true;
            gvQuarantine.Appearance.FixedLine.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.FixedLine.Options.UseFont = true;
            gvQuarantine.Appearance.FocusedCell.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.FocusedCell.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.FocusedCell.Options.UseFont = true;
            gvQuarantine.Appearance.FocusedCell.Options.UseForeColor = true;
            gvQuarantine.Appearance.FocusedRow.BackColor = Color.FromArgb(217, 239, 255);
            gvQuarantine.Appearance.FocusedRow.BackColor2 = Color.FromArgb(217, 239, 255);
            gvQuarantine.Appearance.FocusedRow.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.FocusedRow.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.FocusedRow.Options.UseBackColor = true;
            gvQuarantine.Appearance.FocusedRow.Options.UseFont = true;
            gvQuarantine.Appearance.FocusedRow.Options.UseForeColor = true;
            gvQuarantine.Appearance.FooterPanel.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.FooterPanel.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.FooterPanel.Options.UseFont = true;
            gvQuarantine.Appearance.FooterPanel.Options.UseForeColor = true;
            gvQuarantine.Appearance.GroupButton.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.GroupButton.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.GroupButton.Options.UseFont = true;
            gvQuarantine.Appearance.GroupButton.Options.UseForeColor = true;
            gvQuarantine.Appearance.GroupFooter.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.GroupFooter.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.GroupFooter.Options.UseFont = true;
            gvQuarantine.Appearance.GroupFooter.Options.UseForeColor = true;
            gvQuarantine.Appearance.GroupPanel.BackColor = Color.White;
            gvQuarantine.Appearance.GroupPanel.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.GroupPanel.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.GroupPanel.Options.UseBackColor = true;
            gvQuarantine.Appearance.GroupPanel.Options.UseFont = true;
            gvQuarantine.Appearance.GroupPanel.Options.UseForeColor = true;
            gvQuarantine.Appearance.GroupRow.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.GroupRow.Options.UseFont = true;
            gvQuarantine.Appearance.HeaderPanel.BorderColor = Color.White;
            gvQuarantine.Appearance.HeaderPanel.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.HeaderPanel.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.HeaderPanel.Options.UseBorderColor = true;
            gvQuarantine.Appearance.HeaderPanel.Options.UseFont = true;
            gvQuarantine.Appearance.HeaderPanel.Options.UseForeColor = true;
            gvQuarantine.Appearance.HideSelectionRow.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.HideSelectionRow.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.HideSelectionRow.Options.UseFont = true;
            gvQuarantine.Appearance.HideSelectionRow.Options.UseForeColor = true;
            gvQuarantine.Appearance.HorzLine.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.HorzLine.Options.UseFont = true;
            gvQuarantine.Appearance.OddRow.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.OddRow.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.OddRow.Options.UseFont = true;
            gvQuarantine.Appearance.OddRow.Options.UseForeColor = true;
            gvQuarantine.Appearance.Preview.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.Preview.Options.UseFont = true;
            gvQuarantine.Appearance.Row.BackColor = Color.White;
            gvQuarantine.Appearance.Row.BackColor2 = Color.White;
            gvQuarantine.Appearance.Row.Font = new Font("Segoe UI", 10.5F);
            gvQuarantine.Appearance.Row.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.Row.Options.UseBackColor = true;
            gvQuarantine.Appearance.Row.Options.UseFont = true;
            gvQuarantine.Appearance.Row.Options.UseForeColor = true;
            gvQuarantine.Appearance.RowSeparator.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.RowSeparator.ForeColor = Color.White;
            gvQuarantine.Appearance.RowSeparator.Options.UseFont = true;
            gvQuarantine.Appearance.RowSeparator.Options.UseForeColor = true;
            gvQuarantine.Appearance.SelectedRow.BackColor = Color.FromArgb(217, 239, 255);
            gvQuarantine.Appearance.SelectedRow.BackColor2 = Color.FromArgb(217, 239, 255);
            gvQuarantine.Appearance.SelectedRow.Font = new Font("Segoe UI", 10.5F);
            gvQuarantine.Appearance.SelectedRow.ForeColor = Color.FromArgb(64, 64, 64);
            gvQuarantine.Appearance.SelectedRow.Options.UseBackColor = true;
            gvQuarantine.Appearance.SelectedRow.Options.UseFont = true;
            gvQuarantine.Appearance.SelectedRow.Options.UseForeColor = true;
            gvQuarantine.Appearance.TopNewRow.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.TopNewRow.Options.UseFont = true;
            gvQuarantine.Appearance.VertLine.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.VertLine.ForeColor = Color.White;
            gvQuarantine.Appearance.VertLine.Options.UseFont = true;
            gvQuarantine.Appearance.VertLine.Options.UseForeColor = true;
            gvQuarantine.Appearance.ViewCaption.Font = new Font("Segoe UI", 8.25F);
            gvQuarantine.Appearance.ViewCaption.Options.UseFont = true;
            gvQuarantine.Columns.AddRange(new GridColumn[] { gcSource, gcDetection, gcRiskLevel, gcFoundTime, gcSubmitted });
            gvQuarantine.FocusRectStyle = DrawFocusRectStyle.None;
            gvQuarantine.GridControl = gcQuarantine;
            gvQuarantine.Name = "gvQuarantine";
            gvQuarantine.OptionsBehavior.AllowAddRows = DefaultBoolean.False;
            gvQuarantine.OptionsBehavior.AllowDeleteRows = DefaultBoolean.False;
            gvQuarantine.OptionsBehavior.Editable = false;
            gvQuarantine.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            gvQuarantine.OptionsBehavior.ReadOnly = true;
            gvQuarantine.OptionsCustomization.AllowFilter = false;
            gvQuarantine.OptionsCustomization.AllowGroup = false;
            gvQuarantine.OptionsHint.ShowCellHints = false;
            gvQuarantine.OptionsHint.ShowColumnHeaderHints = false;
            gvQuarantine.OptionsHint.ShowFooterHints = false;
            gvQuarantine.OptionsSelection.EnableAppearanceFocusedCell = false;
            gvQuarantine.OptionsSelection.EnableAppearanceHideSelection = false;
            gvQuarantine.OptionsSelection.MultiSelect = true;
            gvQuarantine.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.False;
            gvQuarantine.OptionsSelection.UseIndicatorForSelection = false;
            gvQuarantine.OptionsView.ColumnAutoWidth = false;
            gvQuarantine.OptionsView.ShowGroupPanel = false;
            gvQuarantine.OptionsView.ShowIndicator = false;
            gvQuarantine.CustomDrawCell += Quarantine_CustomDrawCell;
            // 
            // gcSource
            // 
            gcSource.AppearanceCell.Font = new Font("Segoe UI", 8.25F);
            gcSource.AppearanceCell.Options.UseFont = true;
            gcSource.AppearanceHeader.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            gcSource.AppearanceHeader.Options.UseFont = true;
            gcSource.Caption = "Source";
            gcSource.ColumnEdit = riteSource;
            gcSource.FieldName = "Source";
            gcSource.MinWidth = 200;
            gcSource.Name = "gcSource";
            gcSource.Visible = true;
            gcSource.VisibleIndex = 0;
            gcSource.Width = 559;
            // 
            // riteSource
            // 
            riteSource.AutoHeight = false;
            riteSource.ContextImage = Properties.Resources.default_file;
            riteSource.Name = "riteSource";
            riteSource.ReadOnly = true;
            // 
            // gcDetection
            // 
            gcDetection.AppearanceCell.Font = new Font("Segoe UI", 8.25F);
            gcDetection.AppearanceCell.ForeColor = Color.FromArgb(3, 133, 198);
            gcDetection.AppearanceCell.Options.UseFont = true;
            gcDetection.AppearanceCell.Options.UseForeColor = true;
            gcDetection.AppearanceHeader.Font = new Font("Segoe UI", 8.25F);
            gcDetection.AppearanceHeader.Options.UseFont = true;
            gcDetection.Caption = "Detection";
            gcDetection.FieldName = "Detection";
            gcDetection.Name = "gcDetection";
            gcDetection.Visible = true;
            gcDetection.VisibleIndex = 1;
            gcDetection.Width = 169;
            // 
            // gcRiskLevel
            // 
            gcRiskLevel.AppearanceCell.Font = new Font("Segoe UI", 8.25F);
            gcRiskLevel.AppearanceCell.Options.UseFont = true;
            gcRiskLevel.AppearanceHeader.Font = new Font("Segoe UI", 8.25F);
            gcRiskLevel.AppearanceHeader.Options.UseFont = true;
            gcRiskLevel.Caption = "Risk";
            gcRiskLevel.FieldName = "Risk";
            gcRiskLevel.Name = "gcRiskLevel";
            gcRiskLevel.Visible = true;
            gcRiskLevel.VisibleIndex = 2;
            gcRiskLevel.Width = 94;
            // 
            // gcFoundTime
            // 
            gcFoundTime.AppearanceCell.Font = new Font("Segoe UI", 8.25F);
            gcFoundTime.AppearanceCell.Options.UseFont = true;
            gcFoundTime.AppearanceHeader.Font = new Font("Segoe UI", 8.25F);
            gcFoundTime.AppearanceHeader.Options.UseFont = true;
            gcFoundTime.Caption = "Date";
            gcFoundTime.FieldName = "FoundTime";
            gcFoundTime.Name = "gcFoundTime";
            gcFoundTime.Visible = true;
            gcFoundTime.VisibleIndex = 3;
            gcFoundTime.Width = 120;
            // 
            // gcSubmitted
            // 
            gcSubmitted.AppearanceCell.Font = new Font("Segoe UI", 8.25F);
            gcSubmitted.AppearanceCell.Options.UseFont = true;
            gcSubmitted.AppearanceHeader.Font = new Font("Segoe UI", 8.25F);
            gcSubmitted.AppearanceHeader.Options.UseFont = true;
            gcSubmitted.Caption = "Submitted";
            gcSubmitted.FieldName = "Submitted";
            gcSubmitted.Name = "gcSubmitted";
            gcSubmitted.Visible = true;
            gcSubmitted.VisibleIndex = 4;
            gcSubmitted.Width = 112;
            // 
            // bFalseDetection
            // 
            bFalseDetection.Appearance.Font = new Font("Segoe UI", 10.5F);
            bFalseDetection.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bFalseDetection.Appearance.Options.UseFont = true;
            bFalseDetection.Appearance.Options.UseForeColor = true;
            bFalseDetection.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bFalseDetection.AppearanceDisabled.Options.UseForeColor = true;
            bFalseDetection.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bFalseDetection.AppearanceHovered.Options.UseForeColor = true;
            bFalseDetection.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bFalseDetection.AppearancePressed.Options.UseForeColor = true;
            bFalseDetection.CustomStyle = CustomStyle.Invert;
            bFalseDetection.Location = new Point(333, 413);
            bFalseDetection.MaximumSize = new Size(130, 34);
            bFalseDetection.MinimumSize = new Size(130, 34);
            bFalseDetection.Name = "bFalseDetection";
            bFalseDetection.Size = new Size(130, 34);
            bFalseDetection.StyleController = lcQuarantine;
            bFalseDetection.TabIndex = 83;
            bFalseDetection.Text = "False detection";
            // 
            // bDelete
            // 
            bDelete.Appearance.Font = new Font("Segoe UI", 10.5F);
            bDelete.Appearance.ForeColor = Color.FromArgb(3, 133, 198);
            bDelete.Appearance.Options.UseFont = true;
            bDelete.Appearance.Options.UseForeColor = true;
            bDelete.AppearanceDisabled.ForeColor = Color.FromArgb(203, 232, 249);
            bDelete.AppearanceDisabled.Options.UseForeColor = true;
            bDelete.AppearanceHovered.ForeColor = Color.FromArgb(4, 169, 251);
            bDelete.AppearanceHovered.Options.UseForeColor = true;
            bDelete.AppearancePressed.ForeColor = Color.FromArgb(2, 101, 151);
            bDelete.AppearancePressed.Options.UseForeColor = true;
            bDelete.CustomStyle = CustomStyle.Invert;
            bDelete.Location = new Point(183, 413);
            bDelete.MaximumSize = new Size(130, 34);
            bDelete.MinimumSize = new Size(130, 34);
            bDelete.Name = "bDelete";
            bDelete.Size = new Size(130, 34);
            bDelete.StyleController = lcQuarantine;
            bDelete.TabIndex = 5;
            bDelete.Text = "Delete";
            // 
            // lcDescription
            // 
            lcDescription.Appearance.Font = new Font("Segoe UI", 10.5F);
            lcDescription.Appearance.Options.UseFont = true;
            lcDescription.Location = new Point(33, 30);
            lcDescription.Name = "lcDescription";
            lcDescription.Size = new Size(860, 19);
            lcDescription.StyleController = lcQuarantine;
            lcDescription.TabIndex = 40;
            lcDescription.Text = "Note: Quarantine is a safe place for detected objects where then can`t do any harm. Select an object and click \"Delete\" to delete permanently.";
            // 
            // lcgQuarantine
            // 
            lcgQuarantine.EnableIndentsWithoutBorders = DefaultBoolean.True;
            lcgQuarantine.GroupBordersVisible = false;
            lcgQuarantine.Items.AddRange(new BaseLayoutItem[] { lciDescription, lciQuarantine, lciGrid, lciFalseDetection, lciRescan, lciBack, lciStatus, lciRestore });
            lcgQuarantine.Location = new Point(0, 0);
            lcgQuarantine.Name = "Root";
            lcgQuarantine.OptionsItemText.TextToControlDistance = 20;
            lcgQuarantine.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            lcgQuarantine.Size = new Size(1126, 524);
            lcgQuarantine.TextVisible = false;
            // 
            // lciDescription
            // 
            lciDescription.Control = lcDescription;
            lciDescription.Location = new Point(0, 0);
            lciDescription.Name = "lciDescription";
            lciDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciDescription.Size = new Size(1080, 39);
            lciDescription.TextSize = new Size(0, 0);
            lciDescription.TextVisible = false;
            // 
            // lciQuarantine
            // 
            lciQuarantine.Control = bDelete;
            lciQuarantine.ControlAlignment = ContentAlignment.MiddleRight;
            lciQuarantine.Location = new Point(150, 383);
            lciQuarantine.Name = "lciQuarantine";
            lciQuarantine.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciQuarantine.Size = new Size(150, 54);
            lciQuarantine.TextSize = new Size(0, 0);
            lciQuarantine.TextVisible = false;
            // 
            // lciGrid
            // 
            lciGrid.Control = gcQuarantine;
            lciGrid.Location = new Point(0, 39);
            lciGrid.Name = "lciGrid";
            lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciGrid.Size = new Size(1080, 344);
            lciGrid.TextSize = new Size(0, 0);
            lciGrid.TextVisible = false;
            // 
            // lciFalseDetection
            // 
            lciFalseDetection.Control = bFalseDetection;
            lciFalseDetection.Location = new Point(300, 383);
            lciFalseDetection.Name = "lciFalseDetection";
            lciFalseDetection.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciFalseDetection.Size = new Size(150, 54);
            lciFalseDetection.TextSize = new Size(0, 0);
            lciFalseDetection.TextVisible = false;
            // 
            // lciRescan
            // 
            lciRescan.Control = bRescanAll;
            lciRescan.ControlAlignment = ContentAlignment.MiddleRight;
            lciRescan.Location = new Point(450, 383);
            lciRescan.Name = "lciRescan";
            lciRescan.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciRescan.Size = new Size(480, 54);
            lciRescan.SizeConstraintsType = SizeConstraintsType.SupportHorzAlignment;
            lciRescan.TextSize = new Size(0, 0);
            lciRescan.TextVisible = false;
            // 
            // lciBack
            // 
            lciBack.Control = bBack;
            lciBack.ControlAlignment = ContentAlignment.TopRight;
            lciBack.Location = new Point(930, 383);
            lciBack.Name = "lciBack";
            lciBack.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciBack.Size = new Size(150, 54);
            lciBack.TextSize = new Size(0, 0);
            lciBack.TextVisible = false;
            // 
            // lciStatus
            // 
            lciStatus.Control = cLoading;
            lciStatus.Location = new Point(0, 437);
            lciStatus.MaxSize = new Size(0, 50);
            lciStatus.MinSize = new Size(26, 40);
            lciStatus.Name = "lciStatus";
            lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            lciStatus.Size = new Size(1080, 44);
            lciStatus.SizeConstraintsType = SizeConstraintsType.Custom;
            lciStatus.TextSize = new Size(0, 0);
            lciStatus.TextVisible = false;
            // 
            // lciRestore
            // 
            lciRestore.Control = bRestore;
            lciRestore.Location = new Point(0, 383);
            lciRestore.Name = "lciRestore";
            lciRestore.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciRestore.Size = new Size(150, 54);
            lciRestore.TextSize = new Size(0, 0);
            lciRestore.TextVisible = false;
            // 
            // cmsMain
            // 
            cmsMain.Items.AddRange(new ToolStripItem[] { tsmiDelete });
            cmsMain.Name = "_cmsMain";
            cmsMain.Size = new Size(126, 26);
            // 
            // tsmiDelete
            // 
            tsmiDelete.Name = "tsmiDelete";
            tsmiDelete.Size = new Size(125, 22);
            tsmiDelete.Text = "Invalidate";
            // 
            // QuarantineControl
            // 
            Appearance.BackColor = Color.White;
            Appearance.Font = new Font("Segoe UI", 10.5F);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(8F, 19F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(lcQuarantine);
            Margin = new Padding(3, 4, 3, 4);
            Name = "QuarantineControl";
            Size = new Size(1126, 524);
            ((ISupportInitialize)lcQuarantine).EndInit();
            lcQuarantine.ResumeLayout(false);
            ((ISupportInitialize)gcQuarantine).EndInit();
            ((ISupportInitialize)gvQuarantine).EndInit();
            ((ISupportInitialize)riteSource).EndInit();
            ((ISupportInitialize)lcgQuarantine).EndInit();
            ((ISupportInitialize)lciDescription).EndInit();
            ((ISupportInitialize)lciQuarantine).EndInit();
            ((ISupportInitialize)lciGrid).EndInit();
            ((ISupportInitialize)lciFalseDetection).EndInit();
            ((ISupportInitialize)lciRescan).EndInit();
            ((ISupportInitialize)lciBack).EndInit();
            ((ISupportInitialize)lciStatus).EndInit();
            ((ISupportInitialize)lciRestore).EndInit();
            cmsMain.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
