/*
 * Shows a list of scheduled scan settings as cards in a DevExpress layout view and lets the user
 * add or edit them in a dialog. The observable collection _scheduledScans holds the scans; its
 * CollectionChanged handler copies each change into bsScans as ScheduledScanGridEntry wrappers,
 * and the grid binds to bsScans. SetScheduledScans loads the list, GetScheduledScans reads it
 * back, and the OK and Cancel buttons only invoke the delegates passed to the constructor.
 */
namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor
{
    using Context;
    using Controls;
    using FenlaVio.Extensions;
    using FenlaVio.Helpers;
    using Interfaces;
    using BranoMex.Common.Collections;
    using Gui.Controls.DataTypes;
    using DevExpress.XtraGrid.Views.Layout.Events;
    using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Common;
    using DevExpress.Utils;
    using DevExpress.XtraLayout.Utils;
    using BranoMex.Entities.Db.Config;
    using Dialogs;

    internal class ScheduledScansControl: SaveScreen
    {
        private readonly Action _saveAction;
        private readonly Action _closeAction;
        private readonly IGuiContext _context;

        public override Control FirstControl => gcScheduledScans;

        /// <summary>
        /// Holds the scans themselves; bsScans holds one grid entry per scan and is updated only
        /// through scheduledScans_CollectionChanged.
        /// </summary>
        private readonly SmartObservableCollection<ScheduledScanSettings> _scheduledScans;

        /// <summary>
        /// The handler is subscribed before SetScheduledScans runs, so the scans passed in here
        /// reach bsScans through the same path as later changes.
        /// </summary>
        public ScheduledScansControl(IGuiContext context, List<ScheduledScanSettings> scheduledScans, Action save, Action close)
            : base(context)
        {
            InitializeComponent();
            _context = context;
            _saveAction = save;
            _closeAction = close;

            _scheduledScans = new SmartObservableCollection<ScheduledScanSettings>();
            _scheduledScans.CollectionChanged += scheduledScans_CollectionChanged;

            SetScrollHelper(new GridScrollHelper(scrollableControl, gcScheduledScans, 0, -2));

            SetScheduledScans(scheduledScans);
        }

        /// <summary>
        /// Copies each change to _scheduledScans into bsScans. List change events stay off during
        /// the update and the view is refreshed once at the end, so a batch of several items
        /// redraws the grid only once.
        /// </summary>
        private void scheduledScans_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            bsScans.RaiseListChangedEvents = false;

            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    {
                        var newScans = e.NewItems.OfType<ScheduledScanSettings>();
                        foreach (ScheduledScanSettings scan in newScans)
                        {
                            bsScans.Add(new ScheduledScanGridEntry(GuiContext, scan));
                        }

                        break;
                    }
                // Old and new items are paired by position: OldItems[0] goes with NewItems[0], and
                // so on. The existing grid entry is updated in place rather than replaced. If no
                // entry matches an old item, ResetFields is skipped for that pair.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                    {
                        List<ScheduledScanSettings> deletedScans = e.OldItems.OfType<ScheduledScanSettings>().ToList();

                        for (int i = 0; i < deletedScans.Count; i++)
                        {
                            var deletedScan = deletedScans[i];

                            var replacedScan = bsScans.List
                                .Cast<ScheduledScanGridEntry>()
                                .FirstOrDefault(entry => entry.Scan.Equals(deletedScan));

                            replacedScan?.ResetFields(e.NewItems[i] as ScheduledScanSettings);
                        }

                        break;
                    }
                // Entries are found by Equals on the wrapped scan, not by index, so the order of
                // bsScans does not matter here. An old item with no matching entry is ignored.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    {
                        var deletedScans = e.OldItems.OfType<ScheduledScanSettings>();

                        foreach (ScheduledScanSettings deletedScan in deletedScans)
                        {
                            var entry = bsScans.List
                                                        .Cast<ScheduledScanGridEntry>()
                                                        .FirstOrDefault(item => item.Scan.Equals(deletedScan));
                            if (entry != null)
                            {
                                bsScans.Remove(entry);
                            }
                        }

                        break;
                    }
                // No other action has a case, so any other change, such as a move, leaves bsScans
                // as it is.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    {
                        bsScans.Clear();
                        break;
                    }
            }
            bsScans.RaiseListChangedEvents = true;

            lvScans.RefreshData();
        }

        /// <summary>
        /// Opens the edit dialog for the card under the mouse pointer. The pointer position is
        /// converted to grid coordinates before hit testing, and clicks outside a field or on a
        /// negative row handle are ignored.
        /// </summary>
        private void Scans_Click(object sender, EventArgs e)
        {
            var hit = lvScans.CalcHitInfo(gcScheduledScans.PointToClient(MousePosition));
            if (!hit.InField) return;

            int rowHandle = hit.RowHandle;
            if (rowHandle < 0) return;

            // The row handle is used directly as an index into bsScans. Sorting and filtering are
            // switched off for the view in InitializeComponent.
            ScheduledScanGridEntry entry = bsScans.List.Cast<ScheduledScanGridEntry>().ToArray()[rowHandle];

            // The dialog screen gets both the shared collection and the scan being edited.
            using (var dlg = new Dialogs.OkCancelUserControlDialog(new ScanControls.ScheduledScanScreen(GuiContext, _scheduledScans, entry.Scan),GuiContext, Localization.ScheduledScanScreen.Title))
            {
                var res = dlg.ShowDialog(this);
                // An Abort result skips the refresh. Any other result re-reads the entry's fields
                // and redraws the grid.
                if (res == DialogResult.Abort)
                {
                    return;
                }
            }
            entry.ResetFields();

            lvScans.RefreshData();

        }

        /// <summary>
        /// Colours each card's background by whether its entry is enabled. Handles at or beyond the
        /// entry count are skipped; with 3 entries, handle 3 draws nothing custom.
        /// </summary>
        private void Scans_CustomDrawCardBackground(object sender, LayoutViewCustomDrawCardBackgroundEventArgs e)
        {
            if (bsScans.Count <= e.RowHandle) return;

            e.CustomDrawLayoutViewBackground(
                bsScans.List.Cast<ScheduledScanGridEntry>().ToArray()[e.RowHandle]
                    .IsEnabled
                ? GuiSettings.BlueBorderColor
                : GuiSettings.DisabledInversedButtonForeColor);
        }

        /// <summary>
        /// Replaces the whole list. The collection is cleared first and the new scans are then
        /// added, and each step passes through the CollectionChanged handler into bsScans.
        /// </summary>
        public void SetScheduledScans(List<ScheduledScanSettings> scheduledScans)
        {
            _scheduledScans.Reset();
            _scheduledScans?.AddRange(scheduledScans);
        }

        /// <summary>
        /// Returns a new list, so adding to or removing from the result does not change
        /// _scheduledScans.
        /// </summary>
        public  List<ScheduledScanSettings> GetScheduledScans()
        {
            var scan = new List<ScheduledScanSettings>();
            scan.AddRange(_scheduledScans);
            return scan;
        }

        /// <summary>
        /// Replaces the designer's fixed button texts with localized strings.
        /// </summary>
        protected override void LoadLanguage()
        {
            bAddNewScan.Text = _context.Tools.GetString(Localization.ScheduleScanListScreen.AddScan);
            bSave.Text = _context.Tools.GetString(Localization.ScheduleScanListScreen.Ok);
            bClose.Text = _context.Tools.GetString(Localization.ScheduleScanListScreen.Cancel);
        }

        /// <summary>
        /// Neither button saves or closes anything itself; each one only invokes the action passed
        /// to the constructor.
        /// </summary>
        private void bSave_Click(object sender, EventArgs e)
        {
            _saveAction.Invoke();
        }

        private void bClose_Click(object sender, EventArgs e)
        {
            _closeAction.Invoke();
        }

        /// <summary>
        /// Builds a new scan whose advanced settings come from the application configuration. If an
        /// entry is absent, the fallbacks are PUP detection on, HighestPriority performance and
        /// ReportOnly on completion.
        /// </summary>
        private void bAddNewScan_Click(object sender, EventArgs e)
        {
            var detectPups = ConfigurationHelper.ApplicationConfiguration.GetValue(
                                     ApplicationConfigEntry.ScannerSettings.DetectPUPs,
                                     true);

            var scanPerformanceMode = ConfigurationHelper.ApplicationConfiguration.GetEnumValue(
                                          ApplicationConfigEntry.ScannerSettings.Performance,
                                          ScanPerformanceMode.HighestPriority);

            var completetionSettings = new ScanComletionSettings();

            completetionSettings.SetScanCompletionSettings(ConfigurationHelper.ApplicationConfiguration.GetEnumValue(
                                           ApplicationConfigEntry.ScannerSettings.OnScanCompletion,
                                           OnScanCompletionMode.ReportOnly));

            var newScan = new ScheduledScanSettings
            {
                AdvancedSettings =
                {
                    DetectPUPs = detectPups,
                    PerformanceMode = scanPerformanceMode,
                    CompletionSettings = completetionSettings
                }
            };

            // The new scan is only handed to the dialog screen together with the shared
            // collection. This method neither adds it to _scheduledScans nor reads the dialog
            // result.
            using (
                var dlg = new OkCancelUserControlDialog(
                    new ScanControls.ScheduledScanScreen(
                        GuiContext,
                        _scheduledScans,
                        newScan),
                    GuiContext,
                    Localization.ScheduledScanScreen.Title))
            {
                dlg.ShowDialog(this);
            }
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid binds to bsScans, which is typed as ScheduledScanGridEntry,
        /// and each card column reads an entry property by its FieldName. The Click and
        /// CustomDrawCardBackground handlers are attached to lvScans here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lcMain = new DevExpress.XtraLayout.LayoutControl();
            this.pcSheduledScans = new DevExpress.XtraEditors.PanelControl();
            this.scrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.bAddNewScan = new FenlaVio.Controls.CustomButton();
            this.gcScheduledScans = new DevExpress.XtraGrid.GridControl();
            this.bsScans = new System.Windows.Forms.BindingSource(this.components);
            this.lvScans = new DevExpress.XtraGrid.Views.Layout.LayoutView();
            this.colImage = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_layoutViewColumn1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colScanType = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colScanType = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colScanAt = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colScanAt = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colScanTimeDescripton = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colScanTimeDescripton = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.colComments = new DevExpress.XtraGrid.Columns.LayoutViewColumn();
            this.layoutViewField_colComments = new DevExpress.XtraGrid.Views.Layout.LayoutViewField();
            this.layoutViewCard1 = new DevExpress.XtraGrid.Views.Layout.LayoutViewCard();
            this.bSave = new FenlaVio.Controls.CustomButton();
            this.bClose = new FenlaVio.Controls.CustomButton();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).BeginInit();
            this.lcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcSheduledScans)).BeginInit();
            this.pcSheduledScans.SuspendLayout();
            this.scrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcScheduledScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvScans)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanAt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanTimeDescripton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colComments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
            this.SuspendLayout();
            // 
            // lcMain
            // 
            this.lcMain.Controls.Add(this.pcSheduledScans);
            this.lcMain.Controls.Add(this.bSave);
            this.lcMain.Controls.Add(this.bClose);
            this.lcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcMain.Location = new System.Drawing.Point(0, 0);
            this.lcMain.Name = "lcMain";
            this.lcMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(509, 546, 552, 350);
            this.lcMain.Root = this.lcgMain;
            this.lcMain.Size = new System.Drawing.Size(518, 350);
            this.lcMain.TabIndex = 2;
            this.lcMain.Text = "layoutControl1";
            // 
            // pcSheduledScans
            // 
            this.pcSheduledScans.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcSheduledScans.Controls.Add(this.scrollableControl);
            this.pcSheduledScans.Location = new System.Drawing.Point(25, 22);
            this.pcSheduledScans.Name = "pcSheduledScans";
            this.pcSheduledScans.Size = new System.Drawing.Size(486, 249);
            this.pcSheduledScans.TabIndex = 7;
            // 
            // scrollableControl
            // 
            this.scrollableControl.AlwaysScrollActiveControlIntoView = false;
            this.scrollableControl.Controls.Add(this.bAddNewScan);
            this.scrollableControl.Controls.Add(this.gcScheduledScans);
            this.scrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollableControl.Location = new System.Drawing.Point(0, 0);
            this.scrollableControl.Name = "scrollableControl";
            this.scrollableControl.Size = new System.Drawing.Size(486, 249);
            this.scrollableControl.TabIndex = 3;
            // 
            // bAddNewScan
            // 
            this.bAddNewScan.Appearance.ForeColor = System.Drawing.Color.White;
            this.bAddNewScan.Appearance.Options.UseForeColor = true;
            this.bAddNewScan.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bAddNewScan.AppearanceDisabled.Options.UseForeColor = true;
            this.bAddNewScan.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bAddNewScan.AppearanceHovered.Options.UseForeColor = true;
            this.bAddNewScan.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bAddNewScan.AppearancePressed.Options.UseForeColor = true;
            this.bAddNewScan.Dock = System.Windows.Forms.DockStyle.Top;
            this.bAddNewScan.Location = new System.Drawing.Point(0, 154);
            this.bAddNewScan.Margin = new System.Windows.Forms.Padding(0);
            this.bAddNewScan.MaximumSize = new System.Drawing.Size(140, 0);
            this.bAddNewScan.MinimumSize = new System.Drawing.Size(140, 34);
            this.bAddNewScan.Name = "bAddNewScan";
            this.bAddNewScan.Size = new System.Drawing.Size(140, 34);
            this.bAddNewScan.TabIndex = 7;
            this.bAddNewScan.Text = "Add scheduled scan";
            this.bAddNewScan.Click += new System.EventHandler(this.bAddNewScan_Click);
            // 
            // gcScheduledScans
            // 
            this.gcScheduledScans.DataSource = this.bsScans;
            this.gcScheduledScans.Dock = System.Windows.Forms.DockStyle.Top;
            this.gcScheduledScans.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcScheduledScans.Location = new System.Drawing.Point(0, 0);
            this.gcScheduledScans.LookAndFeel.SkinName = "TorteTec";
            this.gcScheduledScans.MainView = this.lvScans;
            this.gcScheduledScans.Margin = new System.Windows.Forms.Padding(0);
            this.gcScheduledScans.Name = "gcScheduledScans";
            this.gcScheduledScans.Size = new System.Drawing.Size(486, 154);
            this.gcScheduledScans.TabIndex = 0;
            this.gcScheduledScans.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.lvScans});
            // 
            // bsScans
            // 
            this.bsScans.DataSource = typeof(ScheduledScanGridEntry);
            // 
            // lvScans
            // 
            this.lvScans.ActiveFilterEnabled = false;
            this.lvScans.Appearance.Card.BackColor = System.Drawing.Color.White;
            this.lvScans.Appearance.Card.BackColor2 = System.Drawing.Color.White;
            this.lvScans.Appearance.Card.BorderColor = System.Drawing.Color.White;
            this.lvScans.Appearance.Card.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.Card.Options.UseBackColor = true;
            this.lvScans.Appearance.Card.Options.UseBorderColor = true;
            this.lvScans.Appearance.Card.Options.UseFont = true;
            this.lvScans.Appearance.CardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.CardCaption.Options.UseFont = true;
            this.lvScans.Appearance.FieldCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FieldCaption.Options.UseFont = true;
            this.lvScans.Appearance.FieldEditingValue.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FieldEditingValue.Options.UseFont = true;
            this.lvScans.Appearance.FieldValue.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FieldValue.Options.UseFont = true;
            this.lvScans.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FilterCloseButton.Options.UseFont = true;
            this.lvScans.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FilterPanel.Options.UseFont = true;
            this.lvScans.Appearance.FocusedCardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.FocusedCardCaption.Options.UseFont = true;
            this.lvScans.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.HeaderPanel.Options.UseFont = true;
            this.lvScans.Appearance.HideSelectionCardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.HideSelectionCardCaption.Options.UseFont = true;
            this.lvScans.Appearance.SelectedCardCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.SelectedCardCaption.Options.UseFont = true;
            this.lvScans.Appearance.SelectionFrame.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.SelectionFrame.Options.UseFont = true;
            this.lvScans.Appearance.SeparatorLine.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.SeparatorLine.Options.UseFont = true;
            this.lvScans.Appearance.ViewBackground.BackColor = System.Drawing.Color.White;
            this.lvScans.Appearance.ViewBackground.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.ViewBackground.Options.UseBackColor = true;
            this.lvScans.Appearance.ViewBackground.Options.UseFont = true;
            this.lvScans.Appearance.ViewCaption.BackColor = System.Drawing.Color.White;
            this.lvScans.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lvScans.Appearance.ViewCaption.Options.UseBackColor = true;
            this.lvScans.Appearance.ViewCaption.Options.UseFont = true;
            this.lvScans.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lvScans.CardHorzInterval = 0;
            this.lvScans.CardMinSize = new System.Drawing.Size(83, 52);
            this.lvScans.CardVertInterval = 8;
            this.lvScans.Columns.AddRange(new DevExpress.XtraGrid.Columns.LayoutViewColumn[] {
            this.colImage,
            this.colScanType,
            this.colScanAt,
            this.colScanTimeDescripton,
            this.colComments});
            this.lvScans.GridControl = this.gcScheduledScans;
            this.lvScans.Name = "lvScans";
            this.lvScans.OptionsBehavior.ScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.lvScans.OptionsCustomization.AllowFilter = false;
            this.lvScans.OptionsCustomization.AllowSort = false;
            this.lvScans.OptionsCustomization.ShowGroupCardCaptions = false;
            this.lvScans.OptionsCustomization.ShowGroupCardIndents = false;
            this.lvScans.OptionsCustomization.ShowGroupCards = false;
            this.lvScans.OptionsCustomization.ShowGroupFields = false;
            this.lvScans.OptionsCustomization.ShowGroupHiddenItems = false;
            this.lvScans.OptionsCustomization.ShowGroupLayout = false;
            this.lvScans.OptionsCustomization.ShowGroupLayoutTreeView = false;
            this.lvScans.OptionsCustomization.ShowGroupView = false;
            this.lvScans.OptionsCustomization.ShowResetShrinkButtons = false;
            this.lvScans.OptionsCustomization.ShowSaveLoadLayoutButtons = false;
            this.lvScans.OptionsSingleRecordMode.StretchCardToViewWidth = true;
            this.lvScans.OptionsView.AllowHotTrackFields = false;
            this.lvScans.OptionsView.CardArrangeRule = DevExpress.XtraGrid.Views.Layout.LayoutCardArrangeRule.AllowPartialCards;
            this.lvScans.OptionsView.ContentAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.lvScans.OptionsView.ShowCardCaption = false;
            this.lvScans.OptionsView.ShowCardExpandButton = false;
            this.lvScans.OptionsView.ShowCardLines = false;
            this.lvScans.OptionsView.ShowFieldHints = false;
            this.lvScans.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.lvScans.OptionsView.ShowHeaderPanel = false;
            this.lvScans.OptionsView.ViewMode = DevExpress.XtraGrid.Views.Layout.LayoutViewMode.Column;
            this.lvScans.PaintStyleName = "Flat";
            this.lvScans.TemplateCard = this.layoutViewCard1;
            this.lvScans.CustomDrawCardBackground += new DevExpress.XtraGrid.Views.Layout.Events.LayoutViewCustomDrawCardBackgroundEventHandler(this.Scans_CustomDrawCardBackground);
            this.lvScans.Click += new System.EventHandler(this.Scans_Click);
            // 
            // colImage
            // 
            this.colImage.Caption = "colImage";
            this.colImage.FieldName = "Image";
            this.colImage.LayoutViewField = this.layoutViewField_layoutViewColumn1;
            this.colImage.Name = "colImage";
            this.colImage.OptionsColumn.AllowEdit = false;
            this.colImage.OptionsColumn.AllowFocus = false;
            this.colImage.OptionsColumn.AllowIncrementalSearch = false;
            this.colImage.OptionsColumn.AllowMove = false;
            this.colImage.OptionsColumn.AllowShowHide = false;
            this.colImage.OptionsColumn.AllowSize = false;
            this.colImage.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colImage.OptionsColumn.ShowInCustomizationForm = false;
            this.colImage.OptionsColumn.ShowInExpressionEditor = false;
            this.colImage.OptionsColumn.TabStop = false;
            this.colImage.OptionsFilter.AllowAutoFilter = false;
            this.colImage.OptionsFilter.AllowFilter = false;
            // 
            // layoutViewField_layoutViewColumn1
            // 
            this.layoutViewField_layoutViewColumn1.EditorPreferredWidth = 47;
            this.layoutViewField_layoutViewColumn1.ImageAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutViewField_layoutViewColumn1.Location = new System.Drawing.Point(0, 0);
            this.layoutViewField_layoutViewColumn1.Name = "layoutViewField_layoutViewColumn1";
            this.layoutViewField_layoutViewColumn1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_layoutViewColumn1.Size = new System.Drawing.Size(49, 67);
            this.layoutViewField_layoutViewColumn1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_layoutViewColumn1.TextVisible = false;
            // 
            // colScanType
            // 
            this.colScanType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.colScanType.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.colScanType.AppearanceCell.Options.UseFont = true;
            this.colScanType.AppearanceCell.Options.UseForeColor = true;
            this.colScanType.FieldName = "ScanType";
            this.colScanType.LayoutViewField = this.layoutViewField_colScanType;
            this.colScanType.Name = "colScanType";
            this.colScanType.OptionsColumn.AllowEdit = false;
            this.colScanType.OptionsColumn.AllowFocus = false;
            this.colScanType.OptionsColumn.AllowIncrementalSearch = false;
            this.colScanType.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colScanType.OptionsColumn.AllowMove = false;
            this.colScanType.OptionsColumn.AllowShowHide = false;
            this.colScanType.OptionsColumn.AllowSize = false;
            this.colScanType.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colScanType.OptionsColumn.ShowCaption = false;
            this.colScanType.OptionsColumn.ShowInCustomizationForm = false;
            this.colScanType.OptionsColumn.ShowInExpressionEditor = false;
            this.colScanType.OptionsColumn.TabStop = false;
            this.colScanType.OptionsFilter.AllowAutoFilter = false;
            this.colScanType.OptionsFilter.AllowFilter = false;
            this.colScanType.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colScanType
            // 
            this.layoutViewField_colScanType.EditorPreferredWidth = 186;
            this.layoutViewField_colScanType.ImageAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layoutViewField_colScanType.Location = new System.Drawing.Point(49, 0);
            this.layoutViewField_colScanType.MaxSize = new System.Drawing.Size(0, 27);
            this.layoutViewField_colScanType.MinSize = new System.Drawing.Size(22, 27);
            this.layoutViewField_colScanType.Name = "layoutViewField_colScanType";
            this.layoutViewField_colScanType.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colScanType.Size = new System.Drawing.Size(188, 27);
            this.layoutViewField_colScanType.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_colScanType.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 3, 0);
            this.layoutViewField_colScanType.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colScanType.TextVisible = false;
            // 
            // colScanAt
            // 
            this.colScanAt.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 13F, System.Drawing.FontStyle.Bold);
            this.colScanAt.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.colScanAt.AppearanceCell.Options.UseFont = true;
            this.colScanAt.AppearanceCell.Options.UseForeColor = true;
            this.colScanAt.AppearanceCell.Options.UseTextOptions = true;
            this.colScanAt.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colScanAt.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.colScanAt.FieldName = "ScanAt";
            this.colScanAt.LayoutViewField = this.layoutViewField_colScanAt;
            this.colScanAt.Name = "colScanAt";
            this.colScanAt.OptionsColumn.AllowEdit = false;
            this.colScanAt.OptionsColumn.AllowFocus = false;
            this.colScanAt.OptionsColumn.AllowIncrementalSearch = false;
            this.colScanAt.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
            this.colScanAt.OptionsColumn.AllowMove = false;
            this.colScanAt.OptionsColumn.AllowShowHide = false;
            this.colScanAt.OptionsColumn.AllowSize = false;
            this.colScanAt.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            this.colScanAt.OptionsColumn.ShowCaption = false;
            this.colScanAt.OptionsColumn.ShowInCustomizationForm = false;
            this.colScanAt.OptionsColumn.ShowInExpressionEditor = false;
            this.colScanAt.OptionsColumn.TabStop = false;
            this.colScanAt.OptionsFilter.AllowAutoFilter = false;
            this.colScanAt.OptionsFilter.AllowFilter = false;
            this.colScanAt.OptionsFilter.AllowFilterModeChanging = DevExpress.Utils.DefaultBoolean.False;
            this.colScanAt.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colScanAt
            // 
            this.layoutViewField_colScanAt.EditorPreferredWidth = 208;
            this.layoutViewField_colScanAt.Location = new System.Drawing.Point(237, 0);
            this.layoutViewField_colScanAt.MaxSize = new System.Drawing.Size(0, 27);
            this.layoutViewField_colScanAt.MinSize = new System.Drawing.Size(37, 27);
            this.layoutViewField_colScanAt.Name = "layoutViewField_colScanAt";
            this.layoutViewField_colScanAt.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colScanAt.Size = new System.Drawing.Size(225, 27);
            this.layoutViewField_colScanAt.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_colScanAt.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 15, 3, 0);
            this.layoutViewField_colScanAt.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colScanAt.TextVisible = false;
            // 
            // colScanTimeDescripton
            // 
            this.colScanTimeDescripton.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.colScanTimeDescripton.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(107, 107, 107);
            this.colScanTimeDescripton.AppearanceCell.Options.UseFont = true;
            this.colScanTimeDescripton.AppearanceCell.Options.UseForeColor = true;
            this.colScanTimeDescripton.AppearanceCell.Options.UseTextOptions = true;
            this.colScanTimeDescripton.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.colScanTimeDescripton.FieldName = "ScanTimeDescripton";
            this.colScanTimeDescripton.LayoutViewField = this.layoutViewField_colScanTimeDescripton;
            this.colScanTimeDescripton.Name = "colScanTimeDescripton";
            this.colScanTimeDescripton.OptionsColumn.AllowEdit = false;
            this.colScanTimeDescripton.OptionsColumn.AllowFocus = false;
            this.colScanTimeDescripton.OptionsColumn.AllowIncrementalSearch = false;
            this.colScanTimeDescripton.OptionsColumn.AllowMove = false;
            this.colScanTimeDescripton.OptionsColumn.AllowShowHide = false;
            this.colScanTimeDescripton.OptionsColumn.AllowSize = false;
            this.colScanTimeDescripton.OptionsColumn.ShowCaption = false;
            this.colScanTimeDescripton.OptionsColumn.ShowInCustomizationForm = false;
            this.colScanTimeDescripton.OptionsColumn.ShowInExpressionEditor = false;
            this.colScanTimeDescripton.OptionsColumn.TabStop = false;
            this.colScanTimeDescripton.OptionsFilter.AllowAutoFilter = false;
            this.colScanTimeDescripton.OptionsFilter.AllowFilter = false;
            this.colScanTimeDescripton.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colScanTimeDescripton
            // 
            this.layoutViewField_colScanTimeDescripton.EditorPreferredWidth = 411;
            this.layoutViewField_colScanTimeDescripton.Location = new System.Drawing.Point(49, 27);
            this.layoutViewField_colScanTimeDescripton.MaxSize = new System.Drawing.Size(0, 20);
            this.layoutViewField_colScanTimeDescripton.MinSize = new System.Drawing.Size(1, 1);
            this.layoutViewField_colScanTimeDescripton.Name = "layoutViewField_colScanTimeDescripton";
            this.layoutViewField_colScanTimeDescripton.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colScanTimeDescripton.Size = new System.Drawing.Size(413, 18);
            this.layoutViewField_colScanTimeDescripton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutViewField_colScanTimeDescripton.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colScanTimeDescripton.TextVisible = false;
            // 
            // colComments
            // 
            this.colComments.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.colComments.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
            this.colComments.AppearanceCell.Options.UseFont = true;
            this.colComments.AppearanceCell.Options.UseForeColor = true;
            this.colComments.AppearanceCell.Options.UseTextOptions = true;
            this.colComments.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.colComments.FieldName = "Comments";
            this.colComments.LayoutViewField = this.layoutViewField_colComments;
            this.colComments.Name = "colComments";
            this.colComments.OptionsColumn.AllowEdit = false;
            this.colComments.OptionsColumn.AllowFocus = false;
            this.colComments.OptionsColumn.AllowIncrementalSearch = false;
            this.colComments.OptionsColumn.AllowMove = false;
            this.colComments.OptionsColumn.AllowShowHide = false;
            this.colComments.OptionsColumn.AllowSize = false;
            this.colComments.OptionsColumn.ShowCaption = false;
            this.colComments.OptionsColumn.ShowInCustomizationForm = false;
            this.colComments.OptionsColumn.ShowInExpressionEditor = false;
            this.colComments.OptionsColumn.TabStop = false;
            this.colComments.OptionsFilter.AllowAutoFilter = false;
            this.colComments.OptionsFilter.AllowFilter = false;
            this.colComments.OptionsFilter.ImmediateUpdateAutoFilter = false;
            // 
            // layoutViewField_colComments
            // 
            this.layoutViewField_colComments.EditorPreferredWidth = 411;
            this.layoutViewField_colComments.Location = new System.Drawing.Point(49, 45);
            this.layoutViewField_colComments.Name = "layoutViewField_colComments";
            this.layoutViewField_colComments.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewField_colComments.Size = new System.Drawing.Size(413, 22);
            this.layoutViewField_colComments.TextSize = new System.Drawing.Size(0, 0);
            this.layoutViewField_colComments.TextVisible = false;
            // 
            // layoutViewCard1
            // 
            this.layoutViewCard1.CustomizationFormText = "TemplateCard";
            this.layoutViewCard1.GroupBordersVisible = false;
            this.layoutViewCard1.HeaderButtonsLocation = DevExpress.Utils.GroupElementLocation.AfterText;
            this.layoutViewCard1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutViewField_colScanType,
            this.layoutViewField_colScanTimeDescripton,
            this.layoutViewField_layoutViewColumn1,
            this.layoutViewField_colComments,
            this.layoutViewField_colScanAt});
            this.layoutViewCard1.Name = "layoutViewCard1";
            this.layoutViewCard1.OptionsItemText.TextToControlDistance = 5;
            this.layoutViewCard1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutViewCard1.Text = "TemplateCard";
            // 
            // bSave
            // 
            this.bSave.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bSave.Location = new System.Drawing.Point(190, 283);
            this.bSave.MaximumSize = new System.Drawing.Size(140, 0);
            this.bSave.MinimumSize = new System.Drawing.Size(140, 34);
            this.bSave.Name = "bSave";
            this.bSave.Size = new System.Drawing.Size(140, 34);
            this.bSave.StyleController = this.lcMain;
            this.bSave.TabIndex = 5;
            this.bSave.Text = "OK";
            this.bSave.Click += new System.EventHandler(this.bSave_Click);
            // 
            // bClose
            // 
            this.bClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bClose.Location = new System.Drawing.Point(350, 283);
            this.bClose.MaximumSize = new System.Drawing.Size(140, 0);
            this.bClose.MinimumSize = new System.Drawing.Size(140, 34);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(140, 34);
            this.bClose.StyleController = this.lcMain;
            this.bClose.TabIndex = 4;
            this.bClose.Text = "Cancel";
            this.bClose.Click += new System.EventHandler(this.bClose_Click);
            // 
            // lcgMain
            // 
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciClose,
            this.lciGrid,
            this.lciSave});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "Root";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 5, 20, 23);
            this.lcgMain.Size = new System.Drawing.Size(518, 350);
            this.lcgMain.TextVisible = false;
            // 
            // lciClose
            // 
            this.lciClose.Control = this.bClose;
            this.lciClose.Location = new System.Drawing.Point(317, 253);
            this.lciClose.Name = "lciClose";
            this.lciClose.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 23, 10, 10);
            this.lciClose.Size = new System.Drawing.Size(173, 54);
            this.lciClose.TextSize = new System.Drawing.Size(0, 0);
            this.lciClose.TextVisible = false;
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.pcSheduledScans;
            this.lciGrid.Location = new System.Drawing.Point(0, 0);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(490, 253);
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextVisible = false;
            // 
            // lciSave
            // 
            this.lciSave.Control = this.bSave;
            this.lciSave.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciSave.Location = new System.Drawing.Point(0, 253);
            this.lciSave.Name = "lciSave";
            this.lciSave.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciSave.Size = new System.Drawing.Size(317, 54);
            this.lciSave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciSave.TextSize = new System.Drawing.Size(0, 0);
            this.lciSave.TextVisible = false;
            // 
            // ScheduledScansControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(44, 91, 135);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.lcMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MinimumSize = new System.Drawing.Size(300, 150);
            this.Name = "ScheduledScansControl";
            this.Size = new System.Drawing.Size(518, 350);
            ((System.ComponentModel.ISupportInitialize)(this.lcMain)).EndInit();
            this.lcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcSheduledScans)).EndInit();
            this.pcSheduledScans.ResumeLayout(false);
            this.scrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcScheduledScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lvScans)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_layoutViewColumn1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanAt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colScanTimeDescripton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewField_colComments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutViewCard1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl lcMain;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private FenlaVio.Controls.CustomButton bSave;
        private FenlaVio.Controls.CustomButton bClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
        private DevExpress.XtraLayout.LayoutControlItem lciSave;
        private DevExpress.XtraEditors.PanelControl pcSheduledScans;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraEditors.XtraScrollableControl scrollableControl;
        private DevExpress.XtraGrid.GridControl gcScheduledScans;
        private DevExpress.XtraGrid.Views.Layout.LayoutView lvScans;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colImage;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colScanType;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colScanAt;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colScanTimeDescripton;
        private DevExpress.XtraGrid.Columns.LayoutViewColumn colComments;
        /// <summary>
        /// Binding source for the grid. It holds the ScheduledScanGridEntry wrappers kept in step
        /// with _scheduledScans by the CollectionChanged handler.
        /// </summary>
        private System.Windows.Forms.BindingSource bsScans;
        private FenlaVio.Controls.CustomButton bAddNewScan;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_layoutViewColumn1;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colScanType;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colScanAt;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colScanTimeDescripton;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewField layoutViewField_colComments;
        private DevExpress.XtraGrid.Views.Layout.LayoutViewCard layoutViewCard1;
    }
}
