namespace FenlaVio.Screens.Workflows.Deploy
{
    internal sealed partial class DeployScreen
    {
        /// <summary>
        ///     Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///     Clean up any resources being used.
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
        ///     Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.bDeploy = new FenlaVio.Controls.CustomButton();
            this.lcDeploySettings = new DevExpress.XtraLayout.LayoutControl();
            this.lRemoteAdminHeader = new DevExpress.XtraEditors.LabelControl();
            this.lLocalAdminHeader = new DevExpress.XtraEditors.LabelControl();
            this.pbHelpEnterpriseKey = new System.Windows.Forms.PictureBox();
            this.lcKeyHeader = new DevExpress.XtraEditors.LabelControl();
            this.pbHelpLocalAdmin = new System.Windows.Forms.PictureBox();
            this.bBack = new FenlaVio.Controls.CustomButton();
            this.pbHelpRemoteAdmin = new System.Windows.Forms.PictureBox();
            this.pbHelpInstaller = new System.Windows.Forms.PictureBox();
            this.lDeploySettingsHeader = new DevExpress.XtraEditors.LabelControl();
            this.txtPasswordLocalAdmin = new DevExpress.XtraEditors.TextEdit();
            this.txtUserLocalAdmin = new DevExpress.XtraEditors.TextEdit();
            this.txtPasswordRemoteAdmin = new DevExpress.XtraEditors.TextEdit();
            this.txtUserRemoteAdmin = new DevExpress.XtraEditors.TextEdit();
            this.lbInstallerData = new DevExpress.XtraEditors.LabelControl();
            this.lueEnterpriseKeys = new DevExpress.XtraEditors.LookUpEdit();
            this.lcgDeploySettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciRemoteAdminHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalAdminHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeyHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeployVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeployHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBackButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeployButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteAdminUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteUserPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeyHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalUserHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteUserHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScriptHint = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pMain = new System.Windows.Forms.Panel();
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).BeginInit();
            this.lcDeploySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpEnterpriseKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLocalAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpRemoteAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpInstaller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordLocalAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLocalAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordRemoteAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserRemoteAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEnterpriseKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteAdminHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalAdminHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteAdminUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUserHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScriptHint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bDeploy
            // 
            this.bDeploy.Appearance.ForeColor = System.Drawing.Color.White;
            this.bDeploy.Appearance.Options.UseForeColor = true;
            this.bDeploy.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bDeploy.AppearanceDisabled.Options.UseForeColor = true;
            this.bDeploy.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bDeploy.AppearanceHovered.Options.UseForeColor = true;
            this.bDeploy.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bDeploy.AppearancePressed.Options.UseForeColor = true;
            this.bDeploy.Location = new System.Drawing.Point(306, 655);
            this.bDeploy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bDeploy.MaximumSize = new System.Drawing.Size(130, 0);
            this.bDeploy.MinimumSize = new System.Drawing.Size(130, 34);
            this.bDeploy.Name = "bDeploy";
            this.bDeploy.Size = new System.Drawing.Size(130, 34);
            this.bDeploy.StyleController = this.lcDeploySettings;
            this.bDeploy.TabIndex = 13;
            this.bDeploy.Text = "Deploy";
            // 
            // lcDeploySettings
            // 
            this.lcDeploySettings.Controls.Add(this.lRemoteAdminHeader);
            this.lcDeploySettings.Controls.Add(this.lLocalAdminHeader);
            this.lcDeploySettings.Controls.Add(this.pbHelpEnterpriseKey);
            this.lcDeploySettings.Controls.Add(this.lcKeyHeader);
            this.lcDeploySettings.Controls.Add(this.pbHelpLocalAdmin);
            this.lcDeploySettings.Controls.Add(this.bDeploy);
            this.lcDeploySettings.Controls.Add(this.bBack);
            this.lcDeploySettings.Controls.Add(this.pbHelpRemoteAdmin);
            this.lcDeploySettings.Controls.Add(this.pbHelpInstaller);
            this.lcDeploySettings.Controls.Add(this.lDeploySettingsHeader);
            this.lcDeploySettings.Controls.Add(this.txtPasswordLocalAdmin);
            this.lcDeploySettings.Controls.Add(this.txtUserLocalAdmin);
            this.lcDeploySettings.Controls.Add(this.txtPasswordRemoteAdmin);
            this.lcDeploySettings.Controls.Add(this.txtUserRemoteAdmin);
            this.lcDeploySettings.Controls.Add(this.lbInstallerData);
            this.lcDeploySettings.Controls.Add(this.lueEnterpriseKeys);
            this.lcDeploySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcDeploySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lcDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcDeploySettings.Name = "lcDeploySettings";
            this.lcDeploySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(716, 339, 509, 511);
            this.lcDeploySettings.Root = this.lcgDeploySettings;
            this.lcDeploySettings.Size = new System.Drawing.Size(619, 722);
            this.lcDeploySettings.TabIndex = 57;
            // 
            // lRemoteAdminHeader
            // 
            this.lRemoteAdminHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lRemoteAdminHeader.Appearance.Options.UseFont = true;
            this.lRemoteAdminHeader.Location = new System.Drawing.Point(33, 88);
            this.lRemoteAdminHeader.Name = "lRemoteAdminHeader";
            this.lRemoteAdminHeader.Size = new System.Drawing.Size(343, 20);
            this.lRemoteAdminHeader.StyleController = this.lcDeploySettings;
            this.lRemoteAdminHeader.TabIndex = 66;
            this.lRemoteAdminHeader.Text = "Local administrator account for selected computers:";
            // 
            // lLocalAdminHeader
            // 
            this.lLocalAdminHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lLocalAdminHeader.Appearance.Options.UseFont = true;
            this.lLocalAdminHeader.Location = new System.Drawing.Point(33, 261);
            this.lLocalAdminHeader.Name = "lLocalAdminHeader";
            this.lLocalAdminHeader.Size = new System.Drawing.Size(303, 20);
            this.lLocalAdminHeader.StyleController = this.lcDeploySettings;
            this.lLocalAdminHeader.TabIndex = 55;
            this.lLocalAdminHeader.Text = "Local administrator account on this computer:";
            // 
            // pbHelpEnterpriseKey
            // 
            this.pbHelpEnterpriseKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpEnterpriseKey.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpEnterpriseKey.Location = new System.Drawing.Point(566, 491);
            this.pbHelpEnterpriseKey.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpEnterpriseKey.Name = "pbHelpEnterpriseKey";
            this.pbHelpEnterpriseKey.Size = new System.Drawing.Size(20, 20);
            this.pbHelpEnterpriseKey.TabIndex = 24;
            this.pbHelpEnterpriseKey.TabStop = false;
            // 
            // lcKeyHeader
            // 
            this.lcKeyHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lcKeyHeader.Appearance.Options.UseFont = true;
            this.lcKeyHeader.Location = new System.Drawing.Point(33, 439);
            this.lcKeyHeader.Name = "lcKeyHeader";
            this.lcKeyHeader.Size = new System.Drawing.Size(553, 20);
            this.lcKeyHeader.StyleController = this.lcDeploySettings;
            this.lcKeyHeader.TabIndex = 56;
            // 
            // pbHelpLocalAdmin
            // 
            this.pbHelpLocalAdmin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpLocalAdmin.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpLocalAdmin.Location = new System.Drawing.Point(566, 313);
            this.pbHelpLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbHelpLocalAdmin.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpLocalAdmin.Name = "pbHelpLocalAdmin";
            this.pbHelpLocalAdmin.Size = new System.Drawing.Size(20, 20);
            this.pbHelpLocalAdmin.TabIndex = 24;
            this.pbHelpLocalAdmin.TabStop = false;
            // 
            // bBack
            // 
            this.bBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bBack.Location = new System.Drawing.Point(456, 655);
            this.bBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bBack.MaximumSize = new System.Drawing.Size(130, 0);
            this.bBack.MinimumSize = new System.Drawing.Size(130, 34);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(130, 34);
            this.bBack.StyleController = this.lcDeploySettings;
            this.bBack.TabIndex = 14;
            this.bBack.Text = "Back";
            // 
            // pbHelpRemoteAdmin
            // 
            this.pbHelpRemoteAdmin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpRemoteAdmin.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpRemoteAdmin.Location = new System.Drawing.Point(566, 135);
            this.pbHelpRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbHelpRemoteAdmin.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpRemoteAdmin.Name = "pbHelpRemoteAdmin";
            this.pbHelpRemoteAdmin.Size = new System.Drawing.Size(20, 20);
            this.pbHelpRemoteAdmin.TabIndex = 51;
            this.pbHelpRemoteAdmin.TabStop = false;
            // 
            // pbHelpInstaller
            // 
            this.pbHelpInstaller.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpInstaller.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpInstaller.Location = new System.Drawing.Point(325, 538);
            this.pbHelpInstaller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbHelpInstaller.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpInstaller.Name = "pbHelpInstaller";
            this.pbHelpInstaller.Size = new System.Drawing.Size(20, 20);
            this.pbHelpInstaller.TabIndex = 31;
            this.pbHelpInstaller.TabStop = false;
            this.pbHelpInstaller.Visible = false;
            // 
            // lDeploySettingsHeader
            // 
            this.lDeploySettingsHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lDeploySettingsHeader.Appearance.Options.UseFont = true;
            this.lDeploySettingsHeader.Location = new System.Drawing.Point(33, 30);
            this.lDeploySettingsHeader.Name = "lDeploySettingsHeader";
            this.lDeploySettingsHeader.Size = new System.Drawing.Size(157, 23);
            this.lDeploySettingsHeader.StyleController = this.lcDeploySettings;
            this.lDeploySettingsHeader.TabIndex = 54;
            this.lDeploySettingsHeader.Text = "Deployment settings";
            // 
            // txtPasswordLocalAdmin
            // 
            this.txtPasswordLocalAdmin.Location = new System.Drawing.Point(155, 360);
            this.txtPasswordLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPasswordLocalAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtPasswordLocalAdmin.Name = "txtPasswordLocalAdmin";
            this.txtPasswordLocalAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtPasswordLocalAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtPasswordLocalAdmin.Properties.PasswordChar = '*';
            this.txtPasswordLocalAdmin.Size = new System.Drawing.Size(391, 34);
            this.txtPasswordLocalAdmin.StyleController = this.lcDeploySettings;
            this.txtPasswordLocalAdmin.TabIndex = 2;
            // 
            // txtUserLocalAdmin
            // 
            this.txtUserLocalAdmin.Location = new System.Drawing.Point(155, 306);
            this.txtUserLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUserLocalAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtUserLocalAdmin.Name = "txtUserLocalAdmin";
            this.txtUserLocalAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtUserLocalAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtUserLocalAdmin.Size = new System.Drawing.Size(391, 34);
            this.txtUserLocalAdmin.StyleController = this.lcDeploySettings;
            this.txtUserLocalAdmin.TabIndex = 1;
            // 
            // txtPasswordRemoteAdmin
            // 
            this.txtPasswordRemoteAdmin.Location = new System.Drawing.Point(155, 182);
            this.txtPasswordRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPasswordRemoteAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtPasswordRemoteAdmin.Name = "txtPasswordRemoteAdmin";
            this.txtPasswordRemoteAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtPasswordRemoteAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtPasswordRemoteAdmin.Properties.PasswordChar = '*';
            this.txtPasswordRemoteAdmin.Size = new System.Drawing.Size(391, 34);
            this.txtPasswordRemoteAdmin.StyleController = this.lcDeploySettings;
            this.txtPasswordRemoteAdmin.TabIndex = 49;
            // 
            // txtUserRemoteAdmin
            // 
            this.txtUserRemoteAdmin.Location = new System.Drawing.Point(155, 128);
            this.txtUserRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUserRemoteAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtUserRemoteAdmin.Name = "txtUserRemoteAdmin";
            this.txtUserRemoteAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtUserRemoteAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtUserRemoteAdmin.Size = new System.Drawing.Size(391, 26);
            this.txtUserRemoteAdmin.StyleController = this.lcDeploySettings;
            this.txtUserRemoteAdmin.TabIndex = 48;
            // 
            // lbInstallerData
            // 
            this.lbInstallerData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbInstallerData.Appearance.Options.UseFont = true;
            this.lbInstallerData.AutoEllipsis = true;
            this.lbInstallerData.Location = new System.Drawing.Point(155, 538);
            this.lbInstallerData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbInstallerData.Name = "lbInstallerData";
            this.lbInstallerData.Size = new System.Drawing.Size(150, 19);
            this.lbInstallerData.StyleController = this.lcDeploySettings;
            this.lbInstallerData.TabIndex = 28;
            this.lbInstallerData.Text = "Deploy Installer Availabe";
            // 
            // lueEnterpriseKeys
            // 
            this.lueEnterpriseKeys.Location = new System.Drawing.Point(155, 484);
            this.lueEnterpriseKeys.MinimumSize = new System.Drawing.Size(0, 34);
            this.lueEnterpriseKeys.Name = "lueEnterpriseKeys";
            this.lueEnterpriseKeys.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.Appearance.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceDisabled.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceDropDown.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceFocused.Options.UseFont = true;
            this.lueEnterpriseKeys.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lueEnterpriseKeys.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions1.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.lueEnterpriseKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, (DevExpress.Utils.SuperToolTip)null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Add new key")});
            this.lueEnterpriseKeys.Properties.NullText = "";
            this.lueEnterpriseKeys.Properties.PopupSizeable = false;
            this.lueEnterpriseKeys.Properties.ShowFooter = false;
            this.lueEnterpriseKeys.Size = new System.Drawing.Size(391, 26);
            this.lueEnterpriseKeys.StyleController = this.lcDeploySettings;
            this.lueEnterpriseKeys.TabIndex = 25;
            // 
            // lcgDeploySettings
            // 
            this.lcgDeploySettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDeploySettings.GroupBordersVisible = false;
            this.lcgDeploySettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciRemoteAdminHeader,
            this.lciLocalAdminHeader,
            this.lciLocalUser,
            this.lciLocalPassword,
            this.lciKeyHeader,
            this.lciDeployVersion,
            this.lciDeployHelp,
            this.lciBackButton,
            this.lciDeployButton,
            this.lciRemoteAdminUser,
            this.lciRemoteUserPassword,
            this.lciKey,
            this.lciKeyHelp,
            this.lciLocalUserHelp,
            this.lciRemoteUserHelp,
            this.lciScriptHint,
            this.layoutControlItem1});
            this.lcgDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDeploySettings.Name = "Root";
            this.lcgDeploySettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgDeploySettings.Size = new System.Drawing.Size(619, 722);
            this.lcgDeploySettings.TextVisible = false;
            // 
            // lciRemoteAdminHeader
            // 
            this.lciRemoteAdminHeader.Control = this.lDeploySettingsHeader;
            this.lciRemoteAdminHeader.Location = new System.Drawing.Point(0, 0);
            this.lciRemoteAdminHeader.Name = "lciRemoteAdminHeader";
            this.lciRemoteAdminHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciRemoteAdminHeader.Size = new System.Drawing.Size(573, 48);
            this.lciRemoteAdminHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemoteAdminHeader.TextVisible = false;
            // 
            // lciLocalAdminHeader
            // 
            this.lciLocalAdminHeader.Control = this.lLocalAdminHeader;
            this.lciLocalAdminHeader.Location = new System.Drawing.Point(0, 206);
            this.lciLocalAdminHeader.Name = "lciLocalAdminHeader";
            this.lciLocalAdminHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciLocalAdminHeader.Size = new System.Drawing.Size(573, 70);
            this.lciLocalAdminHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciLocalAdminHeader.TextVisible = false;
            // 
            // lciLocalUser
            // 
            this.lciLocalUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLocalUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciLocalUser.Control = this.txtUserLocalAdmin;
            this.lciLocalUser.Location = new System.Drawing.Point(0, 276);
            this.lciLocalUser.Name = "lciLocalUser";
            this.lciLocalUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLocalUser.Size = new System.Drawing.Size(533, 54);
            this.lciLocalUser.Text = "User:";
            this.lciLocalUser.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciLocalPassword
            // 
            this.lciLocalPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLocalPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciLocalPassword.Control = this.txtPasswordLocalAdmin;
            this.lciLocalPassword.Location = new System.Drawing.Point(0, 330);
            this.lciLocalPassword.Name = "lciLocalPassword";
            this.lciLocalPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLocalPassword.Size = new System.Drawing.Size(533, 54);
            this.lciLocalPassword.Text = "Password:";
            this.lciLocalPassword.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciKeyHeader
            // 
            this.lciKeyHeader.Control = this.lcKeyHeader;
            this.lciKeyHeader.Location = new System.Drawing.Point(0, 384);
            this.lciKeyHeader.Name = "lciKeyHeader";
            this.lciKeyHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciKeyHeader.Size = new System.Drawing.Size(573, 70);
            this.lciKeyHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHeader.TextVisible = false;
            // 
            // lciDeployVersion
            // 
            this.lciDeployVersion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciDeployVersion.AppearanceItemCaption.Options.UseFont = true;
            this.lciDeployVersion.Control = this.lbInstallerData;
            this.lciDeployVersion.Location = new System.Drawing.Point(0, 508);
            this.lciDeployVersion.Name = "lciDeployVersion";
            this.lciDeployVersion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeployVersion.Size = new System.Drawing.Size(292, 40);
            this.lciDeployVersion.Text = "Deployable version:";
            this.lciDeployVersion.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciDeployHelp
            // 
            this.lciDeployHelp.Control = this.pbHelpInstaller;
            this.lciDeployHelp.Location = new System.Drawing.Point(292, 508);
            this.lciDeployHelp.Name = "lciDeployHelp";
            this.lciDeployHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeployHelp.Size = new System.Drawing.Size(281, 40);
            this.lciDeployHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeployHelp.TextVisible = false;
            // 
            // lciBackButton
            // 
            this.lciBackButton.Control = this.bBack;
            this.lciBackButton.Location = new System.Drawing.Point(423, 620);
            this.lciBackButton.MaxSize = new System.Drawing.Size(150, 59);
            this.lciBackButton.MinSize = new System.Drawing.Size(150, 59);
            this.lciBackButton.Name = "lciBackButton";
            this.lciBackButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciBackButton.Size = new System.Drawing.Size(150, 59);
            this.lciBackButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciBackButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciBackButton.TextVisible = false;
            // 
            // lciDeployButton
            // 
            this.lciDeployButton.Control = this.bDeploy;
            this.lciDeployButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciDeployButton.Location = new System.Drawing.Point(0, 620);
            this.lciDeployButton.Name = "lciDeployButton";
            this.lciDeployButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciDeployButton.Size = new System.Drawing.Size(423, 59);
            this.lciDeployButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciDeployButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeployButton.TextVisible = false;
            // 
            // lciRemoteAdminUser
            // 
            this.lciRemoteAdminUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciRemoteAdminUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciRemoteAdminUser.Control = this.txtUserRemoteAdmin;
            this.lciRemoteAdminUser.Location = new System.Drawing.Point(0, 98);
            this.lciRemoteAdminUser.Name = "lciRemoteAdminUser";
            this.lciRemoteAdminUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemoteAdminUser.Size = new System.Drawing.Size(533, 54);
            this.lciRemoteAdminUser.Text = "Domain\\User:";
            this.lciRemoteAdminUser.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciRemoteUserPassword
            // 
            this.lciRemoteUserPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciRemoteUserPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciRemoteUserPassword.Control = this.txtPasswordRemoteAdmin;
            this.lciRemoteUserPassword.Location = new System.Drawing.Point(0, 152);
            this.lciRemoteUserPassword.Name = "lciRemoteUserPassword";
            this.lciRemoteUserPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemoteUserPassword.Size = new System.Drawing.Size(533, 54);
            this.lciRemoteUserPassword.Text = "Password:";
            this.lciRemoteUserPassword.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciKey
            // 
            this.lciKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciKey.Control = this.lueEnterpriseKeys;
            this.lciKey.Location = new System.Drawing.Point(0, 454);
            this.lciKey.Name = "lciKey";
            this.lciKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKey.Size = new System.Drawing.Size(533, 54);
            this.lciKey.Text = "Key:";
            this.lciKey.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciKeyHelp
            // 
            this.lciKeyHelp.Control = this.pbHelpEnterpriseKey;
            this.lciKeyHelp.Location = new System.Drawing.Point(533, 454);
            this.lciKeyHelp.Name = "lciKeyHelp";
            this.lciKeyHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 0);
            this.lciKeyHelp.Size = new System.Drawing.Size(40, 54);
            this.lciKeyHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHelp.TextVisible = false;
            // 
            // lciLocalUserHelp
            // 
            this.lciLocalUserHelp.Control = this.pbHelpLocalAdmin;
            this.lciLocalUserHelp.Location = new System.Drawing.Point(533, 276);
            this.lciLocalUserHelp.Name = "lciLocalUserHelp";
            this.lciLocalUserHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 0);
            this.lciLocalUserHelp.Size = new System.Drawing.Size(40, 108);
            this.lciLocalUserHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciLocalUserHelp.TextVisible = false;
            // 
            // lciRemoteUserHelp
            // 
            this.lciRemoteUserHelp.Control = this.pbHelpRemoteAdmin;
            this.lciRemoteUserHelp.Location = new System.Drawing.Point(533, 98);
            this.lciRemoteUserHelp.Name = "lciRemoteUserHelp";
            this.lciRemoteUserHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 0);
            this.lciRemoteUserHelp.Size = new System.Drawing.Size(40, 108);
            this.lciRemoteUserHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemoteUserHelp.TextVisible = false;
            // 
            // lciScriptHint
            // 
            this.lciScriptHint.AllowHotTrack = false;
            this.lciScriptHint.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciScriptHint.AppearanceItemCaption.Options.UseFont = true;
            this.lciScriptHint.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lciScriptHint.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lciScriptHint.Location = new System.Drawing.Point(0, 548);
            this.lciScriptHint.MinSize = new System.Drawing.Size(1, 1);
            this.lciScriptHint.Name = "lciScriptHint";
            this.lciScriptHint.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 0, 0, 0);
            this.lciScriptHint.Size = new System.Drawing.Size(573, 72);
            this.lciScriptHint.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciScriptHint.Text = "Before starting the deployment, make sure that the target client host is configured properly (Prepare_PC_for_Deployment.bat is executed). Please check the documentation for more details.";
            this.lciScriptHint.TextSize = new System.Drawing.Size(119, 0);
            this.lciScriptHint.TextVisible = true;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lRemoteAdminHeader;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            this.layoutControlItem1.Size = new System.Drawing.Size(573, 50);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.lcDeploySettings);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(619, 722);
            this.pMain.TabIndex = 0;
            // 
            // ttController
            // 
            this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.ttController.InitialDelay = 200;
            this.ttController.ShowBeak = true;
            this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // DeployScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(91)))), ((int)(((byte)(135)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "DeployScreen";
            this.Size = new System.Drawing.Size(619, 722);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).EndInit();
            this.lcDeploySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpEnterpriseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLocalAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpRemoteAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpInstaller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordLocalAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLocalAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordRemoteAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserRemoteAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lueEnterpriseKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteAdminHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalAdminHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteAdminUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUserHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScriptHint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private FenlaVio.Controls.CustomButton bDeploy;
        private System.Windows.Forms.Panel pMain;
        private FenlaVio.Controls.CustomButton bBack;
        private DevExpress.XtraEditors.TextEdit txtUserLocalAdmin;
        private DevExpress.XtraEditors.TextEdit txtPasswordLocalAdmin;
        private System.Windows.Forms.PictureBox pbHelpEnterpriseKey;
        private System.Windows.Forms.PictureBox pbHelpLocalAdmin;
        private DevExpress.XtraEditors.LabelControl lbInstallerData;
        private DevExpress.Utils.ToolTipController ttController;
        private System.Windows.Forms.PictureBox pbHelpInstaller;
        private System.Windows.Forms.PictureBox pbHelpRemoteAdmin;
        private DevExpress.XtraEditors.TextEdit txtPasswordRemoteAdmin;
        private DevExpress.XtraEditors.TextEdit txtUserRemoteAdmin;
        private DevExpress.XtraEditors.LabelControl lDeploySettingsHeader;
        private DevExpress.XtraEditors.LabelControl lLocalAdminHeader;
        private DevExpress.XtraEditors.LabelControl lcKeyHeader;
        private DevExpress.XtraLayout.LayoutControl lcDeploySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeploySettings;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteAdminHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteUserPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteAdminUser;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalAdminHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalUser;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciDeployVersion;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteUserHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalUserHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciDeployHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciBackButton;
        private DevExpress.XtraLayout.LayoutControlItem lciDeployButton;
        private DevExpress.XtraLayout.LayoutControlItem lciKey;
        private DevExpress.XtraLayout.EmptySpaceItem lciScriptHint;
        private DevExpress.XtraEditors.LookUpEdit lueEnterpriseKeys;
        private DevExpress.XtraEditors.LabelControl lRemoteAdminHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
