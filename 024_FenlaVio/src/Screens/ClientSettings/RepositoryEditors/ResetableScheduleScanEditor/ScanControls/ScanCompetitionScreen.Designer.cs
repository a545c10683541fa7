namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    partial class ScanCompetitionScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this._pMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this._pMain.Controls.Add(this.gcScanCompetitionSettings);
            this._pMain.Location = new System.Drawing.Point(0, 0);
            this._pMain.Name = "_pMain";
            this._pMain.Size = new System.Drawing.Size(398, 150);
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
            this.gcScanCompetitionSettings.Size = new System.Drawing.Size(398, 150);
            this.gcScanCompetitionSettings.TabIndex = 0;
            this.gcScanCompetitionSettings.Text = "When scan finishes:";
            // 
            // rgScanSettings
            // 
            this.rgScanSettings.AutoSizeInLayoutControl = true;
            this.rgScanSettings.Location = new System.Drawing.Point(44, 23);
            this.rgScanSettings.Name = "rgScanSettings";
            this.rgScanSettings.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.rgScanSettings.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.rgScanSettings.Properties.Appearance.Options.UseFont = true;
            this.rgScanSettings.Properties.Appearance.Options.UseForeColor = true;
            this.rgScanSettings.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.rgScanSettings.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Report only"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Automatically move detections to Quarantine"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Automatically delete detections")});
            this.rgScanSettings.Size = new System.Drawing.Size(328, 95);
            this.rgScanSettings.TabIndex = 48;
            // 
            // _ckhEditShutdown
            // 
            this._ckhEditShutdown.AutoSizeInLayoutControl = true;
            this._ckhEditShutdown.Location = new System.Drawing.Point(49, 124);
            this._ckhEditShutdown.Name = "_ckhEditShutdown";
            this._ckhEditShutdown.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._ckhEditShutdown.Properties.Appearance.Options.UseFont = true;
            this._ckhEditShutdown.Properties.Caption = "Shut down computer";
            this._ckhEditShutdown.Size = new System.Drawing.Size(168, 23);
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
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this._pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ScanCompetitionScreen";
            this.Size = new System.Drawing.Size(430, 152);
            this._pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcScanCompetitionSettings)).EndInit();
            this.gcScanCompetitionSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.rgScanSettings.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ckhEditShutdown.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel _pMain;
        private DevExpress.XtraEditors.GroupControl gcScanCompetitionSettings;
        private DevExpress.XtraEditors.RadioGroup rgScanSettings;
        private DevExpress.XtraEditors.CheckEdit _ckhEditShutdown;
    }
}
