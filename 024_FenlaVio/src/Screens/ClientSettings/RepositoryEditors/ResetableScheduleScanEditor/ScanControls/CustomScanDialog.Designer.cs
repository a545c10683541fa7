namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.ResetableScheduleScanEditor.ScanControls
{
    partial class CustomScanDialog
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomScanDialog));
            this.bOk = new FenlaVio.Controls.CustomButton();
            this.lbMain = new DevExpress.XtraLayout.LayoutControl();
            this.cheDirectDiskAccess = new DevExpress.XtraEditors.CheckEdit();
            this.lblConfigureExtFilter = new DevExpress.XtraEditors.LabelControl();
            this.cheMalwareTraces = new DevExpress.XtraEditors.CheckEdit();
            this.lcScanSettings = new DevExpress.XtraEditors.LabelControl();
            this.cheExtFilter = new DevExpress.XtraEditors.CheckEdit();
            this.cheActiveMalware = new DevExpress.XtraEditors.CheckEdit();
            this.cheNtfsStreams = new DevExpress.XtraEditors.CheckEdit();
            this.cheArchives = new DevExpress.XtraEditors.CheckEdit();
            this.chePups = new DevExpress.XtraEditors.CheckEdit();
            this.lcScanObjects = new DevExpress.XtraEditors.LabelControl();
            this.cheActiveRootkits = new DevExpress.XtraEditors.CheckEdit();
            this.bRemovePath = new FenlaVio.Controls.CustomButton();
            this.beScanPath = new DevExpress.XtraEditors.ButtonEdit();
            this.lbScanFolders = new DevExpress.XtraEditors.ListBoxControl();
            this.bAddPath = new FenlaVio.Controls.CustomButton();
            this.bCancel = new FenlaVio.Controls.CustomButton();
            this.bSaveSettings = new FenlaVio.Controls.CustomButton();
            this.bLoadSettings = new FenlaVio.Controls.CustomButton();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciOkay = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSave = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLoad = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciButtonEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciList = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemove = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScanObjects = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScanSettings = new DevExpress.XtraLayout.LayoutControlItem();
            this.esi = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciScanRootkits = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScanMalware = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScanTraces = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDetectPUPs = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScanArchives = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScanNTFS = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUseFileExtensionFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciConfiguration = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUseDirectDiskAccess = new DevExpress.XtraLayout.LayoutControlItem();
            this.dxValidationProvider = new DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider(this.components);
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            this.cheScanMailArchives = new DevExpress.XtraEditors.CheckEdit();
            this.lciScanMailArchives = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lbMain)).BeginInit();
            this.lbMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beScanPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOkay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciButtonEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemove)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanObjects)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanRootkits)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanMalware)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanTraces)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetectPUPs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanArchives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanNTFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseFileExtensionFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseDirectDiskAccess)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheScanMailArchives.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanMailArchives)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.lbMain);
            this.panelControl2.Size = new System.Drawing.Size(824, 531);
            // 
            // bOk
            // 
            this.bOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bOk.Appearance.ForeColor = System.Drawing.Color.White;
            this.bOk.Appearance.Options.UseFont = true;
            this.bOk.Appearance.Options.UseForeColor = true;
            this.bOk.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bOk.AppearanceDisabled.Options.UseForeColor = true;
            this.bOk.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bOk.AppearanceHovered.Options.UseForeColor = true;
            this.bOk.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bOk.AppearancePressed.Options.UseForeColor = true;
            this.bOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOk.Location = new System.Drawing.Point(511, 464);
            this.bOk.MaximumSize = new System.Drawing.Size(130, 0);
            this.bOk.MinimumSize = new System.Drawing.Size(130, 34);
            this.bOk.Name = "bOk";
            this.bOk.Size = new System.Drawing.Size(130, 34);
            this.bOk.StyleController = this.lbMain;
            this.bOk.TabIndex = 2;
            this.bOk.Text = "OK";
            this.bOk.Click += new System.EventHandler(this.BOkClick);
            // 
            // lbMain
            // 
            this.lbMain.Controls.Add(this.cheScanMailArchives);
            this.lbMain.Controls.Add(this.cheDirectDiskAccess);
            this.lbMain.Controls.Add(this.lblConfigureExtFilter);
            this.lbMain.Controls.Add(this.cheMalwareTraces);
            this.lbMain.Controls.Add(this.lcScanSettings);
            this.lbMain.Controls.Add(this.cheExtFilter);
            this.lbMain.Controls.Add(this.cheActiveMalware);
            this.lbMain.Controls.Add(this.cheNtfsStreams);
            this.lbMain.Controls.Add(this.cheArchives);
            this.lbMain.Controls.Add(this.chePups);
            this.lbMain.Controls.Add(this.lcScanObjects);
            this.lbMain.Controls.Add(this.cheActiveRootkits);
            this.lbMain.Controls.Add(this.bRemovePath);
            this.lbMain.Controls.Add(this.beScanPath);
            this.lbMain.Controls.Add(this.lbScanFolders);
            this.lbMain.Controls.Add(this.bAddPath);
            this.lbMain.Controls.Add(this.bCancel);
            this.lbMain.Controls.Add(this.bOk);
            this.lbMain.Controls.Add(this.bSaveSettings);
            this.lbMain.Controls.Add(this.bLoadSettings);
            this.lbMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMain.Location = new System.Drawing.Point(0, 0);
            this.lbMain.Name = "lbMain";
            this.lbMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(981, 571, 457, 511);
            this.lbMain.Root = this.layoutControlGroup1;
            this.lbMain.Size = new System.Drawing.Size(824, 531);
            this.lbMain.TabIndex = 5;
            this.lbMain.Text = "layoutControl1";
            // 
            // cheDirectDiskAccess
            // 
            this.cheDirectDiskAccess.AutoSizeInLayoutControl = true;
            this.cheDirectDiskAccess.Location = new System.Drawing.Point(408, 424);
            this.cheDirectDiskAccess.Name = "cheDirectDiskAccess";
            this.cheDirectDiskAccess.Properties.AllowFocused = false;
            this.cheDirectDiskAccess.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheDirectDiskAccess.Properties.Appearance.Options.UseFont = true;
            this.cheDirectDiskAccess.Properties.Caption = "Use direct disk access";
            this.cheDirectDiskAccess.Size = new System.Drawing.Size(153, 23);
            this.cheDirectDiskAccess.StyleController = this.lbMain;
            this.cheDirectDiskAccess.TabIndex = 9;
            // 
            // lblConfigureExtFilter
            // 
            this.lblConfigureExtFilter.AllowHtmlString = true;
            this.lblConfigureExtFilter.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblConfigureExtFilter.Appearance.Options.UseFont = true;
            this.lblConfigureExtFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblConfigureExtFilter.Location = new System.Drawing.Point(587, 397);
            this.lblConfigureExtFilter.Name = "lblConfigureExtFilter";
            this.lblConfigureExtFilter.Size = new System.Drawing.Size(97, 19);
            this.lblConfigureExtFilter.StyleController = this.lbMain;
            this.lblConfigureExtFilter.TabIndex = 10;
            this.lblConfigureExtFilter.Text = "[ <href>configuration</href> ]";
            this.lblConfigureExtFilter.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.ConfigureExtFilter_HyperlinkClick);
            // 
            // cheMalwareTraces
            // 
            this.cheMalwareTraces.AutoSizeInLayoutControl = true;
            this.cheMalwareTraces.Location = new System.Drawing.Point(33, 343);
            this.cheMalwareTraces.Name = "cheMalwareTraces";
            this.cheMalwareTraces.Properties.AllowFocused = false;
            this.cheMalwareTraces.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheMalwareTraces.Properties.Appearance.Options.UseFont = true;
            this.cheMalwareTraces.Properties.Caption = "Scan for Malware Traces";
            this.cheMalwareTraces.Size = new System.Drawing.Size(169, 23);
            this.cheMalwareTraces.StyleController = this.lbMain;
            this.cheMalwareTraces.TabIndex = 2;
            // 
            // lcScanSettings
            // 
            this.lcScanSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcScanSettings.Appearance.Options.UseFont = true;
            this.lcScanSettings.Location = new System.Drawing.Point(408, 254);
            this.lcScanSettings.Name = "lcScanSettings";
            this.lcScanSettings.Size = new System.Drawing.Size(102, 23);
            this.lcScanSettings.StyleController = this.lbMain;
            this.lcScanSettings.TabIndex = 4;
            this.lcScanSettings.Text = "Scan Settings";
            // 
            // cheExtFilter
            // 
            this.cheExtFilter.AutoSizeInLayoutControl = true;
            this.cheExtFilter.Location = new System.Drawing.Point(408, 397);
            this.cheExtFilter.Name = "cheExtFilter";
            this.cheExtFilter.Properties.AllowFocused = false;
            this.cheExtFilter.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheExtFilter.Properties.Appearance.Options.UseFont = true;
            this.cheExtFilter.Properties.Caption = "Use file extension filter";
            this.cheExtFilter.Size = new System.Drawing.Size(159, 23);
            this.cheExtFilter.StyleController = this.lbMain;
            this.cheExtFilter.TabIndex = 8;
            // 
            // cheActiveMalware
            // 
            this.cheActiveMalware.AutoSizeInLayoutControl = true;
            this.cheActiveMalware.Location = new System.Drawing.Point(33, 316);
            this.cheActiveMalware.Name = "cheActiveMalware";
            this.cheActiveMalware.Properties.AllowFocused = false;
            this.cheActiveMalware.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheActiveMalware.Properties.Appearance.Options.UseFont = true;
            this.cheActiveMalware.Properties.Caption = "Scan memory for active Malware";
            this.cheActiveMalware.Size = new System.Drawing.Size(221, 23);
            this.cheActiveMalware.StyleController = this.lbMain;
            this.cheActiveMalware.TabIndex = 1;
            // 
            // cheNtfsStreams
            // 
            this.cheNtfsStreams.AutoSizeInLayoutControl = true;
            this.cheNtfsStreams.Location = new System.Drawing.Point(408, 370);
            this.cheNtfsStreams.Name = "cheNtfsStreams";
            this.cheNtfsStreams.Properties.AllowFocused = false;
            this.cheNtfsStreams.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheNtfsStreams.Properties.Appearance.Options.UseFont = true;
            this.cheNtfsStreams.Properties.Caption = "Scan in NTFS Alternate Data Streams";
            this.cheNtfsStreams.Size = new System.Drawing.Size(246, 23);
            this.cheNtfsStreams.StyleController = this.lbMain;
            this.cheNtfsStreams.TabIndex = 5;
            // 
            // cheArchives
            // 
            this.cheArchives.AutoSizeInLayoutControl = true;
            this.cheArchives.Location = new System.Drawing.Point(408, 316);
            this.cheArchives.Name = "cheArchives";
            this.cheArchives.Properties.AllowFocused = false;
            this.cheArchives.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheArchives.Properties.Appearance.Options.UseFont = true;
            this.cheArchives.Properties.Caption = "Scan in compressed archives";
            this.cheArchives.Size = new System.Drawing.Size(195, 23);
            this.cheArchives.StyleController = this.lbMain;
            this.cheArchives.TabIndex = 6;
            // 
            // chePups
            // 
            this.chePups.AutoSizeInLayoutControl = true;
            this.chePups.Location = new System.Drawing.Point(408, 289);
            this.chePups.Name = "chePups";
            this.chePups.Properties.AllowFocused = false;
            this.chePups.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chePups.Properties.Appearance.Options.UseFont = true;
            this.chePups.Properties.Caption = "Detect PUPs";
            this.chePups.Size = new System.Drawing.Size(98, 23);
            this.chePups.StyleController = this.lbMain;
            this.chePups.TabIndex = 7;
            // 
            // lcScanObjects
            // 
            this.lcScanObjects.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcScanObjects.Appearance.Options.UseFont = true;
            this.lcScanObjects.Location = new System.Drawing.Point(33, 254);
            this.lcScanObjects.Name = "lcScanObjects";
            this.lcScanObjects.Size = new System.Drawing.Size(98, 23);
            this.lcScanObjects.StyleController = this.lbMain;
            this.lcScanObjects.TabIndex = 3;
            this.lcScanObjects.Text = "Scan Objects";
            // 
            // cheActiveRootkits
            // 
            this.cheActiveRootkits.AutoSizeInLayoutControl = true;
            this.cheActiveRootkits.Location = new System.Drawing.Point(33, 289);
            this.cheActiveRootkits.Name = "cheActiveRootkits";
            this.cheActiveRootkits.Properties.AllowFocused = false;
            this.cheActiveRootkits.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.cheActiveRootkits.Properties.Appearance.Options.UseFont = true;
            this.cheActiveRootkits.Properties.Caption = "Scan for active Rootkits";
            this.cheActiveRootkits.Size = new System.Drawing.Size(164, 23);
            this.cheActiveRootkits.StyleController = this.lbMain;
            this.cheActiveRootkits.TabIndex = 0;
            // 
            // bRemovePath
            // 
            this.bRemovePath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bRemovePath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bRemovePath.Appearance.Options.UseFont = true;
            this.bRemovePath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bRemovePath.Location = new System.Drawing.Point(661, 84);
            this.bRemovePath.MaximumSize = new System.Drawing.Size(130, 0);
            this.bRemovePath.MinimumSize = new System.Drawing.Size(130, 34);
            this.bRemovePath.Name = "bRemovePath";
            this.bRemovePath.Size = new System.Drawing.Size(130, 34);
            this.bRemovePath.StyleController = this.lbMain;
            this.bRemovePath.TabIndex = 52;
            this.bRemovePath.Text = "Remove folder";
            this.bRemovePath.Click += new System.EventHandler(this.RemoveFolder_Click);
            // 
            // beScanPath
            // 
            this.beScanPath.CausesValidation = false;
            this.beScanPath.Location = new System.Drawing.Point(33, 30);
            this.beScanPath.MinimumSize = new System.Drawing.Size(0, 34);
            this.beScanPath.Name = "beScanPath";
            this.beScanPath.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.beScanPath.Properties.Appearance.Options.UseFont = true;
            this.beScanPath.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.beScanPath.Properties.AppearanceFocused.Options.UseFont = true;
            this.beScanPath.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "", 30, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, true)});
            this.beScanPath.Size = new System.Drawing.Size(608, 34);
            this.beScanPath.StyleController = this.lbMain;
            this.beScanPath.TabIndex = 51;
            this.beScanPath.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.FolderPath_ButtonClick);
            this.beScanPath.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AddingPath_KeyDown);
            // 
            // lbScanFolders
            // 
            this.lbScanFolders.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbScanFolders.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lbScanFolders.Appearance.Options.UseFont = true;
            this.lbScanFolders.Cursor = System.Windows.Forms.Cursors.Default;
            this.lbScanFolders.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.lbScanFolders.Location = new System.Drawing.Point(33, 84);
            this.lbScanFolders.MinimumSize = new System.Drawing.Size(0, 150);
            this.lbScanFolders.Name = "lbScanFolders";
            this.lbScanFolders.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lbScanFolders.Size = new System.Drawing.Size(608, 150);
            this.lbScanFolders.StyleController = this.lbMain;
            this.lbScanFolders.TabIndex = 43;
            // 
            // bAddPath
            // 
            this.bAddPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bAddPath.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bAddPath.Appearance.Options.UseFont = true;
            this.bAddPath.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAddPath.Location = new System.Drawing.Point(661, 30);
            this.bAddPath.MaximumSize = new System.Drawing.Size(130, 0);
            this.bAddPath.MinimumSize = new System.Drawing.Size(130, 34);
            this.bAddPath.Name = "bAddPath";
            this.bAddPath.Size = new System.Drawing.Size(130, 34);
            this.bAddPath.StyleController = this.lbMain;
            this.bAddPath.TabIndex = 45;
            this.bAddPath.Text = "Add folder";
            this.bAddPath.Click += new System.EventHandler(this.AddFolder_Click);
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bCancel.Appearance.Options.UseFont = true;
            this.bCancel.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(661, 464);
            this.bCancel.MaximumSize = new System.Drawing.Size(130, 0);
            this.bCancel.MinimumSize = new System.Drawing.Size(130, 34);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(130, 34);
            this.bCancel.StyleController = this.lbMain;
            this.bCancel.TabIndex = 4;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.BCancelClick);
            // 
            // bSaveSettings
            // 
            this.bSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSaveSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bSaveSettings.Appearance.Options.UseFont = true;
            this.bSaveSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bSaveSettings.Location = new System.Drawing.Point(33, 464);
            this.bSaveSettings.MaximumSize = new System.Drawing.Size(140, 0);
            this.bSaveSettings.MinimumSize = new System.Drawing.Size(140, 34);
            this.bSaveSettings.Name = "bSaveSettings";
            this.bSaveSettings.Size = new System.Drawing.Size(140, 34);
            this.bSaveSettings.StyleController = this.lbMain;
            this.bSaveSettings.TabIndex = 47;
            this.bSaveSettings.Text = "Save settings";
            this.bSaveSettings.Click += new System.EventHandler(this.SaveSettings_Click);
            // 
            // bLoadSettings
            // 
            this.bLoadSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bLoadSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.bLoadSettings.Appearance.Options.UseFont = true;
            this.bLoadSettings.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bLoadSettings.Location = new System.Drawing.Point(193, 464);
            this.bLoadSettings.MaximumSize = new System.Drawing.Size(140, 0);
            this.bLoadSettings.MinimumSize = new System.Drawing.Size(140, 34);
            this.bLoadSettings.Name = "bLoadSettings";
            this.bLoadSettings.Size = new System.Drawing.Size(140, 34);
            this.bLoadSettings.StyleController = this.lbMain;
            this.bLoadSettings.TabIndex = 46;
            this.bLoadSettings.Text = "Load settings";
            this.bLoadSettings.Click += new System.EventHandler(this.LoadSettings_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciOkay,
            this.lciCancel,
            this.lciSave,
            this.lciLoad,
            this.lciAdd,
            this.lciButtonEdit,
            this.lciList,
            this.lciRemove,
            this.lciScanObjects,
            this.lciScanSettings,
            this.esi,
            this.lciScanRootkits,
            this.lciScanMalware,
            this.lciScanTraces,
            this.lciDetectPUPs,
            this.lciScanArchives,
            this.lciScanNTFS,
            this.lciUseFileExtensionFilter,
            this.lciConfiguration,
            this.lciUseDirectDiskAccess,
            this.lciScanMailArchives});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.layoutControlGroup1.Size = new System.Drawing.Size(824, 531);
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciOkay
            // 
            this.lciOkay.Control = this.bOk;
            this.lciOkay.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciOkay.Location = new System.Drawing.Point(320, 429);
            this.lciOkay.Name = "lciOkay";
            this.lciOkay.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciOkay.Size = new System.Drawing.Size(308, 59);
            this.lciOkay.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciOkay.TextSize = new System.Drawing.Size(0, 0);
            this.lciOkay.TextVisible = false;
            // 
            // lciCancel
            // 
            this.lciCancel.Control = this.bCancel;
            this.lciCancel.Location = new System.Drawing.Point(628, 429);
            this.lciCancel.Name = "lciCancel";
            this.lciCancel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciCancel.Size = new System.Drawing.Size(150, 59);
            this.lciCancel.TextSize = new System.Drawing.Size(0, 0);
            this.lciCancel.TextVisible = false;
            // 
            // lciSave
            // 
            this.lciSave.Control = this.bSaveSettings;
            this.lciSave.Location = new System.Drawing.Point(0, 429);
            this.lciSave.Name = "lciSave";
            this.lciSave.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciSave.Size = new System.Drawing.Size(160, 59);
            this.lciSave.TextSize = new System.Drawing.Size(0, 0);
            this.lciSave.TextVisible = false;
            // 
            // lciLoad
            // 
            this.lciLoad.Control = this.bLoadSettings;
            this.lciLoad.Location = new System.Drawing.Point(160, 429);
            this.lciLoad.Name = "lciLoad";
            this.lciLoad.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciLoad.Size = new System.Drawing.Size(160, 59);
            this.lciLoad.TextSize = new System.Drawing.Size(0, 0);
            this.lciLoad.TextVisible = false;
            // 
            // lciAdd
            // 
            this.lciAdd.Control = this.bAddPath;
            this.lciAdd.Location = new System.Drawing.Point(628, 0);
            this.lciAdd.Name = "lciAdd";
            this.lciAdd.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAdd.Size = new System.Drawing.Size(150, 54);
            this.lciAdd.TextSize = new System.Drawing.Size(0, 0);
            this.lciAdd.TextVisible = false;
            // 
            // lciButtonEdit
            // 
            this.lciButtonEdit.Control = this.beScanPath;
            this.lciButtonEdit.Location = new System.Drawing.Point(0, 0);
            this.lciButtonEdit.Name = "lciButtonEdit";
            this.lciButtonEdit.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciButtonEdit.Size = new System.Drawing.Size(628, 54);
            this.lciButtonEdit.TextSize = new System.Drawing.Size(0, 0);
            this.lciButtonEdit.TextVisible = false;
            // 
            // lciList
            // 
            this.lciList.Control = this.lbScanFolders;
            this.lciList.Location = new System.Drawing.Point(0, 54);
            this.lciList.Name = "lciList";
            this.lciList.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciList.Size = new System.Drawing.Size(628, 170);
            this.lciList.TextSize = new System.Drawing.Size(0, 0);
            this.lciList.TextVisible = false;
            // 
            // lciRemove
            // 
            this.lciRemove.Control = this.bRemovePath;
            this.lciRemove.Location = new System.Drawing.Point(628, 54);
            this.lciRemove.Name = "lciRemove";
            this.lciRemove.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemove.Size = new System.Drawing.Size(150, 170);
            this.lciRemove.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemove.TextVisible = false;
            // 
            // lciScanObjects
            // 
            this.lciScanObjects.Control = this.lcScanObjects;
            this.lciScanObjects.Location = new System.Drawing.Point(0, 224);
            this.lciScanObjects.Name = "lciScanObjects";
            this.lciScanObjects.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciScanObjects.Size = new System.Drawing.Size(374, 43);
            this.lciScanObjects.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanObjects.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanObjects.TextVisible = false;
            // 
            // lciScanSettings
            // 
            this.lciScanSettings.Control = this.lcScanSettings;
            this.lciScanSettings.Location = new System.Drawing.Point(375, 224);
            this.lciScanSettings.Name = "lciScanSettings";
            this.lciScanSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciScanSettings.Size = new System.Drawing.Size(403, 43);
            this.lciScanSettings.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanSettings.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanSettings.TextVisible = false;
            // 
            // esi
            // 
            this.esi.AllowHotTrack = false;
            this.esi.Location = new System.Drawing.Point(374, 224);
            this.esi.MaxSize = new System.Drawing.Size(1, 1);
            this.esi.MinSize = new System.Drawing.Size(1, 1);
            this.esi.Name = "esi";
            this.esi.Size = new System.Drawing.Size(1, 205);
            this.esi.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.esi.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciScanRootkits
            // 
            this.lciScanRootkits.Control = this.cheActiveRootkits;
            this.lciScanRootkits.Location = new System.Drawing.Point(0, 267);
            this.lciScanRootkits.Name = "lciScanRootkits";
            this.lciScanRootkits.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciScanRootkits.Size = new System.Drawing.Size(374, 27);
            this.lciScanRootkits.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanRootkits.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanRootkits.TextVisible = false;
            // 
            // lciScanMalware
            // 
            this.lciScanMalware.Control = this.cheActiveMalware;
            this.lciScanMalware.Location = new System.Drawing.Point(0, 294);
            this.lciScanMalware.Name = "lciScanMalware";
            this.lciScanMalware.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciScanMalware.Size = new System.Drawing.Size(374, 27);
            this.lciScanMalware.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanMalware.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanMalware.TextVisible = false;
            // 
            // lciScanTraces
            // 
            this.lciScanTraces.Control = this.cheMalwareTraces;
            this.lciScanTraces.Location = new System.Drawing.Point(0, 321);
            this.lciScanTraces.Name = "lciScanTraces";
            this.lciScanTraces.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciScanTraces.Size = new System.Drawing.Size(374, 108);
            this.lciScanTraces.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanTraces.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanTraces.TextVisible = false;
            // 
            // lciDetectPUPs
            // 
            this.lciDetectPUPs.Control = this.chePups;
            this.lciDetectPUPs.Location = new System.Drawing.Point(375, 267);
            this.lciDetectPUPs.Name = "lciDetectPUPs";
            this.lciDetectPUPs.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciDetectPUPs.Size = new System.Drawing.Size(403, 27);
            this.lciDetectPUPs.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciDetectPUPs.TextSize = new System.Drawing.Size(0, 0);
            this.lciDetectPUPs.TextVisible = false;
            this.lciDetectPUPs.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciScanArchives
            // 
            this.lciScanArchives.Control = this.cheArchives;
            this.lciScanArchives.Location = new System.Drawing.Point(375, 294);
            this.lciScanArchives.Name = "lciScanArchives";
            this.lciScanArchives.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciScanArchives.Size = new System.Drawing.Size(403, 27);
            this.lciScanArchives.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanArchives.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanArchives.TextVisible = false;
            // 
            // lciScanNTFS
            // 
            this.lciScanNTFS.Control = this.cheNtfsStreams;
            this.lciScanNTFS.Location = new System.Drawing.Point(375, 348);
            this.lciScanNTFS.Name = "lciScanNTFS";
            this.lciScanNTFS.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciScanNTFS.Size = new System.Drawing.Size(403, 27);
            this.lciScanNTFS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanNTFS.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanNTFS.TextVisible = false;
            // 
            // lciUseFileExtensionFilter
            // 
            this.lciUseFileExtensionFilter.Control = this.cheExtFilter;
            this.lciUseFileExtensionFilter.Location = new System.Drawing.Point(375, 375);
            this.lciUseFileExtensionFilter.Name = "lciUseFileExtensionFilter";
            this.lciUseFileExtensionFilter.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciUseFileExtensionFilter.Size = new System.Drawing.Size(179, 27);
            this.lciUseFileExtensionFilter.TextSize = new System.Drawing.Size(0, 0);
            this.lciUseFileExtensionFilter.TextVisible = false;
            // 
            // lciConfiguration
            // 
            this.lciConfiguration.Control = this.lblConfigureExtFilter;
            this.lciConfiguration.Location = new System.Drawing.Point(554, 375);
            this.lciConfiguration.Name = "lciConfiguration";
            this.lciConfiguration.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciConfiguration.Size = new System.Drawing.Size(224, 27);
            this.lciConfiguration.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciConfiguration.TextSize = new System.Drawing.Size(0, 0);
            this.lciConfiguration.TextVisible = false;
            // 
            // lciUseDirectDiskAccess
            // 
            this.lciUseDirectDiskAccess.Control = this.cheDirectDiskAccess;
            this.lciUseDirectDiskAccess.Location = new System.Drawing.Point(375, 402);
            this.lciUseDirectDiskAccess.Name = "lciUseDirectDiskAccess";
            this.lciUseDirectDiskAccess.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciUseDirectDiskAccess.Size = new System.Drawing.Size(403, 27);
            this.lciUseDirectDiskAccess.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciUseDirectDiskAccess.TextSize = new System.Drawing.Size(0, 0);
            this.lciUseDirectDiskAccess.TextVisible = false;
            // 
            // dxValidationProvider
            // 
            this.dxValidationProvider.ValidateHiddenControls = false;
            this.dxValidationProvider.ValidationMode = DevExpress.XtraEditors.DXErrorProvider.ValidationMode.Auto;
            // 
            // ttController
            // 
            this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.ttController.InitialDelay = 200;
            this.ttController.ShowBeak = true;
            this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // cheScanMailArchives
            // 
            this.cheScanMailArchives.AutoSizeInLayoutControl = true;
            this.cheScanMailArchives.Location = new System.Drawing.Point(408, 343);
            this.cheScanMailArchives.Name = "cheScanMailArchives";
            this.cheScanMailArchives.Properties.AllowFocused = false;
            this.cheScanMailArchives.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cheScanMailArchives.Properties.Appearance.Options.UseFont = true;
            this.cheScanMailArchives.Properties.Caption = "Scan in email data files (Outlook, Thunderbird)";
            this.cheScanMailArchives.Size = new System.Drawing.Size(303, 23);
            this.cheScanMailArchives.StyleController = this.lbMain;
            this.cheScanMailArchives.TabIndex = 53;
            // 
            // lciScanMailArchives
            // 
            this.lciScanMailArchives.Control = this.cheScanMailArchives;
            this.lciScanMailArchives.Location = new System.Drawing.Point(375, 321);
            this.lciScanMailArchives.Name = "lciScanMailArchives";
            this.lciScanMailArchives.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 2, 2);
            this.lciScanMailArchives.Size = new System.Drawing.Size(403, 27);
            this.lciScanMailArchives.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciScanMailArchives.TextSize = new System.Drawing.Size(0, 0);
            this.lciScanMailArchives.TextVisible = false;
            // 
            // CustomScanDialog
            // 
            this.AcceptButton = this.bOk;
            this.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(830, 586);
            this.CloseBox = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "CustomScanDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "OkCancelDialog";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lbMain)).EndInit();
            this.lbMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cheDirectDiskAccess.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheMalwareTraces.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheExtFilter.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveMalware.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheNtfsStreams.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheArchives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chePups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheActiveRootkits.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beScanPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbScanFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOkay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLoad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciButtonEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemove)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanObjects)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.esi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanRootkits)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanMalware)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanTraces)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDetectPUPs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanArchives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanNTFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseFileExtensionFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseDirectDiskAccess)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dxValidationProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cheScanMailArchives.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScanMailArchives)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenlaVio.Controls.CustomButton bOk;
        private FenlaVio.Controls.CustomButton bCancel;
        private DevExpress.XtraLayout.LayoutControl lbMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciOkay;
        private DevExpress.XtraLayout.LayoutControlItem lciCancel;
        private DevExpress.XtraEditors.ListBoxControl lbScanFolders;
        private DevExpress.XtraEditors.LabelControl lcScanSettings;
        private DevExpress.XtraEditors.LabelControl lblConfigureExtFilter;
        private DevExpress.XtraEditors.CheckEdit cheDirectDiskAccess;
        private DevExpress.XtraEditors.CheckEdit cheExtFilter;
        private DevExpress.XtraEditors.CheckEdit chePups;
        private DevExpress.XtraEditors.CheckEdit cheArchives;
        private DevExpress.XtraEditors.CheckEdit cheNtfsStreams;
        private DevExpress.XtraEditors.LabelControl lcScanObjects;
        private DevExpress.XtraEditors.CheckEdit cheMalwareTraces;
        private DevExpress.XtraEditors.CheckEdit cheActiveMalware;
        private DevExpress.XtraEditors.CheckEdit cheActiveRootkits;
        private FenlaVio.Controls.CustomButton bAddPath;
        private FenlaVio.Controls.CustomButton bSaveSettings;
        private FenlaVio.Controls.CustomButton bLoadSettings;
        private DevExpress.XtraLayout.LayoutControlItem lciSave;
        private DevExpress.XtraLayout.LayoutControlItem lciLoad;
        private DevExpress.XtraLayout.LayoutControlItem lciAdd;
        private FenlaVio.Controls.CustomButton bRemovePath;
        private DevExpress.XtraEditors.ButtonEdit beScanPath;
        private DevExpress.XtraLayout.LayoutControlItem lciButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem lciList;
        private DevExpress.XtraLayout.LayoutControlItem lciRemove;
        private DevExpress.XtraLayout.LayoutControlItem lciScanObjects;
        private DevExpress.XtraLayout.LayoutControlItem lciScanSettings;
        private DevExpress.XtraLayout.EmptySpaceItem esi;
        private DevExpress.XtraLayout.LayoutControlItem lciScanRootkits;
        private DevExpress.XtraLayout.LayoutControlItem lciScanMalware;
        private DevExpress.XtraLayout.LayoutControlItem lciScanTraces;
        private DevExpress.XtraLayout.LayoutControlItem lciDetectPUPs;
        private DevExpress.XtraLayout.LayoutControlItem lciScanArchives;
        private DevExpress.XtraLayout.LayoutControlItem lciScanNTFS;
        private DevExpress.XtraLayout.LayoutControlItem lciUseFileExtensionFilter;
        private DevExpress.XtraLayout.LayoutControlItem lciConfiguration;
        private DevExpress.XtraLayout.LayoutControlItem lciUseDirectDiskAccess;
        private DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider;
        private DevExpress.Utils.ToolTipController ttController;
        private DevExpress.XtraEditors.CheckEdit cheScanMailArchives;
        private DevExpress.XtraLayout.LayoutControlItem lciScanMailArchives;
    }
}
