/*
 * Lets the user edit the file-extension filter used for scanning. A radio group chooses whether
 * the listed extensions are the only ones scanned or the ones excluded, and a text box with Add
 * and Remove buttons edits the list. A view model built from the stored filter holds all state.
 * The controls are data-bound to it in LoadData, and the button handlers pass user input to it.
 * Save reads the filter back from the view model and stores it through the same settings class
 * that supplied it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using BranoMex.Interop.Scan;
using System;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.ClientSettings;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Model;

namespace FenlaVio.Screens.Workflows.Scan
{
    internal sealed class ScanFileExtensionScreen : SaveScreen
    {
        /// <summary>
        /// Sole holder of the screen's editable state, created once in the constructor and used by
        /// every handler, binding and Save.
        /// </summary>
        private readonly ScanFileExtensionViewModel scanFileExtensionViewModel;

        private PanelControl pcMain;
        private ListBoxControl lbExtensions;
        private CustomButton bRemoveExtFilter;
        private CustomButton bAddExtFilter;
        private TextEdit teNewFile;
        private LabelControl lblExtListDescription;
        private RadioGroup rgActiveExtFilter;
        private PanelControl pc;
        private LayoutControl lc;
        private LayoutControlGroup layoutControlGroup2;
        private LayoutControlItem lciRadio;
        private LayoutControlItem lciText;
        private LayoutControlItem lciAdd;
        private LayoutControlItem lciLabel;
        private LayoutControlItem lciList;
        private LayoutControlItem lciRemove;

        public override Control FirstControl => teNewFile;

        private System.ComponentModel.IContainer components = null;

        public ScanFileExtensionScreen(IGuiContext context)
            : base(context)
        {
            InitializeComponent();
            // Seeded with the currently stored filter, so the screen opens on the saved mode and
            // list.
            scanFileExtensionViewModel = new ScanFileExtensionViewModel(GuiContext, ApplicationScanSettings.GetScanFileExtensionFilter(GuiContext));
            SetBestSize(550, 500);
        }

        protected override void LoadLanguage()
        {
            bAddExtFilter.Text = GuiContext.Tools.GetString(ScanFileExtScreen.AddExtension);
            bRemoveExtFilter.Text = GuiContext.Tools.GetString(ScanFileExtScreen.RemoveExtension);
            bAddExtFilter.Text = GuiContext.Tools.GetString(Localization.Common.Add);
            lblExtListDescription.Text = GuiContext.Tools.GetString(ScanFileExtScreen.EnterNewFileExtension);
        }

        protected override void LoadData()
        {
            // Clearing first drops the two designer items, whose values are null, so only the view
            // model's items remain. Filling them before the EditValue binding below gives the
            // bound value an item to select.
            rgActiveExtFilter.Properties.Items.Clear();
            foreach (RadioGroupItem item in scanFileExtensionViewModel.GetRadioGroupItems())
            {
                rgActiveExtFilter.Properties.Items.Add(item);
            }

            // Each binding uses OnPropertyChanged, so an edit reaches the view model at once
            // rather than when focus leaves the control.
            teNewFile.AddDataBindings("Text", scanFileExtensionViewModel, "NewExtension", true, DataSourceUpdateMode.OnPropertyChanged);
            lbExtensions.AddDataBindings("DataSource", scanFileExtensionViewModel, "Extensions", true, DataSourceUpdateMode.OnPropertyChanged);
            // Remove's Enabled state is driven by the view model's RemoveButtonEnabled, not by
            // anything in this class.
            bRemoveExtFilter.AddDataBindings("Enabled", scanFileExtensionViewModel, "RemoveButtonEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
            rgActiveExtFilter.AddDataBindings("EditValue", scanFileExtensionViewModel, "ActiveFilter", true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void rgActiveExtFilter_EditValueChanged(object sender, EventArgs e)
        {
            // Unboxing requires EditValue to hold a ScanFileExtenstionFilterType, and a null value
            // throws here.
            scanFileExtensionViewModel.ActiveFilter = (ScanFileExtenstionFilterType)rgActiveExtFilter.EditValue;
        }

        private void AddExtFilter_Click(object sender, EventArgs e)
        {
            scanFileExtensionViewModel.AddNewExtensionFilter(teNewFile.Text);
        }

        private void RemoveExtFilter_Click(object sender, EventArgs e)
        {
            // Every selected item must be a string for Cast to succeed. ToList takes a snapshot of
            // the selection before the view model changes the bound Extensions data.
            scanFileExtensionViewModel.RemoveExtensions(lbExtensions.SelectedItems.Cast<string>().ToList());
        }

        protected override void OnClose()
        {
            // Releases the root panel through the shared dispatcher for this form's context when
            // the screen closes.
            ScreenDispatcher.GetInstance().Release(pcMain, GuiContext.FormContext);
        }

        public override void Save()
        {
            // Stores the filter the view model builds from its current mode and list.
            ApplicationScanSettings.SaveScanFileExtensionFilter(GuiContext, scanFileExtensionViewModel.GetScanFileExtensionFilter());
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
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
            this.pcMain = new DevExpress.XtraEditors.PanelControl();
            this.lc = new DevExpress.XtraLayout.LayoutControl();
            this.bRemoveExtFilter = new FenlaVio.Controls.CustomButton();
            this.pc = new DevExpress.XtraEditors.PanelControl();
            this.lbExtensions = new DevExpress.XtraEditors.ListBoxControl();
            this.rgActiveExtFilter = new DevExpress.XtraEditors.RadioGroup();
            this.teNewFile = new DevExpress.XtraEditors.TextEdit();
            this.lblExtListDescription = new DevExpress.XtraEditors.LabelControl();
            this.bAddExtFilter = new FenlaVio.Controls.CustomButton();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRadio = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciText = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemove = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.pcMain)).BeginInit();
            this.pcMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lc)).BeginInit();
            this.lc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pc)).BeginInit();
            this.pc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbExtensions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgActiveExtFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRadio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciText)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemove)).BeginInit();
            this.SuspendLayout();
            // 
            // pcMain
            // 
            this.pcMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pcMain.Controls.Add(this.lc);
            this.pcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pcMain.Location = new System.Drawing.Point(0, 0);
            this.pcMain.Name = "pcMain";
            this.pcMain.Size = new System.Drawing.Size(470, 330);
            this.pcMain.TabIndex = 0;
            // 
            // lc
            // 
            this.lc.Controls.Add(this.bRemoveExtFilter);
            this.lc.Controls.Add(this.pc);
            this.lc.Controls.Add(this.rgActiveExtFilter);
            this.lc.Controls.Add(this.teNewFile);
            this.lc.Controls.Add(this.lblExtListDescription);
            this.lc.Controls.Add(this.bAddExtFilter);
            this.lc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lc.Location = new System.Drawing.Point(0, 0);
            this.lc.Name = "lc";
            this.lc.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(655, 445, 250, 350);
            this.lc.Root = this.layoutControlGroup2;
            this.lc.Size = new System.Drawing.Size(470, 330);
            this.lc.TabIndex = 8;
            this.lc.Text = "layoutControl1";
            // 
            // bRemoveExtFilter
            // 
            this.bRemoveExtFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bRemoveExtFilter.Appearance.Options.UseFont = true;
            this.bRemoveExtFilter.AutoWidthInLayoutControl = true;
            this.bRemoveExtFilter.CustomStyle = CustomStyle.Invert;
            this.bRemoveExtFilter.Location = new System.Drawing.Point(330, 193);
            this.bRemoveExtFilter.MaximumSize = new System.Drawing.Size(130, 34);
            this.bRemoveExtFilter.MinimumSize = new System.Drawing.Size(130, 34);
            this.bRemoveExtFilter.Name = "bRemoveExtFilter";
            this.bRemoveExtFilter.Size = new System.Drawing.Size(130, 34);
            this.bRemoveExtFilter.StyleController = this.lc;
            this.bRemoveExtFilter.TabIndex = 5;
            this.bRemoveExtFilter.Text = "Remove";
            this.bRemoveExtFilter.Click += new System.EventHandler(this.RemoveExtFilter_Click);
            // 
            // pc
            // 
            this.pc.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.pc.Appearance.Options.UseBackColor = true;
            this.pc.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pc.Controls.Add(this.lbExtensions);
            this.pc.Location = new System.Drawing.Point(10, 193);
            this.pc.Name = "pc";
            this.pc.Padding = new System.Windows.Forms.Padding(1);
            this.pc.Size = new System.Drawing.Size(300, 127);
            this.pc.TabIndex = 6;
            // 
            // lbExtensions
            // 
            this.lbExtensions.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbExtensions.Appearance.Options.UseFont = true;
            this.lbExtensions.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lbExtensions.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbExtensions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbExtensions.Location = new System.Drawing.Point(1, 1);
            this.lbExtensions.Margin = new System.Windows.Forms.Padding(0);
            this.lbExtensions.Name = "lbExtensions";
            this.lbExtensions.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbExtensions.Size = new System.Drawing.Size(298, 125);
            this.lbExtensions.TabIndex = 3;
            // 
            // rgActiveExtFilter
            // 
            this.rgActiveExtFilter.AutoSizeInLayoutControl = true;
            this.rgActiveExtFilter.Location = new System.Drawing.Point(5, 10);
            this.rgActiveExtFilter.MinimumSize = new System.Drawing.Size(0, 70);
            this.rgActiveExtFilter.Name = "rgActiveExtFilter";
            this.rgActiveExtFilter.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rgActiveExtFilter.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.rgActiveExtFilter.Properties.Appearance.Options.UseFont = true;
            this.rgActiveExtFilter.Properties.Appearance.Options.UseForeColor = true;
            this.rgActiveExtFilter.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgActiveExtFilter.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Scan only file extensions specified in the list bellow"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Scan all file extensions except those specified in the list bellow")});
            this.rgActiveExtFilter.Size = new System.Drawing.Size(455, 70);
            this.rgActiveExtFilter.StyleController = this.lc;
            this.rgActiveExtFilter.TabIndex = 5;
            this.rgActiveExtFilter.EditValueChanged += new System.EventHandler(this.rgActiveExtFilter_EditValueChanged);
            // 
            // teNewFile
            // 
            this.teNewFile.Location = new System.Drawing.Point(10, 139);
            this.teNewFile.MinimumSize = new System.Drawing.Size(0, 34);
            this.teNewFile.Name = "teNewFile";
            this.teNewFile.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teNewFile.Properties.Appearance.Options.UseFont = true;
            this.teNewFile.Size = new System.Drawing.Size(300, 34);
            this.teNewFile.StyleController = this.lc;
            this.teNewFile.TabIndex = 2;
            // 
            // lblExtListDescription
            // 
            this.lblExtListDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblExtListDescription.Appearance.Options.UseFont = true;
            this.lblExtListDescription.Location = new System.Drawing.Point(10, 100);
            this.lblExtListDescription.Name = "lblExtListDescription";
            this.lblExtListDescription.Size = new System.Drawing.Size(147, 19);
            this.lblExtListDescription.StyleController = this.lc;
            this.lblExtListDescription.TabIndex = 0;
            this.lblExtListDescription.Text = "Enter new file extension:";
            // 
            // bAddExtFilter
            // 
            this.bAddExtFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bAddExtFilter.Appearance.Options.UseFont = true;
            this.bAddExtFilter.AutoWidthInLayoutControl = true;
            this.bAddExtFilter.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddExtFilter.Location = new System.Drawing.Point(330, 139);
            this.bAddExtFilter.MaximumSize = new System.Drawing.Size(130, 34);
            this.bAddExtFilter.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddExtFilter.Name = "bAddExtFilter";
            this.bAddExtFilter.Size = new System.Drawing.Size(130, 34);
            this.bAddExtFilter.StyleController = this.lc;
            this.bAddExtFilter.TabIndex = 4;
            this.bAddExtFilter.Text = "Add";
            this.bAddExtFilter.Click += new System.EventHandler(this.AddExtFilter_Click);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRadio,
            this.lciText,
            this.lciAdd,
            this.lciLabel,
            this.lciList,
            this.lciRemove});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(470, 330);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // lciRadio
            // 
            this.lciRadio.Control = this.rgActiveExtFilter;
            this.lciRadio.Location = new System.Drawing.Point(0, 0);
            this.lciRadio.MaxSize = new System.Drawing.Size(470, 90);
            this.lciRadio.MinSize = new System.Drawing.Size(470, 90);
            this.lciRadio.Name = "lciRadio";
            this.lciRadio.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 10, 10, 10);
            this.lciRadio.Size = new System.Drawing.Size(470, 90);
            this.lciRadio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciRadio.TextSize = new System.Drawing.Size(0, 0);
            this.lciRadio.TextVisible = false;
            // 
            // lciText
            // 
            this.lciText.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciText.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(31)))), ((int)(((byte)(53)))));
            this.lciText.AppearanceItemCaption.Options.UseFont = true;
            this.lciText.AppearanceItemCaption.Options.UseForeColor = true;
            this.lciText.Control = this.teNewFile;
            this.lciText.Location = new System.Drawing.Point(0, 129);
            this.lciText.Name = "lciText";
            this.lciText.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciText.Size = new System.Drawing.Size(320, 54);
            this.lciText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciText.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciText.TextSize = new System.Drawing.Size(0, 0);
            this.lciText.TextToControlDistance = 0;
            this.lciText.TextVisible = false;
            // 
            // lciAdd
            // 
            this.lciAdd.Control = this.bAddExtFilter;
            this.lciAdd.Location = new System.Drawing.Point(320, 129);
            this.lciAdd.Name = "lciAdd";
            this.lciAdd.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAdd.Size = new System.Drawing.Size(150, 54);
            this.lciAdd.TextSize = new System.Drawing.Size(0, 0);
            this.lciAdd.TextVisible = false;
            // 
            // lciLabel
            // 
            this.lciLabel.Control = this.lblExtListDescription;
            this.lciLabel.Location = new System.Drawing.Point(0, 90);
            this.lciLabel.Name = "lciLabel";
            this.lciLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLabel.Size = new System.Drawing.Size(470, 39);
            this.lciLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lciLabel.TextVisible = false;
            // 
            // lciList
            // 
            this.lciList.Control = this.pc;
            this.lciList.Location = new System.Drawing.Point(0, 183);
            this.lciList.Name = "lciList";
            this.lciList.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciList.Size = new System.Drawing.Size(320, 147);
            this.lciList.TextSize = new System.Drawing.Size(0, 0);
            this.lciList.TextVisible = false;
            // 
            // lciRemove
            // 
            this.lciRemove.Control = this.bRemoveExtFilter;
            this.lciRemove.Location = new System.Drawing.Point(320, 183);
            this.lciRemove.Name = "lciRemove";
            this.lciRemove.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemove.Size = new System.Drawing.Size(150, 147);
            this.lciRemove.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemove.TextVisible = false;
            // 
            // ScanFileExtensionScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pcMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ScanFileExtensionScreen";
            this.Size = new System.Drawing.Size(470, 330);
            ((System.ComponentModel.ISupportInitialize)(this.pcMain)).EndInit();
            this.pcMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lc)).EndInit();
            this.lc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pc)).EndInit();
            this.pc.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbExtensions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rgActiveExtFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRadio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciText)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemove)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
