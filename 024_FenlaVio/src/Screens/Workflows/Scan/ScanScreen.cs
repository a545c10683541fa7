/*
 * Shows three scan presets as clickable cards and starts a scan task against the computers and
 * computer groups held by the workflow. LoadData reads the configured on-completion mode into
 * _scanSettings, shows the target count and enables the cards only when targets exist. It then
 * fills _scheduledGridScans, which is the grid's data source. A card click maps the hit row back
 * into that list: the custom preset switches to another screen, and the other presets build an
 * argument list and hand it to GuiContext.RunTask, whose continuation executes the created task.
 * Changing the on-completion dropdown saves an infection action and a shutdown flag to client
 * settings, and BuildArgumentList reads both back.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.Events;
using DevExpress.XtraLayout;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Model;
using FenlaVio.Workflow.Definitions;
using BranoMex.Entities.Db.Config;
using BranoMex.Interop.Scan;

namespace FenlaVio.Screens.Workflows.Scan
{
    internal class ScanScreen : FenlaVio.Screens.Common.Screen
    {
        #region Private fields
        /// <summary>
        /// Source of the scan targets used for the count label, for enabling the cards and for the
        /// task arguments; it is also passed on to StartCustomScanScreen.
        /// </summary>
        private readonly Workflow.Definitions.Scan _workflow;
        /// <summary>
        /// Grid row handles are used directly as indexes into this list, so the order of the adds
        /// in LoadData decides which card starts which preset.
        /// </summary>
        private readonly List<ScanItem> _scheduledGridScans = new List<ScanItem>();
        /// <summary>
        /// Holds the chosen on-completion mode and exposes the InfectionAction and ShutdownComputer
        /// values derived from it.
        /// </summary>
        private readonly ScanComletionSettings _scanSettings = new ScanComletionSettings();
        #endregion

        #region Constructor
        public ScanScreen(Workflow.Definitions.Scan workflow, ScreenController screenController) : base(screenController.GuiContext)
        {
            Contract.NotNull(new { workflow, screenController });
            _workflow = workflow;
            ScreenController = screenController;

            InitializeComponent();
            SetBestSize(520, 550);
        }
        #endregion

        #region Overrides of Screen
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Set after base.OnLoad so the card grid, rather than another control, has focus when
            // the screen opens.
            ActiveControl = gcScheduledScans;
        }

        public override Control FirstControl
        {
            get { return gcScheduledScans; }
        }

        protected override void LoadLanguage()
        {
            lblSelComputersCount.Text = GuiContext.Tools.GetString(Localization.ScanScreen.SelectedComputersCount);
            ttController.SetToolTip(_pbHelpComputers, GuiContext.Tools.GetString(Localization.ScanScreen.ComputersHelpText));
        }

        protected override void LoadData()
        {
            // Falls back to ComputerShutdown when the configuration has no usable value for this
            // entry.
            _scanSettings.SetScanCompletionSettings(ConfigurationHelper.ApplicationConfiguration
                .GetEnumValue(ApplicationConfigEntry.ScannerSettings.OnScanCompletion, OnScanCompletionMode.ComputerShutdown));

            _tbComputersNumber.Text = _workflow.Options.Targets.Computers.Count.ToString();
            // Assigning EditValue raises EditValueChanged, so the loaded mode also passes through
            // OnScanCompletion_EditValueChanged and its two saves.
            lueOnScanCompletion.EditValue = _scanSettings.GetScanComletionSettings();

            // With no targets the whole card grid is disabled, so neither Scans_Click path can
            // start a scan.
            CheckScanEnabled();

            // Added in the order Quick, Smart, CustomScan, which gives row handles 0, 1 and 2.
            _scheduledGridScans.Add(new ScanItem
            {
                ScanType = ScanPreset.Quick,
                ScanTitle = GuiContext.Tools.GetString(Localization.ScanScreen.QuickScan),
                Comments = GuiContext.Tools.GetString(Localization.ScanScreen.QuickScanComment),
                Image = Properties.Resources.scan_quick
            });

            _scheduledGridScans.Add(new ScanItem
            {
                ScanType = ScanPreset.Smart,
                ScanTitle = GuiContext.Tools.GetString(Localization.ScanScreen.MalwareScan),
                Comments = GuiContext.Tools.GetString(Localization.ScanScreen.MalwareScanComment),
                Image = Properties.Resources.scan_smart
            });

            _scheduledGridScans.Add(new ScanItem
            {
                ScanType = ScanPreset.CustomScan,
                ScanTitle = GuiContext.Tools.GetString(Localization.ScanScreen.CustomScan),
                Comments = GuiContext.Tools.GetString(Localization.ScanScreen.CustomScanComment),
                Image = Properties.Resources.scan_cusom
            });

            gcScheduledScans.DataSource = _scheduledGridScans;
            // Entries are bound with ValueMember "Key" and DisplayMember "Value", so EditValue
            // holds the dictionary key that the change handler casts to OnScanCompletionMode.
            lueOnScanCompletion.SetUpDataSourceAndDropDownRows(StaticListCreator.CreateOnScanCompletionModeDictionary(GuiContext.Tools));
        }
        #endregion

        #region GUI
        private bool CanScan()
        {
            return !_workflow.Options.Targets.IsEmpty;
        }

        private void CheckScanEnabled()
        {
            // Routes the enable-state change through GuiContext.ChangeGuiControls instead of
            // setting it directly.
            GuiContext.ChangeGuiControls(_ => { gcScheduledScans.Enabled = CanScan(); });
        }

        private void RunScan(ScanPreset scanPreset)
        {
            // The target computers and groups are taken from the workflow options and assigned to
            // the arguments' Targets.
            var arguments = new ScanTaskArguments(Operation.Scan, BuildArgumentList(scanPreset))
            {
                Targets =
                {
                    Computers = _workflow.Options.Targets.Computers,
                    ComputerGroups = _workflow.Options.Targets.ComputerGroups
                }
            };

            // The first lambda creates the task on the service side; once created, the last lambda
            // wraps it in RunScanTaskArguments and asks the executor to run it.
            GuiContext.RunTask(s => s.CreateScanTask(arguments),
                ScreenController,
                Localization.ScanScreen.StartingScan,
                task => GuiContext.Proxy.Executor.Execute(s => s.ExecuteScanTask(new RunScanTaskArguments(task))));
        }

        /// <summary>
        /// Builds seven values: alerts are always DETECT_ALL, the include and exclude lists are
        /// always empty, and the infection action and shutdown flag come from the client settings
        /// written by OnScanCompletion_EditValueChanged.
        /// </summary>
        private List<OperationArgumentValue> BuildArgumentList(ScanPreset scanPreset)
        {
            return new List<OperationArgumentValue>
            {
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.Alert.OperationArgumentId,
                    Value = DetectionFilter.DETECT_ALL.ToString()
                },
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.ScanPreset.OperationArgumentId,
                    Value = scanPreset.ToString()
                },
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.ScanSettings.OperationArgumentId,
                    Value = GetScanSettings(scanPreset).Serialize()
                },
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.ExcludeList.OperationArgumentId,
                    Value = string.Empty
                },
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.IncludeList.OperationArgumentId,
                    Value = string.Empty
                },
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.InfectScanAction.OperationArgumentId,
                    Value = ClientSettings.ApplicationScanSettings.GetScanInfectionScanAction(GuiContext).ToString()
                },
                new OperationArgumentValue
                {
                    OperationArgumentId = OperationArgument.Scan.ShutdownComputer.OperationArgumentId,
                    Value = ClientSettings.ApplicationScanSettings.GetShutdownComputer(GuiContext).ToString()
                }
            };
        }

        /// <summary>
        /// Each supported preset maps to its own parameter object, which BuildArgumentList
        /// serializes; any other ScanPreset value throws ArgumentOutOfRangeException, so a new
        /// preset needs a case here.
        /// </summary>
        private static ScanParameters GetScanSettings(ScanPreset scanType)
        {
            switch (scanType)
            {
                case ScanPreset.Quick:
                    return new QuickScanParameters();

                case ScanPreset.Smart:
                    return new MalwareScanParameters();

                case ScanPreset.CustomScan:
                    return new CustomScanParameters();

                default:
                    throw new ArgumentOutOfRangeException("scanType", scanType, null);
            }
        }
        #endregion

        #region Events
        private void Scans_Click(object sender, EventArgs e)
        {
            // Click gives no coordinates, so the current mouse position is converted to grid
            // client coordinates and hit-tested against the layout view.
            var hInfo = lvScans.CalcHitInfo(gcScheduledScans.PointToClient(MousePosition));
            // Clicks outside a field, or on a negative (non-data) row handle, are ignored.
            if (!hInfo.InField || hInfo.RowHandle < 0) return;

            // The row handle can index the list because sorting and filtering are turned off in
            // the view; for example, handle 1 gives the Smart item.
            var row = _scheduledGridScans[hInfo.RowHandle];
            var scanType = row.ScanType;

            switch (scanType)
            {
                // The custom preset starts nothing here; it replaces this screen with
                // StartCustomScanScreen, which receives the same workflow.
                case ScanPreset.CustomScan:
                    ScreenController.Switch(() => new StartCustomScanScreen(_workflow, ScreenController));
                    break;
                default:
                    RunScan(scanType);
                    break;
            }
        }

        private void Scans_CustomDrawCardBackground(object sender, LayoutViewCustomDrawCardBackgroundEventArgs e)
        {
            // Paints every card background with the shared blue border colour.
            e.CustomDrawLayoutViewBackground(GuiSettings.BlueBorderColor);
        }

        private void OnScanCompletion_EditValueChanged(object sender, EventArgs e)
        {
            // The mode is stored first, because the two saves that follow read the InfectionAction
            // and ShutdownComputer values derived from it.
            _scanSettings.SetScanCompletionSettings((OnScanCompletionMode) lueOnScanCompletion.EditValue);
            ClientSettings.ApplicationScanSettings.SaveScanInfectionAction(
                GuiContext, (InfectScanAction) _scanSettings.InfectionAction);
            ClientSettings.ApplicationScanSettings.SaveShutdownComputer(GuiContext, _scanSettings.ShutdownComputer);
        }
        #endregion

        #region Designer
        private IContainer components = null;
        private Panel _pMain;
        private PictureBox _pbHelpComputers;
        private ToolTipController ttController;
        private GridControl gcScheduledScans;
        private LayoutView lvScans;
        private LayoutViewColumn colImage;
        private LayoutViewColumn colScanType;
        private LayoutViewColumn colComments;
        private LayoutViewCard layoutViewCard1;
        private LayoutViewField layoutViewField_colComments;
        private LayoutViewField layoutViewField_colScanType;
        private LayoutViewField layoutViewField_layoutViewColumn1;
        private LayoutControl layoutControl1;
        private LabelControl _tbComputersNumber;
        private LabelControl lblSelComputersCount;
        private LayoutControlGroup layoutControlGroup1;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem3;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem4;
        private LookUpEdit lueOnScanCompletion;
        private LayoutControlItem lciOnScanCompletion;

        protected override void Dispose(bool disposing)
        {
            // The components container owns the tooltip controller, so disposing it releases that
            // controller along with the screen.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the card fields by name to Image, ScanTitle and Comments, so renaming those
        /// ScanItem properties breaks the cards, and wires the Click, CustomDrawCardBackground and
        /// EditValueChanged handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var editorButtonImageOptions1 = new EditorButtonImageOptions();
            var resources = new ComponentResourceManager(typeof(ScanScreen));
            _pMain = new Panel();
            layoutControl1 = new LayoutControl();
            ttController = new ToolTipController(components);
            lueOnScanCompletion = new LookUpEdit();
            _pbHelpComputers = new PictureBox();
            _tbComputersNumber = new LabelControl();
            lblSelComputersCount = new LabelControl();
            gcScheduledScans = new GridControl();
            lvScans = new LayoutView();
            colImage = new LayoutViewColumn();
            layoutViewField_layoutViewColumn1 = new LayoutViewField();
            colScanType = new LayoutViewColumn();
            layoutViewField_colScanType = new LayoutViewField();
            colComments = new LayoutViewColumn();
            layoutViewField_colComments = new LayoutViewField();
            layoutViewCard1 = new LayoutViewCard();
            layoutControlGroup1 = new LayoutControlGroup();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            lciOnScanCompletion = new LayoutControlItem();
            _pMain.SuspendLayout();
            ((ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((ISupportInitialize)lueOnScanCompletion.Properties).BeginInit();
            ((ISupportInitialize)_pbHelpComputers).BeginInit();
            ((ISupportInitialize)gcScheduledScans).BeginInit();
            ((ISupportInitialize)lvScans).BeginInit();
            ((ISupportInitialize)layoutViewField_layoutViewColumn1).BeginInit();
            ((ISupportInitialize)layoutViewField_colScanType).BeginInit();
            ((ISupportInitialize)layoutViewField_colComments).BeginInit();
            ((ISupportInitialize)layoutViewCard1).BeginInit();
            ((ISupportInitialize)layoutControlGroup1).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)lciOnScanCompletion).BeginInit();
            SuspendLayout();
            //
            // _pMain
            //
            _pMain.AutoSize = true;
            _pMain.Controls.Add(layoutControl1);
            _pMain.Dock = DockStyle.Fill;
            _pMain.ForeColor = Color.FromArgb(0, 134, 198);
            _pMain.Location = new Point(0, 0);
            _pMain.Margin = new Padding(0);
            _pMain.Name = "_pMain";
            _pMain.Size = new Size(442, 450);
            _pMain.TabIndex = 0;
            //
            // layoutControl1
            //
            layoutControl1.Controls.Add(lueOnScanCompletion);
            layoutControl1.Controls.Add(_pbHelpComputers);
            layoutControl1.Controls.Add(_tbComputersNumber);
            layoutControl1.Controls.Add(lblSelComputersCount);
            layoutControl1.Controls.Add(gcScheduledScans);
            layoutControl1.Dock = DockStyle.Fill;
            layoutControl1.Location = new Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(388, 225, 250, 350);
            layoutControl1.Root = layoutControlGroup1;
            layoutControl1.Size = new Size(442, 450);
            layoutControl1.TabIndex = 3;
            layoutControl1.Text = "layoutControl1";
            //
            // ttController
            //
            ttController.CloseOnClick = DefaultBoolean.False;
            ttController.InitialDelay = 200;
            ttController.ShowBeak = true;
            ttController.ToolTipLocation = ToolTipLocation.BottomLeft;
            ttController.ToolTipType = ToolTipType.SuperTip;
            //
            // lueOnScanCompletion
            //
            lueOnScanCompletion.Location = new Point(138, 406);
            lueOnScanCompletion.MinimumSize = new Size(0, 34);
            lueOnScanCompletion.Name = "lueOnScanCompletion";
            lueOnScanCompletion.Properties.Appearance.Font = new Font("Segoe UI", 10.5F);
            lueOnScanCompletion.Properties.Appearance.Options.UseFont = true;
            lueOnScanCompletion.Properties.AppearanceDisabled.Font = new Font("Segoe UI", 10.5F);
            lueOnScanCompletion.Properties.AppearanceDisabled.Options.UseFont = true;
            lueOnScanCompletion.Properties.AppearanceDropDown.Font = new Font("Segoe UI", 10.5F);
            lueOnScanCompletion.Properties.AppearanceDropDown.Options.UseFont = true;
            lueOnScanCompletion.Properties.AppearanceFocused.Font = new Font("Segoe UI", 10.5F);
            lueOnScanCompletion.Properties.AppearanceFocused.Options.UseFont = true;
            editorButtonImageOptions1.Image = Properties.Resources.comboboxButton;
            lueOnScanCompletion.Properties.Buttons.AddRange(new EditorButton[]
            {
                new EditorButton(editorButtonImageOptions1, ButtonPredefines.Glyph, null)
            });
            lueOnScanCompletion.Properties.DisplayMember = "Value";
            lueOnScanCompletion.Properties.NullText = "";
            lueOnScanCompletion.Properties.PopupFormMinSize = new Size(350, 0);
            lueOnScanCompletion.Properties.PopupSizeable = false;
            lueOnScanCompletion.Properties.ShowFooter = false;
            lueOnScanCompletion.Properties.ShowHeader = false;
            lueOnScanCompletion.Properties.ValueMember = "Key";
            lueOnScanCompletion.Size = new Size(294, 34);
            lueOnScanCompletion.StyleController = layoutControl1;
            lueOnScanCompletion.TabIndex = 99;
            lueOnScanCompletion.EditValueChanged += new EventHandler(OnScanCompletion_EditValueChanged);
            //
            // _pbHelpComputers
            //
            _pbHelpComputers.Image = (Image)resources.GetObject("_pbHelpComputers.Image");
            _pbHelpComputers.Location = new Point(237, 357);
            _pbHelpComputers.MaximumSize = new Size(30, 0);
            _pbHelpComputers.Name = "_pbHelpComputers";
            _pbHelpComputers.Size = new Size(30, 29);
            _pbHelpComputers.TabIndex = 35;
            _pbHelpComputers.TabStop = false;
            //
            // _tbComputersNumber
            //
            _tbComputersNumber.Appearance.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            _tbComputersNumber.Appearance.Options.UseFont = true;
            _tbComputersNumber.AutoEllipsis = true;
            _tbComputersNumber.Location = new Point(189, 347);
            _tbComputersNumber.Margin = new Padding(20, 7, 3, 3);
            _tbComputersNumber.Name = "_tbComputersNumber";
            _tbComputersNumber.Padding = new Padding(10);
            _tbComputersNumber.Size = new Size(28, 39);
            _tbComputersNumber.StyleController = layoutControl1;
            _tbComputersNumber.TabIndex = 9;
            _tbComputersNumber.Text = "0";
            //
            // lblSelComputersCount
            //
            lblSelComputersCount.Appearance.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            lblSelComputersCount.Appearance.Options.UseFont = true;
            lblSelComputersCount.Location = new Point(10, 357);
            lblSelComputersCount.Name = "lblSelComputersCount";
            lblSelComputersCount.Size = new Size(159, 19);
            lblSelComputersCount.StyleController = layoutControl1;
            lblSelComputersCount.TabIndex = 9;
            lblSelComputersCount.Text = "Nr. of selected computers:";
            //
            // gcScheduledScans
            //
            gcScheduledScans.Font = new Font("Segoe UI", 10.5F);
            gcScheduledScans.Location = new Point(10, 10);
            gcScheduledScans.MainView = lvScans;
            gcScheduledScans.Margin = new Padding(0);
            gcScheduledScans.Name = "gcScheduledScans";
            gcScheduledScans.Size = new Size(422, 317);
            gcScheduledScans.TabIndex = 1;
            gcScheduledScans.ViewCollection.AddRange(new BaseView[] { lvScans });
            //
            // lvScans
            //
            lvScans.ActiveFilterEnabled = false;
            lvScans.Appearance.Card.BackColor = Color.White;
            lvScans.Appearance.Card.BackColor2 = Color.White;
            lvScans.Appearance.Card.BorderColor = Color.White;
            lvScans.Appearance.Card.Options.UseBackColor = true;
            lvScans.Appearance.Card.Options.UseBorderColor = true;
            lvScans.Appearance.CardCaption.BackColor = Color.White;
            lvScans.Appearance.CardCaption.Options.UseBackColor = true;
            lvScans.Appearance.FieldCaption.BackColor = Color.White;
            lvScans.Appearance.FieldCaption.Options.UseBackColor = true;
            lvScans.Appearance.FieldValue.BackColor = Color.White;
            lvScans.Appearance.FieldValue.Options.UseBackColor = true;
            lvScans.Appearance.FilterCloseButton.BackColor = Color.White;
            lvScans.Appearance.FilterCloseButton.Options.UseBackColor = true;
            lvScans.Appearance.FilterPanel.BackColor = Color.White;
            lvScans.Appearance.FilterPanel.Options.UseBackColor = true;
            lvScans.Appearance.FocusedCardCaption.BackColor = Color.White;
            lvScans.Appearance.FocusedCardCaption.Options.UseBackColor = true;
            lvScans.Appearance.HeaderPanel.BackColor = Color.White;
            lvScans.Appearance.HeaderPanel.Options.UseBackColor = true;
            lvScans.Appearance.HideSelectionCardCaption.BackColor = Color.White;
            lvScans.Appearance.HideSelectionCardCaption.Options.UseBackColor = true;
            lvScans.Appearance.SelectedCardCaption.BackColor = Color.White;
            lvScans.Appearance.SelectedCardCaption.Options.UseBackColor = true;
            lvScans.Appearance.SelectionFrame.BackColor = Color.White;
            lvScans.Appearance.SelectionFrame.Options.UseBackColor = true;
            lvScans.Appearance.SeparatorLine.BackColor = Color.White;
            lvScans.Appearance.SeparatorLine.Options.UseBackColor = true;
            lvScans.Appearance.ViewBackground.BackColor = Color.White;
            lvScans.Appearance.ViewBackground.Options.UseBackColor = true;
            lvScans.Appearance.ViewCaption.BackColor = Color.White;
            lvScans.Appearance.ViewCaption.Options.UseBackColor = true;
            lvScans.BorderStyle = BorderStyles.NoBorder;
            lvScans.CardHorzInterval = 4;
            lvScans.CardMinSize = new Size(416, 96);
            lvScans.CardVertInterval = 4;
            lvScans.Columns.AddRange(new LayoutViewColumn[] { colImage, colScanType, colComments });
            lvScans.GridControl = gcScheduledScans;
            lvScans.Name = "lvScans";
            lvScans.OptionsBehavior.ScrollVisibility = ScrollVisibility.Auto;
            lvScans.OptionsCustomization.AllowFilter = false;
            lvScans.OptionsCustomization.AllowSort = false;
            lvScans.OptionsCustomization.ShowGroupCardCaptions = false;
            lvScans.OptionsCustomization.ShowGroupCardIndents = false;
            lvScans.OptionsCustomization.ShowGroupCards = false;
            lvScans.OptionsCustomization.ShowGroupFields = false;
            lvScans.OptionsCustomization.ShowGroupHiddenItems = false;
            lvScans.OptionsCustomization.ShowGroupLayout = false;
            lvScans.OptionsCustomization.ShowGroupLayoutTreeView = false;
            lvScans.OptionsCustomization.ShowGroupView = false;
            lvScans.OptionsCustomization.ShowResetShrinkButtons = false;
            lvScans.OptionsCustomization.ShowSaveLoadLayoutButtons = false;
            lvScans.OptionsMultiRecordMode.MultiColumnScrollBarOrientation = DevExpress.XtraGrid.Views.Layout.ScrollBarOrientation.Vertical;
            lvScans.OptionsView.AllowHotTrackFields = false;
            lvScans.OptionsView.CardArrangeRule = LayoutCardArrangeRule.AllowPartialCards;
            lvScans.OptionsView.ShowCardCaption = false;
            lvScans.OptionsView.ShowCardExpandButton = false;
            lvScans.OptionsView.ShowCardLines = false;
            lvScans.OptionsView.ShowFieldHints = false;
            lvScans.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            lvScans.OptionsView.ShowHeaderPanel = false;
            lvScans.OptionsView.ViewMode = LayoutViewMode.Column;
            lvScans.PaintStyleName = "Skin";
            lvScans.TemplateCard = layoutViewCard1;
            lvScans.CustomDrawCardBackground += new LayoutViewCustomDrawCardBackgroundEventHandler(Scans_CustomDrawCardBackground);
            lvScans.Click += new EventHandler(Scans_Click);
            //
            // colImage
            //
            colImage.Caption = "colImage";
            colImage.FieldName = "Image";
            colImage.LayoutViewField = layoutViewField_layoutViewColumn1;
            colImage.Name = "colImage";
            colImage.OptionsColumn.AllowEdit = false;
            colImage.OptionsColumn.AllowFocus = false;
            colImage.OptionsColumn.AllowIncrementalSearch = false;
            colImage.OptionsColumn.AllowMove = false;
            colImage.OptionsColumn.AllowShowHide = false;
            colImage.OptionsColumn.AllowSize = false;
            colImage.OptionsColumn.AllowSort = DefaultBoolean.False;
            colImage.OptionsColumn.ShowInCustomizationForm = false;
            colImage.OptionsColumn.ShowInExpressionEditor = false;
            colImage.OptionsColumn.TabStop = false;
            colImage.OptionsFilter.AllowAutoFilter = false;
            colImage.OptionsFilter.AllowFilter = false;
            //
            // layoutViewField_layoutViewColumn1
            //
            layoutViewField_layoutViewColumn1.EditorPreferredWidth = 66;
            layoutViewField_layoutViewColumn1.ImageAlignment = ContentAlignment.MiddleCenter;
            layoutViewField_layoutViewColumn1.Location = new Point(0, 0);
            layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            layoutViewField_layoutViewColumn1.Size = new Size(70, 48);
            layoutViewField_layoutViewColumn1.TextSize = new Size(0, 0);
            layoutViewField_layoutViewColumn1.TextVisible = false;
            //
            // colScanType
            //
            colScanType.AppearanceCell.Font = new Font("Segoe UI", 15F, FontStyle.Bold);
            colScanType.AppearanceCell.Options.UseFont = true;
            colScanType.FieldName = "ScanTitle";
            colScanType.LayoutViewField = layoutViewField_colScanType;
            colScanType.Name = "colScanType";
            colScanType.OptionsColumn.AllowEdit = false;
            colScanType.OptionsColumn.AllowFocus = false;
            colScanType.OptionsColumn.AllowIncrementalSearch = false;
            colScanType.OptionsColumn.AllowMerge = DefaultBoolean.False;
            colScanType.OptionsColumn.AllowMove = false;
            colScanType.OptionsColumn.AllowShowHide = false;
            colScanType.OptionsColumn.AllowSize = false;
            colScanType.OptionsColumn.AllowSort = DefaultBoolean.False;
            colScanType.OptionsColumn.ShowCaption = false;
            colScanType.OptionsColumn.ShowInCustomizationForm = false;
            colScanType.OptionsColumn.ShowInExpressionEditor = false;
            colScanType.OptionsColumn.TabStop = false;
            colScanType.OptionsFilter.AllowAutoFilter = false;
            colScanType.OptionsFilter.AllowFilter = false;
            colScanType.OptionsFilter.ImmediateUpdateAutoFilter = false;
            //
            // layoutViewField_colScanType
            //
            layoutViewField_colScanType.EditorPreferredWidth = 322;
            layoutViewField_colScanType.Location = new Point(70, 0);
            layoutViewField_colScanType.Name = "layoutViewField_colScanType";
            layoutViewField_colScanType.Size = new Size(326, 24);
            layoutViewField_colScanType.TextSize = new Size(0, 0);
            layoutViewField_colScanType.TextVisible = false;
            //
            // colComments
            //
            colComments.AppearanceCell.Font = new Font("Segoe UI", 8F);
            colComments.AppearanceCell.Options.UseFont = true;
            colComments.FieldName = "Comments";
            colComments.LayoutViewField = layoutViewField_colComments;
            colComments.Name = "colComments";
            colComments.OptionsColumn.AllowEdit = false;
            colComments.OptionsColumn.AllowFocus = false;
            colComments.OptionsColumn.AllowIncrementalSearch = false;
            colComments.OptionsColumn.AllowMove = false;
            colComments.OptionsColumn.AllowShowHide = false;
            colComments.OptionsColumn.AllowSize = false;
            colComments.OptionsColumn.ShowCaption = false;
            colComments.OptionsColumn.ShowInCustomizationForm = false;
            colComments.OptionsColumn.ShowInExpressionEditor = false;
            colComments.OptionsColumn.TabStop = false;
            colComments.OptionsFilter.AllowAutoFilter = false;
            colComments.OptionsFilter.AllowFilter = false;
            colComments.OptionsFilter.ImmediateUpdateAutoFilter = false;
            //
            // layoutViewField_colComments
            //
            layoutViewField_colComments.EditorPreferredWidth = 322;
            layoutViewField_colComments.Location = new Point(70, 24);
            layoutViewField_colComments.Name = "layoutViewField_colComments";
            layoutViewField_colComments.Size = new Size(326, 24);
            layoutViewField_colComments.TextSize = new Size(0, 0);
            layoutViewField_colComments.TextVisible = false;
            //
            // layoutViewCard1
            //
            layoutViewCard1.AppearanceGroup.BackColor = Color.White;
            layoutViewCard1.AppearanceGroup.Options.UseBackColor = true;
            layoutViewCard1.AppearanceItemCaption.BackColor = Color.White;
            layoutViewCard1.AppearanceItemCaption.Options.UseBackColor = true;
            layoutViewCard1.AppearanceTabPage.Header.BackColor = Color.White;
            layoutViewCard1.AppearanceTabPage.Header.Options.UseBackColor = true;
            layoutViewCard1.AppearanceTabPage.HeaderActive.BackColor = Color.White;
            layoutViewCard1.AppearanceTabPage.HeaderActive.Options.UseBackColor = true;
            layoutViewCard1.AppearanceTabPage.HeaderDisabled.BackColor = Color.White;
            layoutViewCard1.AppearanceTabPage.HeaderDisabled.Options.UseBackColor = true;
            layoutViewCard1.AppearanceTabPage.HeaderHotTracked.BackColor = Color.White;
            layoutViewCard1.AppearanceTabPage.HeaderHotTracked.Options.UseBackColor = true;
            layoutViewCard1.AppearanceTabPage.PageClient.BackColor = Color.White;
            layoutViewCard1.AppearanceTabPage.PageClient.Options.UseBackColor = true;
            layoutViewCard1.CustomizationFormText = "TemplateCard";
            layoutViewCard1.GroupBordersVisible = false;
            layoutViewCard1.HeaderButtonsLocation = GroupElementLocation.AfterText;
            layoutViewCard1.Items.AddRange(new BaseLayoutItem[]
            {
                layoutViewField_colScanType,
                layoutViewField_layoutViewColumn1,
                layoutViewField_colComments
            });
            layoutViewCard1.Name = "layoutViewTemplateCard";
            layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            layoutViewCard1.Text = "TemplateCard";
            //
            // layoutControlGroup1
            //
            layoutControlGroup1.EnableIndentsWithoutBorders = DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new BaseLayoutItem[]
            {
                layoutControlItem1,
                layoutControlItem3,
                layoutControlItem2,
                layoutControlItem4,
                lciOnScanCompletion
            });
            layoutControlGroup1.Location = new Point(0, 0);
            layoutControlGroup1.Name = "Root";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new Size(442, 450);
            layoutControlGroup1.TextVisible = false;
            //
            // layoutControlItem1
            //
            layoutControlItem1.Control = gcScheduledScans;
            layoutControlItem1.Location = new Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem1.Size = new Size(442, 337);
            layoutControlItem1.TextSize = new Size(0, 0);
            layoutControlItem1.TextVisible = false;
            //
            // layoutControlItem3
            //
            layoutControlItem3.Control = _tbComputersNumber;
            layoutControlItem3.Location = new Point(179, 337);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            layoutControlItem3.Size = new Size(48, 59);
            layoutControlItem3.TextSize = new Size(0, 0);
            layoutControlItem3.TextVisible = false;
            //
            // layoutControlItem2
            //
            layoutControlItem2.Control = lblSelComputersCount;
            layoutControlItem2.Location = new Point(0, 337);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            layoutControlItem2.Size = new Size(179, 59);
            layoutControlItem2.TextSize = new Size(0, 0);
            layoutControlItem2.TextVisible = false;
            //
            // layoutControlItem4
            //
            layoutControlItem4.Control = _pbHelpComputers;
            layoutControlItem4.Location = new Point(227, 337);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            layoutControlItem4.Size = new Size(215, 59);
            layoutControlItem4.TextSize = new Size(0, 0);
            layoutControlItem4.TextVisible = false;
            //
            // lciOnScanCompletion
            //
            lciOnScanCompletion.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5F);
            lciOnScanCompletion.AppearanceItemCaption.Options.UseFont = true;
            lciOnScanCompletion.Control = lueOnScanCompletion;
            lciOnScanCompletion.Location = new Point(0, 396);
            lciOnScanCompletion.Name = "lciOnScanCompletion";
            lciOnScanCompletion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciOnScanCompletion.Size = new Size(442, 54);
            lciOnScanCompletion.Text = "On scan completion:";
            lciOnScanCompletion.TextSize = new Size(125, 19);
            //
            // ScanScreen
            //
            Appearance.BackColor = Color.White;
            Appearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Appearance.ForeColor = Color.FromArgb(44, 91, 135);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackgroundImageLayout = ImageLayout.None;
            Controls.Add(_pMain);
            Margin = new Padding(3, 4, 3, 4);
            Name = "ScanScreen";
            Size = new Size(442, 450);
            _pMain.ResumeLayout(false);
            ((ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((ISupportInitialize)lueOnScanCompletion.Properties).EndInit();
            ((ISupportInitialize)_pbHelpComputers).EndInit();
            ((ISupportInitialize)gcScheduledScans).EndInit();
            ((ISupportInitialize)lvScans).EndInit();
            ((ISupportInitialize)layoutViewField_layoutViewColumn1).EndInit();
            ((ISupportInitialize)layoutViewField_colScanType).EndInit();
            ((ISupportInitialize)layoutViewField_colComments).EndInit();
            ((ISupportInitialize)layoutViewCard1).EndInit();
            ((ISupportInitialize)layoutControlGroup1).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)lciOnScanCompletion).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
