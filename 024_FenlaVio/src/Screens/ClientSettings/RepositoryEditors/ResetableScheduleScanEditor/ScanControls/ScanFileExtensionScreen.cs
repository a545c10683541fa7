/*
 * Provides a user control for editing a scan file-extension filter. A radio group picks the active
 * filter type. A text box with an Add button appends an extension, and a multi-select list with a
 * Remove button deletes the chosen ones. All state lives in a view model built from the filter
 * passed to the constructor. OnLoad fills the radio items and binds each control to that view
 * model, so nothing is bound until the control loads. Callers read the edited result through
 * GetScanFileExtensionFilter.
 */
using FenlaVio.Context;
using FenlaVio.Extensions;
using FenlaVio.Screens.Model;
using BranoMex.Interop.Scan;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Localization;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    internal sealed class ScanFileExtensionScreen : XtraUserControl, ISaveUserControl
    {
        private readonly IGuiContext _context;
        private readonly ScanFileExtensionViewModel scanFileExtensionViewModel;

        private LayoutControl lc;
        private FenlaVio.Controls.CustomButton bRemoveExtFilter;
        private PanelControl pc;
        private ListBoxControl lbExtensions;
        private RadioGroup rgActiveExtFilter;
        private TextEdit teNewFile;
        private LabelControl lblExtListDescription;
        private FenlaVio.Controls.CustomButton bAddExtFilter;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem lciRadio;
        private LayoutControlItem lciText;
        private LayoutControlItem lciAdd;
        private LayoutControlItem lciLabel;
        private LayoutControlItem lciList;
        private LayoutControlItem lciRemove;
        private FenlaVio.Controls.CustomButton bDefault;
        private LayoutControlItem lciDefault;
        private IContainer components = null;

        public ScanFileExtensionScreen(IGuiContext context, ScanFileExtensionFilter scanFileExtensionFilter)
        {
            _context = context;
            InitializeComponent();
            // The view model wraps the passed filter, and controls are bound to it only later, in
            // OnLoad.
            scanFileExtensionViewModel = new ScanFileExtensionViewModel(context, scanFileExtensionFilter);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Items added in InitializeComponent are dropped, so the choices shown come only from
            // the view model.
            rgActiveExtFilter.Properties.Items.Clear();
            foreach (RadioGroupItem item in scanFileExtensionViewModel.GetRadioGroupItems())
            {
                rgActiveExtFilter.Properties.Items.Add(item);
            }

            teNewFile.AddDataBindings(nameof(teNewFile.Text), scanFileExtensionViewModel, nameof(scanFileExtensionViewModel.NewExtension));

            lbExtensions.AddDataBindings(nameof(lbExtensions.DataSource), scanFileExtensionViewModel, nameof(scanFileExtensionViewModel.Extensions));

            bRemoveExtFilter.AddDataBindings(nameof(bRemoveExtFilter.Enabled), scanFileExtensionViewModel, nameof(scanFileExtensionViewModel.RemoveButtonEnabled));

            // The radio group is bound after its items are filled, so the bound ActiveFilter value
            // has items to match against.
            rgActiveExtFilter.AddDataBindings(nameof(rgActiveExtFilter.EditValue), scanFileExtensionViewModel, nameof(scanFileExtensionViewModel.ActiveFilter));

            LoadLanguage();
        }

        private void LoadLanguage()
        {
            bAddExtFilter.Text = _context.Tools.GetString(ScanFileExtScreen.AddExtension);
            bRemoveExtFilter.Text = _context.Tools.GetString(ScanFileExtScreen.RemoveExtension);
            bDefault.Text = _context.Tools.GetString(ScanFileExtScreen.Default);
            lblExtListDescription.Text = _context.Tools.GetString(ScanFileExtScreen.EnterNewFileExtension);
        }

        private void ActiveExtFilter_EditValueChanged(object sender, EventArgs e)
        {
            // The cast expects EditValue to hold a ScanFileExtenstionFilterType value.
            scanFileExtensionViewModel.ActiveFilter = (ScanFileExtenstionFilterType)rgActiveExtFilter.EditValue;
        }

        private void AddExtFilter_Click(object sender, EventArgs e)
        {
            // The raw text box content goes straight to the view model, with no checks made here.
            scanFileExtensionViewModel.AddNewExtensionFilter(teNewFile.Text);
        }

        private void bRemoveExtFilter_Click(object sender, EventArgs e)
        {
            // The selection is copied into a new list of strings before the call, so the removal
            // works on a snapshot rather than the live selection; the cast expects every item to
            // be a string.
            scanFileExtensionViewModel.RemoveExtensions(lbExtensions.SelectedItems.Cast<string>().ToList());
        }

        public bool Save()
        {
            // Always reports success; edits stay in the view model and are read back through
            // GetScanFileExtensionFilter.
            return true;
        }

        private void Default_Click(object sender, EventArgs e)
        {
            // After reloading from a filter built with true, ActiveFilter is set back to the radio
            // group's current value.
            scanFileExtensionViewModel.LoadData(new ScanFileExtensionFilter(true));
            scanFileExtensionViewModel.ActiveFilter = (ScanFileExtenstionFilterType)rgActiveExtFilter.EditValue;
        }

        public ScanFileExtensionFilter GetScanFileExtensionFilter()
        {
            return scanFileExtensionViewModel.GetScanFileExtensionFilter();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the child controls; the radio items and button texts set here are
        /// replaced in OnLoad by view-model items and localized strings.
        /// </summary>
        private void InitializeComponent()
        {
            this.lc = new LayoutControl();
            this.bDefault = new FenlaVio.Controls.CustomButton();
            this.bRemoveExtFilter = new FenlaVio.Controls.CustomButton();
            this.pc = new PanelControl();
            this.lbExtensions = new ListBoxControl();
            this.rgActiveExtFilter = new RadioGroup();
            this.teNewFile = new TextEdit();
            this.lblExtListDescription = new LabelControl();
            this.bAddExtFilter = new FenlaVio.Controls.CustomButton();
            this.layoutControlGroup2 = new LayoutControlGroup();
            this.lciRadio = new LayoutControlItem();
            this.lciText = new LayoutControlItem();
            this.lciAdd = new LayoutControlItem();
            this.lciLabel = new LayoutControlItem();
            this.lciList = new LayoutControlItem();
            this.lciRemove = new LayoutControlItem();
            this.lciDefault = new LayoutControlItem();
            ((ISupportInitialize)(this.lc)).BeginInit();
            this.lc.SuspendLayout();
            ((ISupportInitialize)(this.pc)).BeginInit();
            this.pc.SuspendLayout();
            ((ISupportInitialize)(this.lbExtensions)).BeginInit();
            ((ISupportInitialize)(this.rgActiveExtFilter.Properties)).BeginInit();
            ((ISupportInitialize)(this.teNewFile.Properties)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((ISupportInitialize)(this.lciRadio)).BeginInit();
            ((ISupportInitialize)(this.lciText)).BeginInit();
            ((ISupportInitialize)(this.lciAdd)).BeginInit();
            ((ISupportInitialize)(this.lciLabel)).BeginInit();
            ((ISupportInitialize)(this.lciList)).BeginInit();
            ((ISupportInitialize)(this.lciRemove)).BeginInit();
            ((ISupportInitialize)(this.lciDefault)).BeginInit();
            this.SuspendLayout();
            // 
            // lc
            // 
            this.lc.Controls.Add(this.bDefault);
            this.lc.Controls.Add(this.bRemoveExtFilter);
            this.lc.Controls.Add(this.pc);
            this.lc.Controls.Add(this.rgActiveExtFilter);
            this.lc.Controls.Add(this.teNewFile);
            this.lc.Controls.Add(this.lblExtListDescription);
            this.lc.Controls.Add(this.bAddExtFilter);
            this.lc.Dock = DockStyle.Fill;
            this.lc.Location = new Point(0, 0);
            this.lc.Name = "lc";
            this.lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(655, 445, 250, 350);
            this.lc.Root = this.layoutControlGroup2;
            this.lc.Size = new Size(470, 330);
            this.lc.TabIndex = 9;
            this.lc.Text = "layoutControl1";
            // 
            // bDefault
            // 
            this.bDefault.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.bDefault.Appearance.Options.UseFont = true;
            this.bDefault.AutoWidthInLayoutControl = true;
            this.bDefault.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bDefault.Location = new Point(330, 247);
            this.bDefault.MaximumSize = new Size(130, 34);
            this.bDefault.MinimumSize = new Size(130, 34);
            this.bDefault.Name = "bDefault";
            this.bDefault.Size = new Size(130, 34);
            this.bDefault.StyleController = this.lc;
            this.bDefault.TabIndex = 7;
            this.bDefault.Text = "Default";
            this.bDefault.Click += new EventHandler(this.Default_Click);
            // 
            // bRemoveExtFilter
            // 
            this.bRemoveExtFilter.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.bRemoveExtFilter.Appearance.Options.UseFont = true;
            this.bRemoveExtFilter.AutoWidthInLayoutControl = true;
            this.bRemoveExtFilter.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bRemoveExtFilter.Location = new Point(330, 193);
            this.bRemoveExtFilter.MaximumSize = new Size(130, 34);
            this.bRemoveExtFilter.MinimumSize = new Size(130, 34);
            this.bRemoveExtFilter.Name = "bRemoveExtFilter";
            this.bRemoveExtFilter.Size = new Size(130, 34);
            this.bRemoveExtFilter.StyleController = this.lc;
            this.bRemoveExtFilter.TabIndex = 5;
            this.bRemoveExtFilter.Text = "Remove";
            this.bRemoveExtFilter.Click += new EventHandler(this.bRemoveExtFilter_Click);
            // 
            // pc
            // 
            this.pc.Appearance.BackColor = Color.FromArgb(3, 133, 198);
            this.pc.Appearance.Options.UseBackColor = true;
            this.pc.BorderStyle = BorderStyles.NoBorder;
            this.pc.Controls.Add(this.lbExtensions);
            this.pc.Location = new Point(10, 193);
            this.pc.Name = "pc";
            this.pc.Padding = new System.Windows.Forms.Padding(1);
            this.pc.Size = new Size(300, 127);
            this.pc.TabIndex = 6;
            // 
            // lbExtensions
            // 
            this.lbExtensions.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.lbExtensions.Appearance.Options.UseFont = true;
            this.lbExtensions.BorderStyle = BorderStyles.NoBorder;
            this.lbExtensions.Cursor = Cursors.Default;
            this.lbExtensions.Dock = DockStyle.Fill;
            this.lbExtensions.Location = new Point(1, 1);
            this.lbExtensions.Margin = new System.Windows.Forms.Padding(0);
            this.lbExtensions.Name = "lbExtensions";
            this.lbExtensions.SelectionMode = SelectionMode.MultiExtended;
            this.lbExtensions.Size = new Size(298, 125);
            this.lbExtensions.TabIndex = 3;
            // 
            // rgActiveExtFilter
            // 
            this.rgActiveExtFilter.AutoSizeInLayoutControl = true;
            this.rgActiveExtFilter.Location = new Point(5, 10);
            this.rgActiveExtFilter.MinimumSize = new Size(0, 70);
            this.rgActiveExtFilter.Name = "rgActiveExtFilter";
            this.rgActiveExtFilter.Properties.Appearance.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.rgActiveExtFilter.Properties.Appearance.ForeColor = Color.FromArgb(107, 107, 107);
            this.rgActiveExtFilter.Properties.Appearance.Options.UseFont = true;
            this.rgActiveExtFilter.Properties.Appearance.Options.UseForeColor = true;
            this.rgActiveExtFilter.Properties.BorderStyle = BorderStyles.NoBorder;
            this.rgActiveExtFilter.Properties.Items.AddRange(new RadioGroupItem[] {
                new RadioGroupItem(null, "Scan only file extensions specified in the list bellow"),
                new RadioGroupItem(null, "Scan all file extensions except those specified in the list bellow")});
            this.rgActiveExtFilter.Size = new Size(455, 70);
            this.rgActiveExtFilter.StyleController = this.lc;
            this.rgActiveExtFilter.TabIndex = 5;
            this.rgActiveExtFilter.EditValueChanged += new EventHandler(this.ActiveExtFilter_EditValueChanged);
            // 
            // teNewFile
            // 
            this.teNewFile.Location = new Point(10, 139);
            this.teNewFile.MinimumSize = new Size(0, 34);
            this.teNewFile.Name = "teNewFile";
            this.teNewFile.Properties.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.teNewFile.Properties.Appearance.Options.UseFont = true;
            this.teNewFile.Size = new Size(300, 34);
            this.teNewFile.StyleController = this.lc;
            this.teNewFile.TabIndex = 2;
            // 
            // lblExtListDescription
            // 
            this.lblExtListDescription.Appearance.Font = new Font("Segoe UI", 10.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblExtListDescription.Appearance.Options.UseFont = true;
            this.lblExtListDescription.Location = new Point(10, 100);
            this.lblExtListDescription.Name = "lblExtListDescription";
            this.lblExtListDescription.Size = new Size(147, 19);
            this.lblExtListDescription.StyleController = this.lc;
            this.lblExtListDescription.TabIndex = 0;
            this.lblExtListDescription.Text = "Enter new file extension:";
            // 
            // bAddExtFilter
            // 
            this.bAddExtFilter.Appearance.Font = new Font("Segoe UI", 10.5F);
            this.bAddExtFilter.Appearance.Options.UseFont = true;
            this.bAddExtFilter.AutoWidthInLayoutControl = true;
            this.bAddExtFilter.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddExtFilter.Location = new Point(330, 139);
            this.bAddExtFilter.MaximumSize = new Size(130, 34);
            this.bAddExtFilter.MinimumSize = new Size(130, 34);
            this.bAddExtFilter.Name = "bAddExtFilter";
            this.bAddExtFilter.Size = new Size(130, 34);
            this.bAddExtFilter.StyleController = this.lc;
            this.bAddExtFilter.TabIndex = 4;
            this.bAddExtFilter.Text = "Add";
            this.bAddExtFilter.Click += new EventHandler(this.AddExtFilter_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new BaseLayoutItem[] {
                this.lciRadio,
                this.lciText,
                this.lciAdd,
                this.lciLabel,
                this.lciList,
                this.lciRemove,
                this.lciDefault});
            this.layoutControlGroup2.Location = new Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new Size(470, 330);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciRadio
            // 
            this.lciRadio.Control = this.rgActiveExtFilter;
            this.lciRadio.Location = new Point(0, 0);
            this.lciRadio.MaxSize = new Size(470, 90);
            this.lciRadio.MinSize = new Size(470, 90);
            this.lciRadio.Name = "lciRadio";
            this.lciRadio.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 10);
            this.lciRadio.Size = new Size(470, 90);
            this.lciRadio.SizeConstraintsType = SizeConstraintsType.Custom;
            this.lciRadio.TextSize = new Size(0, 0);
            this.lciRadio.TextVisible = false;
            // 
            // lciText
            // 
            this.lciText.AppearanceItemCaption.Font = new Font("Segoe UI", 10.5F);
            this.lciText.AppearanceItemCaption.ForeColor = Color.FromArgb(32, 31, 53);
            this.lciText.AppearanceItemCaption.Options.UseFont = true;
            this.lciText.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciText.Control = this.teNewFile;
            this.lciText.Location = new Point(0, 129);
            this.lciText.Name = "lciText";
            this.lciText.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciText.Size = new Size(320, 54);
            this.lciText.TextAlignMode = TextAlignModeItem.AutoSize;
            this.lciText.TextLocation = Locations.Right;
            this.lciText.TextSize = new Size(0, 0);
            this.lciText.TextToControlDistance = 0;
            this.lciText.TextVisible = false;
            // 
            // lciAdd
            // 
            this.lciAdd.Control = this.bAddExtFilter;
            this.lciAdd.Location = new Point(320, 129);
            this.lciAdd.Name = "lciAdd";
            this.lciAdd.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAdd.Size = new Size(150, 54);
            this.lciAdd.TextSize = new Size(0, 0);
            this.lciAdd.TextVisible = false;
            // 
            // lciLabel
            // 
            this.lciLabel.Control = this.lblExtListDescription;
            this.lciLabel.Location = new Point(0, 90);
            this.lciLabel.Name = "lciLabel";
            this.lciLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLabel.Size = new Size(470, 39);
            this.lciLabel.TextSize = new Size(0, 0);
            this.lciLabel.TextVisible = false;
            // 
            // lciList
            // 
            this.lciList.Control = this.pc;
            this.lciList.Location = new Point(0, 183);
            this.lciList.Name = "lciList";
            this.lciList.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciList.Size = new Size(320, 147);
            this.lciList.TextSize = new Size(0, 0);
            this.lciList.TextVisible = false;
            // 
            // lciRemove
            // 
            this.lciRemove.Control = this.bRemoveExtFilter;
            this.lciRemove.Location = new Point(320, 183);
            this.lciRemove.Name = "lciRemove";
            this.lciRemove.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemove.Size = new Size(150, 54);
            this.lciRemove.TextSize = new Size(0, 0);
            this.lciRemove.TextVisible = false;
            // 
            // lciDefault
            // 
            this.lciDefault.Control = this.bDefault;
            this.lciDefault.Location = new Point(320, 237);
            this.lciDefault.Name = "lciDefault";
            this.lciDefault.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDefault.Size = new Size(150, 93);
            this.lciDefault.TextSize = new Size(0, 0);
            this.lciDefault.TextVisible = false;
            // 
            // ScanFileExtensionScreen
            // 
            this.Appearance.BackColor = Color.White;
            this.Appearance.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.lc);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ScanFileExtensionScreen";
            this.Size = new Size(470, 330);
            ((ISupportInitialize)(this.lc)).EndInit();
            this.lc.ResumeLayout(false);
            ((ISupportInitialize)(this.pc)).EndInit();
            this.pc.ResumeLayout(false);
            ((ISupportInitialize)(this.lbExtensions)).EndInit();
            ((ISupportInitialize)(this.rgActiveExtFilter.Properties)).EndInit();
            ((ISupportInitialize)(this.teNewFile.Properties)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((ISupportInitialize)(this.lciRadio)).EndInit();
            ((ISupportInitialize)(this.lciText)).EndInit();
            ((ISupportInitialize)(this.lciAdd)).EndInit();
            ((ISupportInitialize)(this.lciLabel)).EndInit();
            ((ISupportInitialize)(this.lciList)).EndInit();
            ((ISupportInitialize)(this.lciRemove)).EndInit();
            ((ISupportInitialize)(this.lciDefault)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
