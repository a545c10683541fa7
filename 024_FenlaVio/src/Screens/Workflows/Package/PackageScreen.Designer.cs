namespace FenlaVio.Screens.Workflows.Package
{
    internal sealed partial class PackageScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions5 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions6 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.bCreate = new FenlaVio.Controls.CustomButton();
            this.lcDeploySettings = new DevExpress.XtraLayout.LayoutControl();
            this.pbCheckBoxPackage = new System.Windows.Forms.PictureBox();
            this.pbKeyHelp = new System.Windows.Forms.PictureBox();
            this.pbValidDateHelp = new System.Windows.Forms.PictureBox();
            this.pbPackagePathHelp = new System.Windows.Forms.PictureBox();
            this.pbPortHelp = new System.Windows.Forms.PictureBox();
            this.pbServerHelp = new System.Windows.Forms.PictureBox();
            this.lServerDescription = new DevExpress.XtraEditors.LabelControl();
            this.cePackageForInstalledEAM = new DevExpress.XtraEditors.CheckEdit();
            this.bPackageDirectory = new DevExpress.XtraEditors.ButtonEdit();
            this.dValidationDate = new DevExpress.XtraEditors.DateEdit();
            this.lPackageDescription = new DevExpress.XtraEditors.LabelControl();
            this.lKeyHeader = new DevExpress.XtraEditors.LabelControl();
            this.bBack = new FenlaVio.Controls.CustomButton();
            this.lPackageSettingsHeader = new DevExpress.XtraEditors.LabelControl();
            this.teServerPort = new DevExpress.XtraEditors.TextEdit();
            this.teServerName = new DevExpress.XtraEditors.TextEdit();
            this.lbInstallerData = new DevExpress.XtraEditors.LabelControl();
            this.cbEnterpriseKeys = new DevExpress.XtraEditors.LookUpEdit();
            this.lcgDeploySettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciServerSettingsHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTimeSettingsHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeyHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBackButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerPort = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidationDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageDirectory = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageForInstalledEAM = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCreateButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciAddressDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServerHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPortHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSavePathHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeyHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPackageForInstalledEAMHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.pMain = new System.Windows.Forms.Panel();
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).BeginInit();
            this.lcDeploySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckBoxPackage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKeyHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbValidDateHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPackagePathHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePackageForInstalledEAM.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bPackageDirectory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerPort.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTimeSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidationDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageForInstalledEAM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreateButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPortHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSavePathHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageForInstalledEAMHelp)).BeginInit();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bCreate
            // 
            this.bCreate.Appearance.ForeColor = System.Drawing.Color.White;
            this.bCreate.Appearance.Options.UseForeColor = true;
            this.bCreate.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bCreate.AppearanceDisabled.Options.UseForeColor = true;
            this.bCreate.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bCreate.AppearanceHovered.Options.UseForeColor = true;
            this.bCreate.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bCreate.AppearancePressed.Options.UseForeColor = true;
            this.bCreate.Location = new System.Drawing.Point(295, 572);
            this.bCreate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bCreate.MaximumSize = new System.Drawing.Size(130, 0);
            this.bCreate.MinimumSize = new System.Drawing.Size(130, 34);
            this.bCreate.Name = "bCreate";
            this.bCreate.Size = new System.Drawing.Size(130, 34);
            this.bCreate.StyleController = this.lcDeploySettings;
            this.bCreate.TabIndex = 13;
            this.bCreate.Text = "Create";
            // 
            // lcDeploySettings
            // 
            this.lcDeploySettings.Controls.Add(this.pbCheckBoxPackage);
            this.lcDeploySettings.Controls.Add(this.pbKeyHelp);
            this.lcDeploySettings.Controls.Add(this.pbValidDateHelp);
            this.lcDeploySettings.Controls.Add(this.pbPackagePathHelp);
            this.lcDeploySettings.Controls.Add(this.pbPortHelp);
            this.lcDeploySettings.Controls.Add(this.pbServerHelp);
            this.lcDeploySettings.Controls.Add(this.lServerDescription);
            this.lcDeploySettings.Controls.Add(this.cePackageForInstalledEAM);
            this.lcDeploySettings.Controls.Add(this.bPackageDirectory);
            this.lcDeploySettings.Controls.Add(this.dValidationDate);
            this.lcDeploySettings.Controls.Add(this.lPackageDescription);
            this.lcDeploySettings.Controls.Add(this.lKeyHeader);
            this.lcDeploySettings.Controls.Add(this.bCreate);
            this.lcDeploySettings.Controls.Add(this.bBack);
            this.lcDeploySettings.Controls.Add(this.lPackageSettingsHeader);
            this.lcDeploySettings.Controls.Add(this.teServerPort);
            this.lcDeploySettings.Controls.Add(this.teServerName);
            this.lcDeploySettings.Controls.Add(this.lbInstallerData);
            this.lcDeploySettings.Controls.Add(this.cbEnterpriseKeys);
            this.lcDeploySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcDeploySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lcDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcDeploySettings.Name = "lcDeploySettings";
            this.lcDeploySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(909, 122, 509, 511);
            this.lcDeploySettings.Root = this.lcgDeploySettings;
            this.lcDeploySettings.Size = new System.Drawing.Size(608, 639);
            this.lcDeploySettings.TabIndex = 57;
            // 
            // pbCheckBoxPackage
            // 
            this.pbCheckBoxPackage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbCheckBoxPackage.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbCheckBoxPackage.Location = new System.Drawing.Point(342, 376);
            this.pbCheckBoxPackage.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbCheckBoxPackage.Name = "pbCheckBoxPackage";
            this.pbCheckBoxPackage.Size = new System.Drawing.Size(20, 20);
            this.pbCheckBoxPackage.TabIndex = 75;
            this.pbCheckBoxPackage.TabStop = false;
            // 
            // pbKeyHelp
            // 
            this.pbKeyHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbKeyHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbKeyHelp.Location = new System.Drawing.Point(563, 462);
            this.pbKeyHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbKeyHelp.Name = "pbKeyHelp";
            this.pbKeyHelp.Size = new System.Drawing.Size(20, 20);
            this.pbKeyHelp.TabIndex = 71;
            this.pbKeyHelp.TabStop = false;
            // 
            // pbValidDateHelp
            // 
            this.pbValidDateHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbValidDateHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbValidDateHelp.Location = new System.Drawing.Point(563, 325);
            this.pbValidDateHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbValidDateHelp.Name = "pbValidDateHelp";
            this.pbValidDateHelp.Size = new System.Drawing.Size(20, 20);
            this.pbValidDateHelp.TabIndex = 70;
            this.pbValidDateHelp.TabStop = false;
            // 
            // pbPackagePathHelp
            // 
            this.pbPackagePathHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbPackagePathHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbPackagePathHelp.Location = new System.Drawing.Point(563, 271);
            this.pbPackagePathHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbPackagePathHelp.Name = "pbPackagePathHelp";
            this.pbPackagePathHelp.Size = new System.Drawing.Size(20, 20);
            this.pbPackagePathHelp.TabIndex = 69;
            this.pbPackagePathHelp.TabStop = false;
            // 
            // pbPortHelp
            // 
            this.pbPortHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbPortHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbPortHelp.Location = new System.Drawing.Point(563, 177);
            this.pbPortHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbPortHelp.Name = "pbPortHelp";
            this.pbPortHelp.Size = new System.Drawing.Size(20, 20);
            this.pbPortHelp.TabIndex = 68;
            this.pbPortHelp.TabStop = false;
            // 
            // pbServerHelp
            // 
            this.pbServerHelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbServerHelp.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbServerHelp.Location = new System.Drawing.Point(563, 123);
            this.pbServerHelp.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbServerHelp.Name = "pbServerHelp";
            this.pbServerHelp.Size = new System.Drawing.Size(20, 20);
            this.pbServerHelp.TabIndex = 67;
            this.pbServerHelp.TabStop = false;
            // 
            // lServerDescription
            // 
            this.lServerDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lServerDescription.Appearance.Options.UseFont = true;
            this.lServerDescription.Location = new System.Drawing.Point(33, 78);
            this.lServerDescription.Name = "lServerDescription";
            this.lServerDescription.Size = new System.Drawing.Size(426, 20);
            this.lServerDescription.StyleController = this.lcDeploySettings;
            this.lServerDescription.TabIndex = 66;
            // 
            // cePackageForInstalledEAM
            // 
            this.cePackageForInstalledEAM.AutoSizeInLayoutControl = true;
            this.cePackageForInstalledEAM.Location = new System.Drawing.Point(33, 374);
            this.cePackageForInstalledEAM.Name = "cePackageForInstalledEAM";
            this.cePackageForInstalledEAM.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cePackageForInstalledEAM.Properties.Appearance.Options.UseFont = true;
            this.cePackageForInstalledEAM.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
            this.cePackageForInstalledEAM.Size = new System.Drawing.Size(289, 23);
            this.cePackageForInstalledEAM.StyleController = this.lcDeploySettings;
            this.cePackageForInstalledEAM.TabIndex = 59;
            // 
            // bPackageDirectory
            // 
            this.bPackageDirectory.Location = new System.Drawing.Point(155, 266);
            this.bPackageDirectory.MinimumSize = new System.Drawing.Size(0, 34);
            this.bPackageDirectory.Name = "bPackageDirectory";
            this.bPackageDirectory.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bPackageDirectory.Properties.Appearance.Options.UseFont = true;
            this.bPackageDirectory.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.bPackageDirectory.Size = new System.Drawing.Size(396, 34);
            this.bPackageDirectory.StyleController = this.lcDeploySettings;
            this.bPackageDirectory.TabIndex = 58;
            // 
            // dValidationDate
            // 
            this.dValidationDate.EditValue = null;
            this.dValidationDate.Location = new System.Drawing.Point(155, 320);
            this.dValidationDate.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dValidationDate.MinimumSize = new System.Drawing.Size(0, 34);
            this.dValidationDate.Name = "dValidationDate";
            this.dValidationDate.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dValidationDate.Properties.Appearance.Options.UseFont = true;
            this.dValidationDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dValidationDate.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dValidationDate.Size = new System.Drawing.Size(396, 34);
            this.dValidationDate.StyleController = this.lcDeploySettings;
            this.dValidationDate.TabIndex = 57;
            // 
            // lPackageDescription
            // 
            this.lPackageDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lPackageDescription.Appearance.Options.UseFont = true;
            this.lPackageDescription.Location = new System.Drawing.Point(33, 226);
            this.lPackageDescription.Name = "lPackageDescription";
            this.lPackageDescription.Size = new System.Drawing.Size(145, 20);
            this.lPackageDescription.StyleController = this.lcDeploySettings;
            this.lPackageDescription.TabIndex = 55;
            this.lPackageDescription.Text = "Deployment package:";
            // 
            // lKeyHeader
            // 
            this.lKeyHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lKeyHeader.Appearance.Options.UseFont = true;
            this.lKeyHeader.Location = new System.Drawing.Point(33, 417);
            this.lKeyHeader.Name = "lKeyHeader";
            this.lKeyHeader.Size = new System.Drawing.Size(228, 20);
            this.lKeyHeader.StyleController = this.lcDeploySettings;
            this.lKeyHeader.TabIndex = 56;
            // 
            // bBack
            // 
            this.bBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bBack.Location = new System.Drawing.Point(445, 572);
            this.bBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bBack.MaximumSize = new System.Drawing.Size(130, 0);
            this.bBack.MinimumSize = new System.Drawing.Size(130, 34);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(130, 34);
            this.bBack.StyleController = this.lcDeploySettings;
            this.bBack.TabIndex = 14;
            this.bBack.Text = "Back";
            // 
            // lPackageSettingsHeader
            // 
            this.lPackageSettingsHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lPackageSettingsHeader.Appearance.Options.UseFont = true;
            this.lPackageSettingsHeader.Location = new System.Drawing.Point(33, 30);
            this.lPackageSettingsHeader.Name = "lPackageSettingsHeader";
            this.lPackageSettingsHeader.Size = new System.Drawing.Size(339, 23);
            this.lPackageSettingsHeader.StyleController = this.lcDeploySettings;
            this.lPackageSettingsHeader.TabIndex = 54;
            this.lPackageSettingsHeader.Text = "Create deployment authentification package";
            // 
            // teServerPort
            // 
            this.teServerPort.Location = new System.Drawing.Point(155, 172);
            this.teServerPort.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teServerPort.MinimumSize = new System.Drawing.Size(0, 34);
            this.teServerPort.Name = "teServerPort";
            this.teServerPort.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teServerPort.Properties.Appearance.Options.UseFont = true;
            this.teServerPort.Size = new System.Drawing.Size(396, 34);
            this.teServerPort.StyleController = this.lcDeploySettings;
            this.teServerPort.TabIndex = 49;
            // 
            // teServerName
            // 
            this.teServerName.Location = new System.Drawing.Point(155, 118);
            this.teServerName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teServerName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teServerName.Name = "teServerName";
            this.teServerName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teServerName.Properties.Appearance.Options.UseFont = true;
            this.teServerName.Size = new System.Drawing.Size(396, 26);
            this.teServerName.StyleController = this.lcDeploySettings;
            this.teServerName.TabIndex = 48;
            // 
            // lbInstallerData
            // 
            this.lbInstallerData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbInstallerData.Appearance.Options.UseFont = true;
            this.lbInstallerData.AutoEllipsis = true;
            this.lbInstallerData.Location = new System.Drawing.Point(155, 511);
            this.lbInstallerData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbInstallerData.Name = "lbInstallerData";
            this.lbInstallerData.Size = new System.Drawing.Size(150, 19);
            this.lbInstallerData.StyleController = this.lcDeploySettings;
            this.lbInstallerData.TabIndex = 28;
            this.lbInstallerData.Text = "Deploy Installer Availabe";
            // 
            // cbEnterpriseKeys
            // 
            this.cbEnterpriseKeys.Location = new System.Drawing.Point(155, 457);
            this.cbEnterpriseKeys.MinimumSize = new System.Drawing.Size(0, 34);
            this.cbEnterpriseKeys.Name = "cbEnterpriseKeys";
            this.cbEnterpriseKeys.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.Appearance.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceDisabled.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceDropDown.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceFocused.Options.UseFont = true;
            this.cbEnterpriseKeys.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbEnterpriseKeys.Properties.AppearanceReadOnly.Options.UseFont = true;
            editorButtonImageOptions5.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbEnterpriseKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions5, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions6, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Add new key")});
            this.cbEnterpriseKeys.Properties.NullText = "";
            this.cbEnterpriseKeys.Properties.PopupSizeable = false;
            this.cbEnterpriseKeys.Properties.ShowFooter = false;
            this.cbEnterpriseKeys.Size = new System.Drawing.Size(396, 26);
            this.cbEnterpriseKeys.StyleController = this.lcDeploySettings;
            this.cbEnterpriseKeys.TabIndex = 26;
            // 
            // lcgDeploySettings
            // 
            this.lcgDeploySettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDeploySettings.GroupBordersVisible = false;
            this.lcgDeploySettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciServerSettingsHeader,
            this.lciTimeSettingsHeader,
            this.lciKeyHeader,
            this.lciPackageVersion,
            this.lciBackButton,
            this.lciServerName,
            this.lciServerPort,
            this.lciValidationDate,
            this.lciPackageDirectory,
            this.lciKey,
            this.lciPackageForInstalledEAM,
            this.lciCreateButton,
            this.emptySpaceItem2,
            this.lciAddressDescription,
            this.lciServerHelp,
            this.lciPortHelp,
            this.lciSavePathHelp,
            this.lciValidHelp,
            this.lciKeyHelp,
            this.lciPackageForInstalledEAMHelp});
            this.lcgDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDeploySettings.Name = "Root";
            this.lcgDeploySettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgDeploySettings.Size = new System.Drawing.Size(608, 639);
            this.lcgDeploySettings.TextVisible = false;
            // 
            // lciServerSettingsHeader
            // 
            this.lciServerSettingsHeader.Control = this.lPackageSettingsHeader;
            this.lciServerSettingsHeader.Location = new System.Drawing.Point(0, 0);
            this.lciServerSettingsHeader.Name = "lciServerSettingsHeader";
            this.lciServerSettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciServerSettingsHeader.Size = new System.Drawing.Size(562, 48);
            this.lciServerSettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciServerSettingsHeader.TextVisible = false;
            // 
            // lciTimeSettingsHeader
            // 
            this.lciTimeSettingsHeader.Control = this.lPackageDescription;
            this.lciTimeSettingsHeader.Location = new System.Drawing.Point(0, 196);
            this.lciTimeSettingsHeader.Name = "lciTimeSettingsHeader";
            this.lciTimeSettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciTimeSettingsHeader.Size = new System.Drawing.Size(562, 40);
            this.lciTimeSettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciTimeSettingsHeader.TextVisible = false;
            // 
            // lciKeyHeader
            // 
            this.lciKeyHeader.Control = this.lKeyHeader;
            this.lciKeyHeader.Location = new System.Drawing.Point(0, 387);
            this.lciKeyHeader.Name = "lciKeyHeader";
            this.lciKeyHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKeyHeader.Size = new System.Drawing.Size(562, 40);
            this.lciKeyHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHeader.TextVisible = false;
            // 
            // lciPackageVersion
            // 
            this.lciPackageVersion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPackageVersion.AppearanceItemCaption.Options.UseFont = true;
            this.lciPackageVersion.Control = this.lbInstallerData;
            this.lciPackageVersion.Location = new System.Drawing.Point(0, 481);
            this.lciPackageVersion.Name = "lciPackageVersion";
            this.lciPackageVersion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPackageVersion.Size = new System.Drawing.Size(562, 39);
            this.lciPackageVersion.Text = "Deployable version:";
            this.lciPackageVersion.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciBackButton
            // 
            this.lciBackButton.Control = this.bBack;
            this.lciBackButton.Location = new System.Drawing.Point(412, 537);
            this.lciBackButton.Name = "lciBackButton";
            this.lciBackButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciBackButton.Size = new System.Drawing.Size(150, 59);
            this.lciBackButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciBackButton.TextVisible = false;
            // 
            // lciServerName
            // 
            this.lciServerName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServerName.AppearanceItemCaption.Options.UseFont = true;
            this.lciServerName.Control = this.teServerName;
            this.lciServerName.Location = new System.Drawing.Point(0, 88);
            this.lciServerName.Name = "lciServerName";
            this.lciServerName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServerName.Size = new System.Drawing.Size(538, 54);
            this.lciServerName.Text = "Server:";
            this.lciServerName.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciServerPort
            // 
            this.lciServerPort.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServerPort.AppearanceItemCaption.Options.UseFont = true;
            this.lciServerPort.Control = this.teServerPort;
            this.lciServerPort.Location = new System.Drawing.Point(0, 142);
            this.lciServerPort.Name = "lciServerPort";
            this.lciServerPort.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServerPort.Size = new System.Drawing.Size(538, 54);
            this.lciServerPort.Text = "Port:";
            this.lciServerPort.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciValidationDate
            // 
            this.lciValidationDate.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciValidationDate.AppearanceItemCaption.Options.UseFont = true;
            this.lciValidationDate.Control = this.dValidationDate;
            this.lciValidationDate.Location = new System.Drawing.Point(0, 290);
            this.lciValidationDate.Name = "lciValidationDate";
            this.lciValidationDate.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciValidationDate.Size = new System.Drawing.Size(538, 54);
            this.lciValidationDate.Text = "Valid until:";
            this.lciValidationDate.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciPackageDirectory
            // 
            this.lciPackageDirectory.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPackageDirectory.AppearanceItemCaption.Options.UseFont = true;
            this.lciPackageDirectory.Control = this.bPackageDirectory;
            this.lciPackageDirectory.Location = new System.Drawing.Point(0, 236);
            this.lciPackageDirectory.Name = "lciPackageDirectory";
            this.lciPackageDirectory.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPackageDirectory.Size = new System.Drawing.Size(538, 54);
            this.lciPackageDirectory.Text = "Save in folder:";
            this.lciPackageDirectory.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciKey
            // 
            this.lciKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciKey.Control = this.cbEnterpriseKeys;
            this.lciKey.Location = new System.Drawing.Point(0, 427);
            this.lciKey.Name = "lciKey";
            this.lciKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKey.Size = new System.Drawing.Size(538, 54);
            this.lciKey.Text = "Key:";
            this.lciKey.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciPackageForInstalledEAM
            // 
            this.lciPackageForInstalledEAM.Control = this.cePackageForInstalledEAM;
            this.lciPackageForInstalledEAM.ImageAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciPackageForInstalledEAM.Location = new System.Drawing.Point(0, 344);
            this.lciPackageForInstalledEAM.Name = "lciPackageForInstalledEAM";
            this.lciPackageForInstalledEAM.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPackageForInstalledEAM.Size = new System.Drawing.Size(309, 43);
            this.lciPackageForInstalledEAM.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackageForInstalledEAM.TextVisible = false;
            // 
            // lciCreateButton
            // 
            this.lciCreateButton.Control = this.bCreate;
            this.lciCreateButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciCreateButton.Location = new System.Drawing.Point(0, 537);
            this.lciCreateButton.Name = "lciCreateButton";
            this.lciCreateButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciCreateButton.Size = new System.Drawing.Size(412, 59);
            this.lciCreateButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCreateButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciCreateButton.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 520);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(1, 1);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(562, 17);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciAddressDescription
            // 
            this.lciAddressDescription.Control = this.lServerDescription;
            this.lciAddressDescription.Location = new System.Drawing.Point(0, 48);
            this.lciAddressDescription.Name = "lciAddressDescription";
            this.lciAddressDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddressDescription.Size = new System.Drawing.Size(562, 40);
            this.lciAddressDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddressDescription.TextVisible = false;
            // 
            // lciServerHelp
            // 
            this.lciServerHelp.Control = this.pbServerHelp;
            this.lciServerHelp.Location = new System.Drawing.Point(538, 88);
            this.lciServerHelp.Name = "lciServerHelp";
            this.lciServerHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 2);
            this.lciServerHelp.Size = new System.Drawing.Size(24, 54);
            this.lciServerHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciServerHelp.TextVisible = false;
            // 
            // lciPortHelp
            // 
            this.lciPortHelp.Control = this.pbPortHelp;
            this.lciPortHelp.Location = new System.Drawing.Point(538, 142);
            this.lciPortHelp.Name = "lciPortHelp";
            this.lciPortHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 2);
            this.lciPortHelp.Size = new System.Drawing.Size(24, 54);
            this.lciPortHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciPortHelp.TextVisible = false;
            // 
            // lciSavePathHelp
            // 
            this.lciSavePathHelp.Control = this.pbPackagePathHelp;
            this.lciSavePathHelp.Location = new System.Drawing.Point(538, 236);
            this.lciSavePathHelp.Name = "lciSavePathHelp";
            this.lciSavePathHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 2);
            this.lciSavePathHelp.Size = new System.Drawing.Size(24, 54);
            this.lciSavePathHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciSavePathHelp.TextVisible = false;
            // 
            // lciValidHelp
            // 
            this.lciValidHelp.Control = this.pbValidDateHelp;
            this.lciValidHelp.Location = new System.Drawing.Point(538, 290);
            this.lciValidHelp.Name = "lciValidHelp";
            this.lciValidHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 2);
            this.lciValidHelp.Size = new System.Drawing.Size(24, 54);
            this.lciValidHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciValidHelp.TextVisible = false;
            // 
            // lciKeyHelp
            // 
            this.lciKeyHelp.Control = this.pbKeyHelp;
            this.lciKeyHelp.Location = new System.Drawing.Point(538, 427);
            this.lciKeyHelp.Name = "lciKeyHelp";
            this.lciKeyHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 15, 2);
            this.lciKeyHelp.Size = new System.Drawing.Size(24, 54);
            this.lciKeyHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHelp.TextVisible = false;
            // 
            // lciPackageForInstalledEAMHelp
            // 
            this.lciPackageForInstalledEAMHelp.Control = this.pbCheckBoxPackage;
            this.lciPackageForInstalledEAMHelp.Location = new System.Drawing.Point(309, 344);
            this.lciPackageForInstalledEAMHelp.Name = "lciPackageForInstalledEAMHelp";
            this.lciPackageForInstalledEAMHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 12, 10);
            this.lciPackageForInstalledEAMHelp.Size = new System.Drawing.Size(253, 43);
            this.lciPackageForInstalledEAMHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciPackageForInstalledEAMHelp.TextVisible = false;
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.lcDeploySettings);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(608, 639);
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
            // PackageScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "PackageScreen";
            this.Size = new System.Drawing.Size(608, 639);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).EndInit();
            this.lcDeploySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbCheckBoxPackage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbKeyHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbValidDateHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPackagePathHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPortHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbServerHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cePackageForInstalledEAM.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bPackageDirectory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dValidationDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerPort.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teServerName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTimeSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidationDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageForInstalledEAM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreateButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddressDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPortHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSavePathHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPackageForInstalledEAMHelp)).EndInit();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.CustomButton bCreate;
        private System.Windows.Forms.Panel pMain;
        private Controls.CustomButton bBack;
        private DevExpress.XtraEditors.LabelControl lbInstallerData;
        private DevExpress.XtraEditors.TextEdit teServerPort;
        private DevExpress.XtraEditors.TextEdit teServerName;
        private DevExpress.XtraEditors.LabelControl lPackageSettingsHeader;
        private DevExpress.XtraEditors.LabelControl lPackageDescription;
        private DevExpress.XtraEditors.LabelControl lKeyHeader;
        private DevExpress.XtraLayout.LayoutControl lcDeploySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeploySettings;
        private DevExpress.XtraLayout.LayoutControlItem lciServerSettingsHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciServerPort;
        private DevExpress.XtraLayout.LayoutControlItem lciServerName;
        private DevExpress.XtraLayout.LayoutControlItem lciTimeSettingsHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageVersion;
        private DevExpress.XtraLayout.LayoutControlItem lciBackButton;
        private DevExpress.XtraLayout.LayoutControlItem lciCreateButton;
        private DevExpress.XtraEditors.DateEdit dValidationDate;
        private DevExpress.XtraLayout.LayoutControlItem lciValidationDate;
        private DevExpress.XtraEditors.ButtonEdit bPackageDirectory;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageDirectory;
        private DevExpress.XtraLayout.LayoutControlItem lciKey;
        private DevExpress.XtraEditors.CheckEdit cePackageForInstalledEAM;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageForInstalledEAM;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.LookUpEdit cbEnterpriseKeys;
        private DevExpress.XtraEditors.LabelControl lServerDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciAddressDescription;
        private System.Windows.Forms.PictureBox pbServerHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciServerHelp;
        private System.Windows.Forms.PictureBox pbKeyHelp;
        private System.Windows.Forms.PictureBox pbValidDateHelp;
        private System.Windows.Forms.PictureBox pbPackagePathHelp;
        private System.Windows.Forms.PictureBox pbPortHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciPortHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciSavePathHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciValidHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHelp;
        private DevExpress.Utils.ToolTipController ttController;
        private System.Windows.Forms.PictureBox pbCheckBoxPackage;
        private DevExpress.XtraLayout.LayoutControlItem lciPackageForInstalledEAMHelp;
    }
}
