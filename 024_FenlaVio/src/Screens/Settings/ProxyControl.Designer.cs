namespace FenlaVio.Screens.Settings
{
    partial class ProxyControl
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
            this.components = new System.ComponentModel.Container();
            this.gcProxy = new DevExpress.XtraEditors.GroupControl();
            this.lcProxySettings = new DevExpress.XtraLayout.LayoutControl();
            this.lcUpdateProxyServerHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblOptional = new DevExpress.XtraEditors.LabelControl();
            this.txtProxyPassword = new DevExpress.XtraEditors.TextEdit();
            this.txtServerName = new DevExpress.XtraEditors.TextEdit();
            this.btnStart = new FenlaVio.Controls.CustomButton();
            this.txtProxyUsername = new DevExpress.XtraEditors.TextEdit();
            this.chkProxy = new DevExpress.XtraEditors.CheckEdit();
            this.txtProxyAddress = new DevExpress.XtraEditors.TextEdit();
            this.chbStartUpdateProxyAutomatically = new DevExpress.XtraEditors.CheckEdit();
            this.txtServerStatus = new DevExpress.XtraEditors.TextEdit();
            this.txtBindAddress = new DevExpress.XtraEditors.TextEdit();
            this.txtPort = new DevExpress.XtraEditors.TextEdit();
            this.lcgUpdateSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciUpdateProxySettingsHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBindAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStartAutomatically = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUseProxy = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyAddress = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyUserName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProxyPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStartButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOptional = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._timer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.gcProxy)).BeginInit();
            this.gcProxy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcProxySettings)).BeginInit();
            this.lcProxySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUsername.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProxy.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbStartUpdateProxyAutomatically.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerStatus.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBindAddress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgUpdateSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateProxySettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBindAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartAutomatically)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseProxy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyAddress)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOptional)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // gcProxy
            // 
            this.gcProxy.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gcProxy.Controls.Add(this.lcProxySettings);
            this.gcProxy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcProxy.Location = new System.Drawing.Point(0, 0);
            this.gcProxy.Name = "gcProxy";
            this.gcProxy.ShowCaption = false;
            this.gcProxy.Size = new System.Drawing.Size(532, 588);
            this.gcProxy.TabIndex = 0;
            this.gcProxy.Text = "Update Proxy service";
            // 
            // lcProxySettings
            // 
            this.lcProxySettings.AllowCustomization = false;
            this.lcProxySettings.Controls.Add(this.lcUpdateProxyServerHeader);
            this.lcProxySettings.Controls.Add(this.lblOptional);
            this.lcProxySettings.Controls.Add(this.txtProxyPassword);
            this.lcProxySettings.Controls.Add(this.txtServerName);
            this.lcProxySettings.Controls.Add(this.btnStart);
            this.lcProxySettings.Controls.Add(this.txtProxyUsername);
            this.lcProxySettings.Controls.Add(this.chkProxy);
            this.lcProxySettings.Controls.Add(this.txtProxyAddress);
            this.lcProxySettings.Controls.Add(this.chbStartUpdateProxyAutomatically);
            this.lcProxySettings.Controls.Add(this.txtServerStatus);
            this.lcProxySettings.Controls.Add(this.txtBindAddress);
            this.lcProxySettings.Controls.Add(this.txtPort);
            this.lcProxySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcProxySettings.Location = new System.Drawing.Point(0, 0);
            this.lcProxySettings.Name = "lcProxySettings";
            this.lcProxySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(964, 230, 378, 513);
            this.lcProxySettings.Root = this.lcgUpdateSettings;
            this.lcProxySettings.Size = new System.Drawing.Size(532, 588);
            this.lcProxySettings.TabIndex = 12;
            this.lcProxySettings.Text = "lcProxySettings";
            // 
            // lcUpdateProxyServerHeader
            // 
            this.lcUpdateProxyServerHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcUpdateProxyServerHeader.Location = new System.Drawing.Point(33, 30);
            this.lcUpdateProxyServerHeader.Name = "lcUpdateProxyServerHeader";
            this.lcUpdateProxyServerHeader.Size = new System.Drawing.Size(219, 23);
            this.lcUpdateProxyServerHeader.StyleController = this.lcProxySettings;
            this.lcUpdateProxyServerHeader.TabIndex = 38;
            this.lcUpdateProxyServerHeader.Text = "Update Proxy Server settings";
            // 
            // lblOptional
            // 
            this.lblOptional.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblOptional.Location = new System.Drawing.Point(287, 186);
            this.lblOptional.Name = "lblOptional";
            this.lblOptional.Size = new System.Drawing.Size(71, 34);
            this.lblOptional.StyleController = this.lcProxySettings;
            this.lblOptional.TabIndex = 11;
            this.lblOptional.Text = "Optional";
            // 
            // txtProxyPassword
            // 
            this.txtProxyPassword.Enabled = false;
            this.txtProxyPassword.Location = new System.Drawing.Point(117, 488);
            this.txtProxyPassword.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtProxyPassword.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtProxyPassword.Name = "txtProxyPassword";
            this.txtProxyPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtProxyPassword.Properties.Appearance.Options.UseFont = true;
            this.txtProxyPassword.Properties.PasswordChar = '*';
            this.txtProxyPassword.Size = new System.Drawing.Size(150, 34);
            this.txtProxyPassword.StyleController = this.lcProxySettings;
            this.txtProxyPassword.TabIndex = 3;
            this.txtProxyPassword.Leave += new System.EventHandler(this.txtProxyPassword_Leave);
            // 
            // txtServerName
            // 
            this.txtServerName.Enabled = false;
            this.txtServerName.Location = new System.Drawing.Point(117, 78);
            this.txtServerName.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtServerName.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtServerName.Name = "txtServerName";
            this.txtServerName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtServerName.Properties.Appearance.Options.UseFont = true;
            this.txtServerName.Size = new System.Drawing.Size(150, 34);
            this.txtServerName.StyleController = this.lcProxySettings;
            this.txtServerName.TabIndex = 10;
            // 
            // btnStart
            // 
            this.btnStart.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.btnStart.Appearance.Options.UseForeColor = true;
            this.btnStart.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.btnStart.AppearanceDisabled.Options.UseForeColor = true;
            this.btnStart.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.btnStart.AppearanceHovered.Options.UseForeColor = true;
            this.btnStart.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.btnStart.AppearancePressed.Options.UseForeColor = true;
            this.btnStart.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.btnStart.Location = new System.Drawing.Point(287, 132);
            this.btnStart.MaximumSize = new System.Drawing.Size(0, 26);
            this.btnStart.MinimumSize = new System.Drawing.Size(130, 34);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(130, 34);
            this.btnStart.StyleController = this.lcProxySettings;
            this.btnStart.TabIndex = 9;
            this.btnStart.Text = "Start";
            this.btnStart.Click += new System.EventHandler(this.btnStart_Click);
            // 
            // txtProxyUsername
            // 
            this.txtProxyUsername.Enabled = false;
            this.txtProxyUsername.Location = new System.Drawing.Point(117, 434);
            this.txtProxyUsername.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtProxyUsername.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtProxyUsername.Name = "txtProxyUsername";
            this.txtProxyUsername.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtProxyUsername.Properties.Appearance.Options.UseFont = true;
            this.txtProxyUsername.Size = new System.Drawing.Size(150, 34);
            this.txtProxyUsername.StyleController = this.lcProxySettings;
            this.txtProxyUsername.TabIndex = 2;
            this.txtProxyUsername.Leave += new System.EventHandler(this.txtProxyUsername_Leave);
            // 
            // chkProxy
            // 
            this.chkProxy.Location = new System.Drawing.Point(33, 337);
            this.chkProxy.Name = "chkProxy";
            this.chkProxy.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chkProxy.Properties.Appearance.Options.UseFont = true;
            this.chkProxy.Properties.Caption = "Use Proxy";
            this.chkProxy.Size = new System.Drawing.Size(466, 23);
            this.chkProxy.StyleController = this.lcProxySettings;
            this.chkProxy.TabIndex = 8;
            this.chkProxy.CheckedChanged += new System.EventHandler(this.chkProxy_CheckedChanged);
            // 
            // txtProxyAddress
            // 
            this.txtProxyAddress.Enabled = false;
            this.txtProxyAddress.Location = new System.Drawing.Point(117, 380);
            this.txtProxyAddress.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtProxyAddress.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtProxyAddress.Name = "txtProxyAddress";
            this.txtProxyAddress.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtProxyAddress.Properties.Appearance.Options.UseFont = true;
            this.txtProxyAddress.Size = new System.Drawing.Size(150, 34);
            this.txtProxyAddress.StyleController = this.lcProxySettings;
            this.txtProxyAddress.TabIndex = 1;
            this.txtProxyAddress.Leave += new System.EventHandler(this.txtProxyAddress_Leave);
            // 
            // chbStartUpdateProxyAutomatically
            // 
            this.chbStartUpdateProxyAutomatically.Location = new System.Drawing.Point(33, 294);
            this.chbStartUpdateProxyAutomatically.Name = "chbStartUpdateProxyAutomatically";
            this.chbStartUpdateProxyAutomatically.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.chbStartUpdateProxyAutomatically.Properties.Appearance.Options.UseFont = true;
            this.chbStartUpdateProxyAutomatically.Properties.Caption = "Start update-proxy automatically";
            this.chbStartUpdateProxyAutomatically.Size = new System.Drawing.Size(466, 23);
            this.chbStartUpdateProxyAutomatically.StyleController = this.lcProxySettings;
            this.chbStartUpdateProxyAutomatically.TabIndex = 6;
            this.chbStartUpdateProxyAutomatically.CheckedChanged += new System.EventHandler(this.chbStartUpdateProxyAutomatically_CheckedChanged);
            // 
            // txtServerStatus
            // 
            this.txtServerStatus.Enabled = false;
            this.txtServerStatus.Location = new System.Drawing.Point(117, 132);
            this.txtServerStatus.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtServerStatus.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtServerStatus.Name = "txtServerStatus";
            this.txtServerStatus.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtServerStatus.Properties.Appearance.Options.UseFont = true;
            this.txtServerStatus.Size = new System.Drawing.Size(150, 34);
            this.txtServerStatus.StyleController = this.lcProxySettings;
            this.txtServerStatus.TabIndex = 1;
            // 
            // txtBindAddress
            // 
            this.txtBindAddress.Location = new System.Drawing.Point(117, 186);
            this.txtBindAddress.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtBindAddress.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtBindAddress.Name = "txtBindAddress";
            this.txtBindAddress.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtBindAddress.Properties.Appearance.Options.UseFont = true;
            this.txtBindAddress.Size = new System.Drawing.Size(150, 34);
            this.txtBindAddress.StyleController = this.lcProxySettings;
            this.txtBindAddress.TabIndex = 3;
            this.txtBindAddress.Leave += new System.EventHandler(this.txtBindAddress_Leave);
            // 
            // txtPort
            // 
            this.txtPort.Location = new System.Drawing.Point(117, 240);
            this.txtPort.MaximumSize = new System.Drawing.Size(150, 0);
            this.txtPort.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtPort.Name = "txtPort";
            this.txtPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtPort.Properties.Appearance.Options.UseFont = true;
            this.txtPort.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPort.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtPort.Properties.Mask.BeepOnError = true;
            this.txtPort.Properties.Mask.EditMask = "[0-9]{0,7}";
            this.txtPort.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.txtPort.Size = new System.Drawing.Size(150, 34);
            this.txtPort.StyleController = this.lcProxySettings;
            this.txtPort.TabIndex = 5;
            this.txtPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPort_KeyPress);
            this.txtPort.Leave += new System.EventHandler(this.txtPort_Leave);
            // 
            // lcgUpdateSettings
            // 
            this.lcgUpdateSettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgUpdateSettings.GroupBordersVisible = false;
            this.lcgUpdateSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciUpdateProxySettingsHeader,
            this.lciServerName,
            this.lciStatus,
            this.lciBindAddress,
            this.lciPort,
            this.lciStartAutomatically,
            this.lciUseProxy,
            this.lciProxyAddress,
            this.lciProxyUserName,
            this.lciProxyPassword,
            this.lciStartButton,
            this.lciOptional,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.emptySpaceItem4,
            this.emptySpaceItem5});
            this.lcgUpdateSettings.Location = new System.Drawing.Point(0, 0);
            this.lcgUpdateSettings.Name = "Root";
            this.lcgUpdateSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgUpdateSettings.Size = new System.Drawing.Size(532, 588);
            this.lcgUpdateSettings.TextVisible = false;
            // 
            // lciUpdateProxySettingsHeader
            // 
            this.lciUpdateProxySettingsHeader.Control = this.lcUpdateProxyServerHeader;
            this.lciUpdateProxySettingsHeader.Location = new System.Drawing.Point(0, 0);
            this.lciUpdateProxySettingsHeader.Name = "lciUpdateProxySettingsHeader";
            this.lciUpdateProxySettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciUpdateProxySettingsHeader.Size = new System.Drawing.Size(486, 48);
            this.lciUpdateProxySettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciUpdateProxySettingsHeader.TextVisible = false;
            // 
            // lciServerName
            // 
            this.lciServerName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServerName.AppearanceItemCaption.Options.UseFont = true;
            this.lciServerName.Control = this.txtServerName;
            this.lciServerName.Location = new System.Drawing.Point(0, 48);
            this.lciServerName.Name = "lciServerName";
            this.lciServerName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServerName.Size = new System.Drawing.Size(254, 54);
            this.lciServerName.Text = "Server Name:";
            this.lciServerName.TextSize = new System.Drawing.Size(81, 19);
            // 
            // lciStatus
            // 
            this.lciStatus.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciStatus.AppearanceItemCaption.Options.UseFont = true;
            this.lciStatus.Control = this.txtServerStatus;
            this.lciStatus.Location = new System.Drawing.Point(0, 102);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStatus.Size = new System.Drawing.Size(254, 54);
            this.lciStatus.Text = "Status:";
            this.lciStatus.TextSize = new System.Drawing.Size(81, 19);
            // 
            // lciBindAddress
            // 
            this.lciBindAddress.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciBindAddress.AppearanceItemCaption.Options.UseFont = true;
            this.lciBindAddress.Control = this.txtBindAddress;
            this.lciBindAddress.Location = new System.Drawing.Point(0, 156);
            this.lciBindAddress.Name = "lciBindAddress";
            this.lciBindAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBindAddress.Size = new System.Drawing.Size(254, 54);
            this.lciBindAddress.Text = "Bind address:";
            this.lciBindAddress.TextSize = new System.Drawing.Size(81, 19);
            this.lciBindAddress.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciPort
            // 
            this.lciPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciPort.Control = this.txtPort;
            this.lciPort.Location = new System.Drawing.Point(0, 210);
            this.lciPort.Name = "lciPort";
            this.lciPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPort.Size = new System.Drawing.Size(254, 54);
            this.lciPort.Text = "Port:";
            this.lciPort.TextSize = new System.Drawing.Size(81, 19);
            // 
            // lciStartAutomatically
            // 
            this.lciStartAutomatically.Control = this.chbStartUpdateProxyAutomatically;
            this.lciStartAutomatically.Location = new System.Drawing.Point(0, 264);
            this.lciStartAutomatically.Name = "lciStartAutomatically";
            this.lciStartAutomatically.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStartAutomatically.Size = new System.Drawing.Size(486, 43);
            this.lciStartAutomatically.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartAutomatically.TextVisible = false;
            // 
            // lciUseProxy
            // 
            this.lciUseProxy.Control = this.chkProxy;
            this.lciUseProxy.Location = new System.Drawing.Point(0, 307);
            this.lciUseProxy.Name = "lciUseProxy";
            this.lciUseProxy.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUseProxy.Size = new System.Drawing.Size(486, 43);
            this.lciUseProxy.TextSize = new System.Drawing.Size(0, 0);
            this.lciUseProxy.TextVisible = false;
            // 
            // lciProxyAddress
            // 
            this.lciProxyAddress.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciProxyAddress.AppearanceItemCaption.Options.UseFont = true;
            this.lciProxyAddress.Control = this.txtProxyAddress;
            this.lciProxyAddress.Location = new System.Drawing.Point(0, 350);
            this.lciProxyAddress.Name = "lciProxyAddress";
            this.lciProxyAddress.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyAddress.Size = new System.Drawing.Size(254, 54);
            this.lciProxyAddress.Text = "Address:";
            this.lciProxyAddress.TextSize = new System.Drawing.Size(81, 19);
            // 
            // lciProxyUserName
            // 
            this.lciProxyUserName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciProxyUserName.AppearanceItemCaption.Options.UseFont = true;
            this.lciProxyUserName.Control = this.txtProxyUsername;
            this.lciProxyUserName.Location = new System.Drawing.Point(0, 404);
            this.lciProxyUserName.Name = "lciProxyUserName";
            this.lciProxyUserName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyUserName.Size = new System.Drawing.Size(254, 54);
            this.lciProxyUserName.Text = "Username:";
            this.lciProxyUserName.TextSize = new System.Drawing.Size(81, 19);
            // 
            // lciProxyPassword
            // 
            this.lciProxyPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciProxyPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciProxyPassword.Control = this.txtProxyPassword;
            this.lciProxyPassword.Location = new System.Drawing.Point(0, 458);
            this.lciProxyPassword.Name = "lciProxyPassword";
            this.lciProxyPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciProxyPassword.Size = new System.Drawing.Size(254, 87);
            this.lciProxyPassword.Text = "Password:";
            this.lciProxyPassword.TextSize = new System.Drawing.Size(81, 19);
            // 
            // lciStartButton
            // 
            this.lciStartButton.Control = this.btnStart;
            this.lciStartButton.Location = new System.Drawing.Point(254, 102);
            this.lciStartButton.MaxSize = new System.Drawing.Size(91, 28);
            this.lciStartButton.MinSize = new System.Drawing.Size(91, 28);
            this.lciStartButton.Name = "lciStartButton";
            this.lciStartButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciStartButton.Size = new System.Drawing.Size(232, 54);
            this.lciStartButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStartButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciStartButton.TextVisible = false;
            // 
            // lciOptional
            // 
            this.lciOptional.Control = this.lblOptional;
            this.lciOptional.Location = new System.Drawing.Point(254, 156);
            this.lciOptional.MaxSize = new System.Drawing.Size(91, 0);
            this.lciOptional.MinSize = new System.Drawing.Size(91, 17);
            this.lciOptional.Name = "lciOptional";
            this.lciOptional.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciOptional.Size = new System.Drawing.Size(232, 54);
            this.lciOptional.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOptional.TextSize = new System.Drawing.Size(0, 0);
            this.lciOptional.TextVisible = false;
            this.lciOptional.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(254, 210);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(91, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(91, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(232, 54);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(254, 48);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(91, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(91, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(232, 54);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(254, 350);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(91, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(91, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(232, 54);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.Location = new System.Drawing.Point(254, 404);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(91, 0);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(91, 10);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(232, 54);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.Location = new System.Drawing.Point(254, 458);
            this.emptySpaceItem5.MaxSize = new System.Drawing.Size(91, 0);
            this.emptySpaceItem5.MinSize = new System.Drawing.Size(91, 10);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(232, 87);
            this.emptySpaceItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ProxyControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcProxy);
            this.Name = "ProxyControl";
            this.Size = new System.Drawing.Size(532, 588);
            ((System.ComponentModel.ISupportInitialize)(this.gcProxy)).EndInit();
            this.gcProxy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcProxySettings)).EndInit();
            this.lcProxySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyUsername.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkProxy.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProxyAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chbStartUpdateProxyAutomatically.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtServerStatus.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBindAddress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgUpdateSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUpdateProxySettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBindAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartAutomatically)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUseProxy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyAddress)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProxyPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStartButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOptional)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private bool _isDataLoading;
        private DevExpress.XtraEditors.GroupControl gcProxy;
        private Controls.CustomButton btnStart;
        private DevExpress.XtraEditors.TextEdit txtPort;
        private DevExpress.XtraEditors.TextEdit txtBindAddress;
        private DevExpress.XtraEditors.TextEdit txtServerStatus;
        private DevExpress.XtraEditors.CheckEdit chkProxy;
        private DevExpress.XtraEditors.TextEdit txtProxyAddress;
        private DevExpress.XtraEditors.TextEdit txtProxyPassword;
        private DevExpress.XtraEditors.TextEdit txtProxyUsername;
        private DevExpress.XtraEditors.TextEdit txtServerName;
        private DevExpress.XtraEditors.LabelControl lblOptional;
        private System.Windows.Forms.Timer _timer;
        private DevExpress.XtraLayout.LayoutControl lcProxySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgUpdateSettings;
        private DevExpress.XtraEditors.LabelControl lcUpdateProxyServerHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciUpdateProxySettingsHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciServerName;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciBindAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciPort;
        private DevExpress.XtraLayout.LayoutControlItem lciStartAutomatically;
        private DevExpress.XtraLayout.LayoutControlItem lciUseProxy;
        private DevExpress.XtraLayout.LayoutControlItem lciProxyAddress;
        private DevExpress.XtraLayout.LayoutControlItem lciProxyUserName;
        private DevExpress.XtraLayout.LayoutControlItem lciProxyPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciStartButton;
        private DevExpress.XtraLayout.LayoutControlItem lciOptional;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraEditors.CheckEdit chbStartUpdateProxyAutomatically;
    }
}
