namespace FenlaVio.Screens.GeneralControls
{
    partial class SettingsControl
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
                instance = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtcSettings = new DevExpress.XtraTab.XtraTabControl();
            this.tabGeneral = new DevExpress.XtraTab.XtraTabPage();
            this.tabLicenses = new DevExpress.XtraTab.XtraTabPage();
            this.tabDeploy = new DevExpress.XtraTab.XtraTabPage();
            this.tabNotifications = new DevExpress.XtraTab.XtraTabPage();
            this.tabManageJobs = new DevExpress.XtraTab.XtraTabPage();
            this.tabLogs = new DevExpress.XtraTab.XtraTabPage();
            this.tabSupport = new DevExpress.XtraTab.XtraTabPage();
            this.panelTop = new DevExpress.XtraEditors.PanelControl();
            this.flpButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOptions = new DevExpress.XtraEditors.SimpleButton();
            this.btnLicenses = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeployment = new DevExpress.XtraEditors.SimpleButton();
            this.btnNotifications = new DevExpress.XtraEditors.SimpleButton();
            this.btnManageJobs = new DevExpress.XtraEditors.SimpleButton();
            this.btnLogs = new DevExpress.XtraEditors.SimpleButton();
            this.btnSupport = new DevExpress.XtraEditors.SimpleButton();
            this.panelArrow = new System.Windows.Forms.Panel();
            this.panelLine = new System.Windows.Forms.Panel();
            this.panelMain = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.xtcSettings)).BeginInit();
            this.xtcSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).BeginInit();
            this.panelTop.SuspendLayout();
            this.flpButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).BeginInit();
            this.panelMain.SuspendLayout();
            this.SuspendLayout();
            //
            // xtcSettings
            //
            this.xtcSettings.Appearance.BackColor = System.Drawing.Color.White;
            this.xtcSettings.Appearance.Options.UseBackColor = true;
            this.xtcSettings.AppearancePage.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.xtcSettings.AppearancePage.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.xtcSettings.AppearancePage.Header.Options.UseFont = true;
            this.xtcSettings.AppearancePage.Header.Options.UseForeColor = true;
            this.xtcSettings.AppearancePage.HeaderActive.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.xtcSettings.AppearancePage.HeaderActive.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.xtcSettings.AppearancePage.HeaderActive.Options.UseFont = true;
            this.xtcSettings.AppearancePage.HeaderActive.Options.UseForeColor = true;
            this.xtcSettings.AppearancePage.HeaderDisabled.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.xtcSettings.AppearancePage.HeaderDisabled.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.xtcSettings.AppearancePage.HeaderDisabled.Options.UseBackColor = true;
            this.xtcSettings.AppearancePage.HeaderHotTracked.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.xtcSettings.AppearancePage.HeaderHotTracked.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.xtcSettings.AppearancePage.HeaderHotTracked.Options.UseFont = true;
            this.xtcSettings.AppearancePage.HeaderHotTracked.Options.UseForeColor = true;
            this.xtcSettings.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcSettings.BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.xtcSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtcSettings.HeaderAutoFill = DevExpress.Utils.DefaultBoolean.True;
            this.xtcSettings.HeaderButtonsShowMode = DevExpress.XtraTab.TabButtonShowMode.Never;
            this.xtcSettings.Location = new System.Drawing.Point(0, 5);
            this.xtcSettings.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtcSettings.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtcSettings.Name = "xtcSettings";
            this.xtcSettings.SelectedTabPage = this.tabGeneral;
            this.xtcSettings.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtcSettings.Size = new System.Drawing.Size(1080, 802);
            this.xtcSettings.TabIndex = 1;
            this.xtcSettings.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.tabGeneral, this.tabLicenses, this.tabDeploy, this.tabNotifications, this.tabManageJobs, this.tabLogs, this.tabSupport });
            this.xtcSettings.SelectedPageChanging += new DevExpress.XtraTab.TabPageChangingEventHandler(this.Settings_SelectedPageChanging);
            //
            // tabGeneral
            //
            this.tabGeneral.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabGeneral.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabGeneral.Appearance.Header.Options.UseFont = true;
            this.tabGeneral.Appearance.Header.Options.UseForeColor = true;
            this.tabGeneral.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabGeneral.Appearance.PageClient.Options.UseBackColor = true;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Size = new System.Drawing.Size(1080, 802);
            this.tabGeneral.Text = "Options";
            //
            // tabLicenses
            //
            this.tabLicenses.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabLicenses.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabLicenses.Appearance.Header.Options.UseFont = true;
            this.tabLicenses.Appearance.Header.Options.UseForeColor = true;
            this.tabLicenses.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabLicenses.Appearance.PageClient.Options.UseBackColor = true;
            this.tabLicenses.Name = "tabLicenses";
            this.tabLicenses.Size = new System.Drawing.Size(1080, 802);
            this.tabLicenses.Text = "Licenses";
            //
            // tabDeploy
            //
            this.tabDeploy.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabDeploy.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabDeploy.Appearance.Header.Options.UseFont = true;
            this.tabDeploy.Appearance.Header.Options.UseForeColor = true;
            this.tabDeploy.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabDeploy.Appearance.PageClient.Options.UseBackColor = true;
            this.tabDeploy.Name = "tabDeploy";
            this.tabDeploy.Size = new System.Drawing.Size(1080, 802);
            this.tabDeploy.Text = "Deploy";
            //
            // tabNotifications
            //
            this.tabNotifications.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabNotifications.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabNotifications.Appearance.Header.Options.UseFont = true;
            this.tabNotifications.Appearance.Header.Options.UseForeColor = true;
            this.tabNotifications.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabNotifications.Appearance.PageClient.Options.UseBackColor = true;
            this.tabNotifications.Name = "tabNotifications";
            this.tabNotifications.Size = new System.Drawing.Size(1080, 802);
            this.tabNotifications.Text = "Notifications";
            //
            // tabManageJobs
            //
            this.tabManageJobs.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabManageJobs.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabManageJobs.Appearance.Header.Options.UseFont = true;
            this.tabManageJobs.Appearance.Header.Options.UseForeColor = true;
            this.tabManageJobs.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabManageJobs.Appearance.PageClient.Options.UseBackColor = true;
            this.tabManageJobs.Name = "tabManageJobs";
            this.tabManageJobs.Size = new System.Drawing.Size(1080, 802);
            this.tabManageJobs.Text = "Manage Jobs";
            //
            // tabLogs
            //
            this.tabLogs.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabLogs.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabLogs.Appearance.Header.Options.UseFont = true;
            this.tabLogs.Appearance.Header.Options.UseForeColor = true;
            this.tabLogs.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabLogs.Appearance.PageClient.Options.UseBackColor = true;
            this.tabLogs.Name = "tabLogs";
            this.tabLogs.Size = new System.Drawing.Size(1080, 802);
            this.tabLogs.Text = "Logs";
            //
            // tabSupport
            //
            this.tabSupport.Appearance.Header.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.tabSupport.Appearance.Header.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.tabSupport.Appearance.Header.Options.UseFont = true;
            this.tabSupport.Appearance.Header.Options.UseForeColor = true;
            this.tabSupport.Appearance.PageClient.BackColor = System.Drawing.Color.White;
            this.tabSupport.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSupport.Name = "tabSupport";
            this.tabSupport.Size = new System.Drawing.Size(1080, 802);
            this.tabSupport.Text = "Support";
            //
            // panelTop
            //
            this.panelTop.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.panelTop.Appearance.Options.UseBackColor = true;
            this.panelTop.AutoSize = true;
            this.panelTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelTop.Controls.Add(this.flpButtons);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(1080, 51);
            this.panelTop.TabIndex = 0;
            //
            // flpButtons
            //
            this.flpButtons.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flpButtons.AutoSize = true;
            this.flpButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flpButtons.Controls.Add(this.btnOptions);
            this.flpButtons.Controls.Add(this.btnLicenses);
            this.flpButtons.Controls.Add(this.btnDeployment);
            this.flpButtons.Controls.Add(this.btnNotifications);
            this.flpButtons.Controls.Add(this.btnManageJobs);
            this.flpButtons.Controls.Add(this.btnLogs);
            this.flpButtons.Controls.Add(this.btnSupport);
            this.flpButtons.Location = new System.Drawing.Point(100, 8);
            this.flpButtons.Name = "flpButtons";
            this.flpButtons.Padding = new System.Windows.Forms.Padding(3);
            this.flpButtons.Size = new System.Drawing.Size(688, 40);
            this.flpButtons.TabIndex = 10;
            this.flpButtons.LocationChanged += new System.EventHandler(this.PanelButtons_LocationSizeChanged);
            this.flpButtons.SizeChanged += new System.EventHandler(this.PanelButtons_LocationSizeChanged);
            //
            // btnOptions
            //
            this.btnOptions.AllowFocus = false;
            this.btnOptions.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnOptions.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnOptions.Appearance.Options.UseFont = true;
            this.btnOptions.Appearance.Options.UseForeColor = true;
            this.btnOptions.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnOptions.AppearanceHovered.Options.UseForeColor = true;
            this.btnOptions.AutoWidthInLayoutControl = true;
            this.btnOptions.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnOptions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOptions.Location = new System.Drawing.Point(13, 6);
            this.btnOptions.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnOptions.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnOptions.Name = "btnOptions";
            this.btnOptions.Size = new System.Drawing.Size(65, 28);
            this.btnOptions.TabIndex = 3;
            this.btnOptions.Tag = "0";
            this.btnOptions.Text = "Options";
            this.btnOptions.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnOptions.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnOptions.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // btnLicenses
            //
            this.btnLicenses.AllowFocus = false;
            this.btnLicenses.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnLicenses.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnLicenses.Appearance.Options.UseFont = true;
            this.btnLicenses.Appearance.Options.UseForeColor = true;
            this.btnLicenses.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnLicenses.AppearanceHovered.Options.UseForeColor = true;
            this.btnLicenses.AutoWidthInLayoutControl = true;
            this.btnLicenses.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnLicenses.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLicenses.Location = new System.Drawing.Point(98, 6);
            this.btnLicenses.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnLicenses.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnLicenses.Name = "btnLicenses";
            this.btnLicenses.Size = new System.Drawing.Size(67, 28);
            this.btnLicenses.TabIndex = 4;
            this.btnLicenses.Tag = "1";
            this.btnLicenses.Text = "Licenses";
            this.btnLicenses.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnLicenses.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnLicenses.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // btnDeployment
            //
            this.btnDeployment.AllowFocus = false;
            this.btnDeployment.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnDeployment.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnDeployment.Appearance.Options.UseFont = true;
            this.btnDeployment.Appearance.Options.UseForeColor = true;
            this.btnDeployment.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnDeployment.AppearanceHovered.Options.UseForeColor = true;
            this.btnDeployment.AutoWidthInLayoutControl = true;
            this.btnDeployment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnDeployment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDeployment.Location = new System.Drawing.Point(185, 6);
            this.btnDeployment.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnDeployment.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnDeployment.Name = "btnDeployment";
            this.btnDeployment.Size = new System.Drawing.Size(98, 28);
            this.btnDeployment.TabIndex = 5;
            this.btnDeployment.Tag = "2";
            this.btnDeployment.Text = "Deployment";
            this.btnDeployment.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnDeployment.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnDeployment.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // btnNotifications
            //
            this.btnNotifications.AllowFocus = false;
            this.btnNotifications.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnNotifications.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnNotifications.Appearance.Options.UseFont = true;
            this.btnNotifications.Appearance.Options.UseForeColor = true;
            this.btnNotifications.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnNotifications.AppearanceHovered.Options.UseForeColor = true;
            this.btnNotifications.AutoWidthInLayoutControl = true;
            this.btnNotifications.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnNotifications.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNotifications.Location = new System.Drawing.Point(303, 6);
            this.btnNotifications.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnNotifications.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnNotifications.Name = "btnNotifications";
            this.btnNotifications.Size = new System.Drawing.Size(101, 28);
            this.btnNotifications.TabIndex = 9;
            this.btnNotifications.Tag = "3";
            this.btnNotifications.Text = "Notifications";
            this.btnNotifications.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnNotifications.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnNotifications.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // btnManageJobs
            //
            this.btnManageJobs.AllowFocus = false;
            this.btnManageJobs.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnManageJobs.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnManageJobs.Appearance.Options.UseFont = true;
            this.btnManageJobs.Appearance.Options.UseForeColor = true;
            this.btnManageJobs.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnManageJobs.AppearanceHovered.Options.UseForeColor = true;
            this.btnManageJobs.AutoWidthInLayoutControl = true;
            this.btnManageJobs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnManageJobs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnManageJobs.Location = new System.Drawing.Point(424, 6);
            this.btnManageJobs.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnManageJobs.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnManageJobs.Name = "btnManageJobs";
            this.btnManageJobs.Size = new System.Drawing.Size(105, 28);
            this.btnManageJobs.TabIndex = 6;
            this.btnManageJobs.Tag = "4";
            this.btnManageJobs.Text = "Manage Jobs";
            this.btnManageJobs.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnManageJobs.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnManageJobs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // btnLogs
            //
            this.btnLogs.AllowFocus = false;
            this.btnLogs.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnLogs.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnLogs.Appearance.Options.UseFont = true;
            this.btnLogs.Appearance.Options.UseForeColor = true;
            this.btnLogs.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnLogs.AppearanceHovered.Options.UseForeColor = true;
            this.btnLogs.AutoWidthInLayoutControl = true;
            this.btnLogs.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLogs.Location = new System.Drawing.Point(549, 6);
            this.btnLogs.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnLogs.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnLogs.Name = "btnLogs";
            this.btnLogs.Size = new System.Drawing.Size(40, 28);
            this.btnLogs.TabIndex = 7;
            this.btnLogs.Tag = "5";
            this.btnLogs.Text = "Logs";
            this.btnLogs.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnLogs.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnLogs.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // btnSupport
            //
            this.btnSupport.AllowFocus = false;
            this.btnSupport.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.btnSupport.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.btnSupport.Appearance.Options.UseFont = true;
            this.btnSupport.Appearance.Options.UseForeColor = true;
            this.btnSupport.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(187)))), ((int)(((byte)(187)))), ((int)(((byte)(187)))));
            this.btnSupport.AppearanceHovered.Options.UseForeColor = true;
            this.btnSupport.AutoWidthInLayoutControl = true;
            this.btnSupport.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.btnSupport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSupport.Location = new System.Drawing.Point(609, 6);
            this.btnSupport.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.btnSupport.MinimumSize = new System.Drawing.Size(0, 28);
            this.btnSupport.Name = "btnSupport";
            this.btnSupport.Size = new System.Drawing.Size(66, 28);
            this.btnSupport.TabIndex = 8;
            this.btnSupport.Tag = "6";
            this.btnSupport.Text = "Support";
            this.btnSupport.Click += new System.EventHandler(this.Header_ButtonClicked);
            this.btnSupport.MouseHover += new System.EventHandler(this.Button_MouseHover);
            this.btnSupport.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Button_MouseMove);
            //
            // panelArrow
            //
            this.panelArrow.BackColor = System.Drawing.Color.Transparent;
            this.panelArrow.BackgroundImage = global::FenlaVio.Properties.Resources.Arrow;
            this.panelArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelArrow.Location = new System.Drawing.Point(322, 58);
            this.panelArrow.Name = "panelArrow";
            this.panelArrow.Size = new System.Drawing.Size(18, 10);
            this.panelArrow.TabIndex = 7;
            //
            // panelLine
            //
            this.panelLine.BackColor = System.Drawing.Color.Transparent;
            this.panelLine.BackgroundImage = global::FenlaVio.Properties.Resources.SubmenuLine;
            this.panelLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panelLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelLine.Location = new System.Drawing.Point(0, 51);
            this.panelLine.Name = "panelLine";
            this.panelLine.Size = new System.Drawing.Size(1080, 2);
            this.panelLine.TabIndex = 8;
            //
            // panelMain
            //
            this.panelMain.Appearance.BackColor = System.Drawing.Color.White;
            this.panelMain.Appearance.Options.UseBackColor = true;
            this.panelMain.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelMain.Controls.Add(this.xtcSettings);
            this.panelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMain.Location = new System.Drawing.Point(0, 53);
            this.panelMain.Name = "panelMain";
            this.panelMain.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panelMain.Size = new System.Drawing.Size(1080, 807);
            this.panelMain.TabIndex = 9;
            //
            // SettingsControl
            //
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelArrow);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelLine);
            this.Controls.Add(this.panelTop);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SettingsControl";
            this.Size = new System.Drawing.Size(1080, 860);
            ((System.ComponentModel.ISupportInitialize)(this.xtcSettings)).EndInit();
            this.xtcSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelTop)).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.flpButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelMain)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtcSettings;
        private DevExpress.XtraTab.XtraTabPage tabGeneral;
        private DevExpress.XtraTab.XtraTabPage tabDeploy;
        private DevExpress.XtraTab.XtraTabPage tabLogs;
        private DevExpress.XtraTab.XtraTabPage tabLicenses;
        private DevExpress.XtraTab.XtraTabPage tabSupport;
        private DevExpress.XtraTab.XtraTabPage tabManageJobs;
        private System.Windows.Forms.Panel panelArrow;
        private DevExpress.XtraEditors.PanelControl panelTop;
        private DevExpress.XtraEditors.SimpleButton btnSupport;
        private DevExpress.XtraEditors.SimpleButton btnLogs;
        private DevExpress.XtraEditors.SimpleButton btnManageJobs;
        private DevExpress.XtraEditors.SimpleButton btnDeployment;
        private DevExpress.XtraEditors.SimpleButton btnLicenses;
        private DevExpress.XtraEditors.SimpleButton btnOptions;
        private System.Windows.Forms.Panel panelLine;
        private DevExpress.XtraEditors.PanelControl panelMain;
        private System.Windows.Forms.FlowLayoutPanel flpButtons;
        private DevExpress.XtraEditors.SimpleButton btnNotifications;
        private DevExpress.XtraTab.XtraTabPage tabNotifications;
    }
}
