/*
 * Edits a ScanComletionSettings object passed in by the caller: a three-option radio group picks
 * the action for detections and a check box picks whether to shut the computer down. LoadLanguage
 * sets localized captions, LoadData fills the radio items and copies the stored values into the
 * controls, and Save writes the control values back into that same object. OnResize keeps the main
 * panel centred.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;
using Gui.Controls.Extensions;

namespace FenlaVio.Screens.Workflows.Scan {
    class ScanCompetitionScreen : SaveScreen {
        private readonly ScanComletionSettings _scanComletionSettings;
        private Panel _pMain;
        private GroupControl gcScanCompetitionSettings;
        private RadioGroup rgScanSettings;
        private CheckEdit _ckhEditShutdown;
        private IContainer components = null;

        public ScanCompetitionScreen(GuiContext context, ScanComletionSettings scanComletionSettings)
            : base(context) {
            // Both arguments must be non-null; Save changes the settings object in place.
            Contract.NotNull(new { context, scanComletionSettings });
            _scanComletionSettings = scanComletionSettings;
            InitializeComponent();
        }

        protected override void LoadLanguage() {
            _ckhEditShutdown.Text = GuiContext.Tools.GetString(ScanEndDialog.ShutdownPc);
            gcScanCompetitionSettings.Text = GuiContext.Tools.GetString(ScanEndDialog.WhenScanFinish);
        }

        protected override void LoadData() {
            var shutdownTypes = new object[] { InfectScanAction.ReportOnly, InfectScanAction.Quarantine, InfectScanAction.Delete };
            var res = new[] {
                GuiContext.Tools.GetString(ScanEndDialog.ReportDetectedSetting),
                GuiContext.Tools.GetString(ScanEndDialog.QuarantineDetectedSetting),
                GuiContext.Tools.GetString(ScanEndDialog.DeleteDetectedSetting)
            };

            // Removes the designer's placeholder items, whose values are null, and keeps repeated
            // loads from adding duplicates.
            rgScanSettings.Properties.Items.Clear();
            // The two arrays are parallel: item i takes its value from shutdownTypes and its text
            // from res.
            for (var i = 0; i < shutdownTypes.Length; i++)
            {
                rgScanSettings.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(shutdownTypes[i], res[i]));
            }

            // The stored int is cast to the enum so that the boxed value equals an item value; a
            // boxed int would match no item.
            rgScanSettings.EditValue = (InfectScanAction)_scanComletionSettings.InfectionAction;

            _ckhEditShutdown.Checked = _scanComletionSettings.ShutdownComputer;
        }

        protected override void OnResize(EventArgs e) {
            base.OnResize(e);
            // _pMain is null until InitializeComponent runs, so resizes before then are ignored.
            if (_pMain != null) {
                _pMain.CentreInParent();
            }
        }

        public override void Save() {
            // The unboxing expects EditValue to hold an InfectScanAction, as LoadData sets it; a
            // null EditValue makes the cast throw.
            _scanComletionSettings.InfectionAction = (int)(InfectScanAction)(rgScanSettings.EditValue);
            _scanComletionSettings.ShutdownComputer = _ckhEditShutdown.Checked;
        }

        public override Control FirstControl {
            get { return rgScanSettings; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this._pMain = new System.Windows.Forms.Panel();
            this.gcScanCompetitionSettings = new DevExpress.XtraEditors.GroupControl();
            this.rgScanSettings = new DevExpress.XtraEditors.RadioGroup();
            this._ckhEditShutdown = new DevExpress.XtraEditors.CheckEdit();
            this._pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanCompetitionSettings)).BeginInit();
            this.gcScanCompetitionSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rgScanSettings.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ckhEditShutdown.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _pMain
            // 
            this._pMain.AutoSize = true;
            this._pMain.Controls.Add(this.gcScanCompetitionSettings);
            this._pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this._pMain.Location = new System.Drawing.Point(0, 0);
            this._pMain.Name = "_pMain";
            this._pMain.Size = new System.Drawing.Size(444, 186);
            this._pMain.TabIndex = 0;
            // 
            // gcScanCompetitionSettings
            // 
            this.gcScanCompetitionSettings.Appearance.BackColor = System.Drawing.Color.White;
            this.gcScanCompetitionSettings.Appearance.Options.UseBackColor = true;
            this.gcScanCompetitionSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcScanCompetitionSettings.Controls.Add(this.rgScanSettings);
            this.gcScanCompetitionSettings.Controls.Add(this._ckhEditShutdown);
            this.gcScanCompetitionSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcScanCompetitionSettings.Location = new System.Drawing.Point(0, 0);
            this.gcScanCompetitionSettings.LookAndFeel.SkinName = "TorteTec";
            this.gcScanCompetitionSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcScanCompetitionSettings.Name = "gcScanCompetitionSettings";
            this.gcScanCompetitionSettings.ShowCaption = false;
            this.gcScanCompetitionSettings.Size = new System.Drawing.Size(444, 186);
            this.gcScanCompetitionSettings.TabIndex = 0;
            this.gcScanCompetitionSettings.Text = "When scan finishes:";
            // 
            // rgScanSettings
            // 
            this.rgScanSettings.AutoSizeInLayoutControl = true;
            this.rgScanSettings.Location = new System.Drawing.Point(67, 29);
            this.rgScanSettings.Name = "rgScanSettings";
            this.rgScanSettings.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rgScanSettings.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.rgScanSettings.Properties.Appearance.Options.UseFont = true;
            this.rgScanSettings.Properties.Appearance.Options.UseForeColor = true;
            this.rgScanSettings.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgScanSettings.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Report only"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Automatically move detections to Quarantine"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Automatically delete detections")});
            this.rgScanSettings.Size = new System.Drawing.Size(350, 95);
            this.rgScanSettings.TabIndex = 48;
            // 
            // _ckhEditShutdown
            // 
            this._ckhEditShutdown.AutoSizeInLayoutControl = true;
            this._ckhEditShutdown.Location = new System.Drawing.Point(73, 130);
            this._ckhEditShutdown.Name = "_ckhEditShutdown";
            this._ckhEditShutdown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._ckhEditShutdown.Properties.Appearance.Options.UseFont = true;
            this._ckhEditShutdown.Properties.Caption = "Shut down computer";
            this._ckhEditShutdown.Size = new System.Drawing.Size(180, 25);
            this._ckhEditShutdown.TabIndex = 1;
            // 
            // ScanCompetitionScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this._pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ScanCompetitionScreen";
            this.Size = new System.Drawing.Size(444, 186);
            this._pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcScanCompetitionSettings)).EndInit();
            this.gcScanCompetitionSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgScanSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ckhEditShutdown.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
