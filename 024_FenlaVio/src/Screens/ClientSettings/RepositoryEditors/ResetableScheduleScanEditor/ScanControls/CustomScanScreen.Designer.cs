namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    partial class CustomScanScreen
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pMain = new System.Windows.Forms.Panel();
            this.tbAddingPath = new DevExpress.XtraEditors.TextEdit();
            this.gcScanSettings = new DevExpress.XtraEditors.GroupControl();
            this.lcScanSettings = new DevExpress.XtraEditors.LabelControl();
            this._lblConfigureExtFilter = new System.Windows.Forms.Label();
            this.cheDirectDiskAccess = new DevExpress.XtraEditors.CheckEdit();
            this.cheExtFilter = new DevExpress.XtraEditors.CheckEdit();
            this.chePups = new DevExpress.XtraEditors.CheckEdit();
            this.cheArchives = new DevExpress.XtraEditors.CheckEdit();
            this.cheNtfsStreams = new DevExpress.XtraEditors.CheckEdit();
            this.gcScanObjects = new DevExpress.XtraEditors.GroupControl();
            this.lcScanObjects = new DevExpress.XtraEditors.LabelControl();
            this.cheMalwareTraces = new DevExpress.XtraEditors.CheckEdit();
            this.cheActiveMalware = new DevExpress.XtraEditors.CheckEdit();
            this.cheActiveRootkits = new DevExpress.XtraEditors.CheckEdit();
            this.lbScanFolders = new DevExpress.XtraEditors.ListBoxControl();
            this._ttController = new DevExpress.Utils.ToolTipController(this.components);
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.bSaveSettings = new FenlaVio.Controls.CustomButton();
            this.bLoadSettings = new FenlaVio.Controls.CustomButton();
            this.bAddPath = new FenlaVio.Controls.CustomButton();
            this.bRemovePath = new FenlaVio.Controls.CustomButton();
            this.pMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAddingPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanSettings)).BeginInit();
            this.gcScanSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanObjects)).BeginInit();
            this.gcScanObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.tbAddingPath);
            this.pMain.Controls.Add(this.bSaveSettings);
            this.pMain.Controls.Add(this.gcScanSettings);
            this.pMain.Controls.Add(this.bLoadSettings);
            this.pMain.Controls.Add(this.gcScanObjects);
            this.pMain.Controls.Add(this.bAddPath);
            this.pMain.Controls.Add(this.bRemovePath);
            this.pMain.Controls.Add(this.lbScanFolders);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(599, 342);
            this.pMain.TabIndex = 0;
            // 
            // tbAddingPath
            // 
            this.tbAddingPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAddingPath.CausesValidation = false;
            this.tbAddingPath.Location = new System.Drawing.Point(30, 19);
            this.tbAddingPath.MinimumSize = new System.Drawing.Size(0, 26);
            this.tbAddingPath.Name = "tbAddingPath";
            this.tbAddingPath.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tbAddingPath.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            this.tbAddingPath.Properties.Appearance.Options.UseFont = true;
            this.tbAddingPath.Properties.Appearance.Options.UseForeColor = true;
            this.tbAddingPath.Size = new System.Drawing.Size(351, 24);
            this.tbAddingPath.TabIndex = 48;
            this.tbAddingPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAddingPath_KeyDown);
            // 
            // gcScanSettings
            // 
            this.gcScanSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gcScanSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcScanSettings.Controls.Add(this.lcScanSettings);
            this.gcScanSettings.Controls.Add(this._lblConfigureExtFilter);
            this.gcScanSettings.Controls.Add(this.cheDirectDiskAccess);
            this.gcScanSettings.Controls.Add(this.cheExtFilter);
            this.gcScanSettings.Controls.Add(this.chePups);
            this.gcScanSettings.Controls.Add(this.cheArchives);
            this.gcScanSettings.Controls.Add(this.cheNtfsStreams);
            this.gcScanSettings.Location = new System.Drawing.Point(302, 121);
            this.gcScanSettings.LookAndFeel.SkinName = "TorteTec";
            this.gcScanSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcScanSettings.Name = "gcScanSettings";
            this.gcScanSettings.Size = new System.Drawing.Size(270, 172);
            this.gcScanSettings.TabIndex = 47;
            this.gcScanSettings.Text = "Scan Settings";
            // 
            // lcScanSettings
            // 
            this.lcScanSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcScanSettings.Location = new System.Drawing.Point(6, 3);
            this.lcScanSettings.Name = "lcScanSettings";
            this.lcScanSettings.Size = new System.Drawing.Size(102, 23);
            this.lcScanSettings.TabIndex = 4;
            this.lcScanSettings.Text = "Scan Settings";
            // 
            // _lblConfigureExtFilter
            // 
            this._lblConfigureExtFilter.AutoSize = true;
            this._lblConfigureExtFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this._lblConfigureExtFilter.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this._lblConfigureExtFilter.Location = new System.Drawing.Point(171, 121);
            this._lblConfigureExtFilter.Name = "_lblConfigureExtFilter";
            this._lblConfigureExtFilter.Size = new System.Drawing.Size(82, 19);
            this._lblConfigureExtFilter.TabIndex = 10;
            this._lblConfigureExtFilter.Text = "[ configure ]";
            this._lblConfigureExtFilter.Click += new System.EventHandler(this._lblConfigure_Click);
            // 
            // cheDirectDiskAccess
            // 
            this.cheDirectDiskAccess.Location = new System.Drawing.Point(6, 148);
            this.cheDirectDiskAccess.Name = "cheDirectDiskAccess";
            this.cheDirectDiskAccess.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheDirectDiskAccess.Properties.Appearance.Options.UseFont = true;
            this.cheDirectDiskAccess.Properties.Caption = "Use direct disk access";
            this.cheDirectDiskAccess.Size = new System.Drawing.Size(193, 23);
            this.cheDirectDiskAccess.TabIndex = 9;
            // 
            // cheExtFilter
            // 
            this.cheExtFilter.Location = new System.Drawing.Point(6, 119);
            this.cheExtFilter.Name = "cheExtFilter";
            this.cheExtFilter.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheExtFilter.Properties.Appearance.Options.UseFont = true;
            this.cheExtFilter.Properties.Caption = "Use file extension filter";
            this.cheExtFilter.Size = new System.Drawing.Size(159, 23);
            this.cheExtFilter.TabIndex = 8;
            // 
            // chePups
            // 
            this.chePups.Location = new System.Drawing.Point(6, 32);
            this.chePups.Name = "chePups";
            this.chePups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chePups.Properties.Appearance.Options.UseFont = true;
            this.chePups.Properties.Caption = "Detect PUPs";
            this.chePups.Size = new System.Drawing.Size(241, 23);
            this.chePups.TabIndex = 7;
            // 
            // cheArchives
            // 
            this.cheArchives.Location = new System.Drawing.Point(6, 61);
            this.cheArchives.Name = "cheArchives";
            this.cheArchives.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheArchives.Properties.Appearance.Options.UseFont = true;
            this.cheArchives.Properties.Caption = "Scan in compressed archives";
            this.cheArchives.Size = new System.Drawing.Size(241, 23);
            this.cheArchives.TabIndex = 6;
            // 
            // cheNtfsStreams
            // 
            this.cheNtfsStreams.Location = new System.Drawing.Point(6, 90);
            this.cheNtfsStreams.Name = "cheNtfsStreams";
            this.cheNtfsStreams.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheNtfsStreams.Properties.Appearance.Options.UseFont = true;
            this.cheNtfsStreams.Properties.Caption = "Scan in NTFS Alternate Data Streams";
            this.cheNtfsStreams.Size = new System.Drawing.Size(247, 23);
            this.cheNtfsStreams.TabIndex = 5;
            // 
            // gcScanObjects
            // 
            this.gcScanObjects.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gcScanObjects.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcScanObjects.Controls.Add(this.lcScanObjects);
            this.gcScanObjects.Controls.Add(this.cheMalwareTraces);
            this.gcScanObjects.Controls.Add(this.cheActiveMalware);
            this.gcScanObjects.Controls.Add(this.cheActiveRootkits);
            this.gcScanObjects.Location = new System.Drawing.Point(30, 121);
            this.gcScanObjects.LookAndFeel.SkinName = "TorteTec";
            this.gcScanObjects.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gcScanObjects.Name = "gcScanObjects";
            this.gcScanObjects.Size = new System.Drawing.Size(266, 172);
            this.gcScanObjects.TabIndex = 46;
            this.gcScanObjects.Text = "Scan Objects";
            // 
            // lcScanObjects
            // 
            this.lcScanObjects.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcScanObjects.Location = new System.Drawing.Point(3, 3);
            this.lcScanObjects.LookAndFeel.SkinName = "TorteTec";
            this.lcScanObjects.Name = "lcScanObjects";
            this.lcScanObjects.Size = new System.Drawing.Size(98, 23);
            this.lcScanObjects.TabIndex = 3;
            this.lcScanObjects.Text = "Scan Objects";
            // 
            // cheMalwareTraces
            // 
            this.cheMalwareTraces.Location = new System.Drawing.Point(3, 90);
            this.cheMalwareTraces.Name = "cheMalwareTraces";
            this.cheMalwareTraces.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheMalwareTraces.Properties.Appearance.Options.UseFont = true;
            this.cheMalwareTraces.Properties.Caption = "Scan for Malware Traces";
            this.cheMalwareTraces.Size = new System.Drawing.Size(184, 23);
            this.cheMalwareTraces.TabIndex = 2;
            // 
            // cheActiveMalware
            // 
            this.cheActiveMalware.Location = new System.Drawing.Point(3, 61);
            this.cheActiveMalware.Name = "cheActiveMalware";
            this.cheActiveMalware.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheActiveMalware.Properties.Appearance.Options.UseFont = true;
            this.cheActiveMalware.Properties.Caption = "Scan memory for active Malware";
            this.cheActiveMalware.Size = new System.Drawing.Size(226, 23);
            this.cheActiveMalware.TabIndex = 1;
            // 
            // cheActiveRootkits
            // 
            this.cheActiveRootkits.Location = new System.Drawing.Point(3, 32);
            this.cheActiveRootkits.Name = "cheActiveRootkits";
            this.cheActiveRootkits.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheActiveRootkits.Properties.Appearance.Options.UseFont = true;
            this.cheActiveRootkits.Properties.Caption = "Scan for active Rootkits";
            this.cheActiveRootkits.Size = new System.Drawing.Size(184, 23);
            this.cheActiveRootkits.TabIndex = 0;
            // 
            // lbScanFolders
            // 
            this.lbScanFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScanFolders.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbScanFolders.Appearance.Options.UseFont = true;
            this.lbScanFolders.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lbScanFolders.Location = new System.Drawing.Point(30, 51);
            this.lbScanFolders.LookAndFeel.SkinName = "TorteTec";
            this.lbScanFolders.Name = "lbScanFolders";
            this.lbScanFolders.Size = new System.Drawing.Size(351, 64);
            this.lbScanFolders.TabIndex = 43;
            // 
            // _ttController
            // 
            this._ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this._ttController.InitialDelay = 200;
            this._ttController.ShowBeak = true;
            this._ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this._ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            this.dxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // bSaveSettings
            // 
            this.bSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSaveSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bSaveSettings.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bSaveSettings.Appearance.Options.UseFont = true;
            this.bSaveSettings.Appearance.Options.UseForeColor = true;
            this.bSaveSettings.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bSaveSettings.AppearanceDisabled.Options.UseForeColor = true;
            this.bSaveSettings.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bSaveSettings.AppearanceHovered.Options.UseForeColor = true;
            this.bSaveSettings.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bSaveSettings.AppearancePressed.Options.UseForeColor = true;
            this.bSaveSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bSaveSettings.Location = new System.Drawing.Point(30, 302);
            this.bSaveSettings.LookAndFeel.SkinName = "TorteTec";
            this.bSaveSettings.Name = "bSaveSettings";
            this.bSaveSettings.Size = new System.Drawing.Size(100, 26);
            this.bSaveSettings.TabIndex = 47;
            this.bSaveSettings.Text = "Save settings";
            this.bSaveSettings.Click += new System.EventHandler(this.bSaveSettings_Click);
            // 
            // bLoadSettings
            // 
            this.bLoadSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bLoadSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bLoadSettings.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bLoadSettings.Appearance.Options.UseFont = true;
            this.bLoadSettings.Appearance.Options.UseForeColor = true;
            this.bLoadSettings.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bLoadSettings.AppearanceDisabled.Options.UseForeColor = true;
            this.bLoadSettings.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bLoadSettings.AppearanceHovered.Options.UseForeColor = true;
            this.bLoadSettings.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bLoadSettings.AppearancePressed.Options.UseForeColor = true;
            this.bLoadSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bLoadSettings.Location = new System.Drawing.Point(472, 302);
            this.bLoadSettings.LookAndFeel.SkinName = "TorteTec";
            this.bLoadSettings.Name = "bLoadSettings";
            this.bLoadSettings.Size = new System.Drawing.Size(100, 26);
            this.bLoadSettings.TabIndex = 46;
            this.bLoadSettings.Text = "Load settings";
            this.bLoadSettings.Click += new System.EventHandler(this.bLoadSettings_Click);
            // 
            // bAddPath
            // 
            this.bAddPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddPath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bAddPath.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bAddPath.Appearance.Options.UseFont = true;
            this.bAddPath.Appearance.Options.UseForeColor = true;
            this.bAddPath.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bAddPath.AppearanceDisabled.Options.UseForeColor = true;
            this.bAddPath.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bAddPath.AppearanceHovered.Options.UseForeColor = true;
            this.bAddPath.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bAddPath.AppearancePressed.Options.UseForeColor = true;
            this.bAddPath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddPath.Location = new System.Drawing.Point(397, 19);
            this.bAddPath.Name = "bAddPath";
            this.bAddPath.Size = new System.Drawing.Size(100, 26);
            this.bAddPath.TabIndex = 45;
            this.bAddPath.Text = "Add folder";
            this.bAddPath.Click += new System.EventHandler(this._sBtnAddFolder_Click);
            // 
            // bRemovePath
            // 
            this.bRemovePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRemovePath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bRemovePath.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bRemovePath.Appearance.Options.UseFont = true;
            this.bRemovePath.Appearance.Options.UseForeColor = true;
            this.bRemovePath.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bRemovePath.AppearanceDisabled.Options.UseForeColor = true;
            this.bRemovePath.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bRemovePath.AppearanceHovered.Options.UseForeColor = true;
            this.bRemovePath.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bRemovePath.AppearancePressed.Options.UseForeColor = true;
            this.bRemovePath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bRemovePath.Location = new System.Drawing.Point(397, 51);
            this.bRemovePath.Name = "bRemovePath";
            this.bRemovePath.Size = new System.Drawing.Size(100, 26);
            this.bRemovePath.TabIndex = 44;
            this.bRemovePath.Text = "Remove folder";
            this.bRemovePath.Click += new System.EventHandler(this._sBtnRemoveFolder_Click);
            // 
            // CustomScanScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnablePreventFocusChange;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "CustomScanScreen";
            this.Size = new System.Drawing.Size(599, 342);
            this.pMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbAddingPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanSettings)).EndInit();
            this.gcScanSettings.ResumeLayout(false);
            this.gcScanSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcScanObjects)).EndInit();
            this.gcScanObjects.ResumeLayout(false);
            this.gcScanObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Panel pMain;
        private DevExpress.Utils.ToolTipController _ttController;
        private DevExpress.XtraEditors.ListBoxControl lbScanFolders;
        private FenlaVio.Controls.CustomButton bAddPath;
        private FenlaVio.Controls.CustomButton bRemovePath;
        private FenlaVio.Controls.CustomButton bSaveSettings;
        private DevExpress.XtraEditors.GroupControl gcScanSettings;
        private DevExpress.XtraEditors.CheckEdit cheDirectDiskAccess;
        private DevExpress.XtraEditors.CheckEdit cheExtFilter;
        private DevExpress.XtraEditors.CheckEdit chePups;
        private DevExpress.XtraEditors.CheckEdit cheArchives;
        private DevExpress.XtraEditors.CheckEdit cheNtfsStreams;
        private FenlaVio.Controls.CustomButton bLoadSettings;
        private DevExpress.XtraEditors.GroupControl gcScanObjects;
        private DevExpress.XtraEditors.CheckEdit cheMalwareTraces;
        private DevExpress.XtraEditors.CheckEdit cheActiveMalware;
        private DevExpress.XtraEditors.CheckEdit cheActiveRootkits;
        private System.Windows.Forms.Label _lblConfigureExtFilter;
        private DevExpress.XtraEditors.TextEdit tbAddingPath;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.XtraEditors.LabelControl lcScanObjects;
        private DevExpress.XtraEditors.LabelControl lcScanSettings;
    }
}
