namespace FenlaVio.Screens.Workflows.AddComputer.View
{
    internal sealed partial class DeployComputersView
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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.bDeploy = new global::FenlaVio.Controls.CustomButton();
            this.lcDeploySettings = new DevExpress.XtraLayout.LayoutControl();
            this.lblDescription = new DevExpress.XtraEditors.LabelControl();
            this.lblScriptHint = new DevExpress.XtraEditors.LabelControl();
            this.bCancel = new global::FenlaVio.Controls.CustomButton();
            this.cLoading = new global::FenlaVio.Controls.LoadingCircle();
            this.gcComputers = new DevExpress.XtraGrid.GridControl();
            this.dgvComputers = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcIP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.rileComputerGroups = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.lRemoteAdminHeader = new DevExpress.XtraEditors.LabelControl();
            this.teComputer = new DevExpress.XtraEditors.TextEdit();
            this.lDeploySettingsHeader = new DevExpress.XtraEditors.LabelControl();
            this.lSpecifyComputerNameHeader = new DevExpress.XtraEditors.LabelControl();
            this.txtUserLocalAdmin = new DevExpress.XtraEditors.TextEdit();
            this.txtPasswordLocalAdmin = new DevExpress.XtraEditors.TextEdit();
            this.lbInstallerData = new DevExpress.XtraEditors.LabelControl();
            this.pbHelpInstaller = new System.Windows.Forms.PictureBox();
            this.txtUserRemoteAdmin = new DevExpress.XtraEditors.TextEdit();
            this.txtPasswordRemoteAdmin = new DevExpress.XtraEditors.TextEdit();
            this.pbHelpEnterpriseKey = new System.Windows.Forms.PictureBox();
            this.pbHelpLocalAdmin = new System.Windows.Forms.PictureBox();
            this.pbHelpRemoteAdmin = new System.Windows.Forms.PictureBox();
            this.lLocalAdminHeader = new DevExpress.XtraEditors.LabelControl();
            this.lcKeyHeader = new DevExpress.XtraEditors.LabelControl();
            this.cbEnterpriseKeys = new DevExpress.XtraEditors.LookUpEdit();
            this.lcgDeploySettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciServerSettingsHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAuthPackageHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeployVersion = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDeployHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLocalUserHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeyHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcLoading = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteAdminUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteUserPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciRemoteUserHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKeyHelp = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.pMain = new System.Windows.Forms.Panel();
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.ttController = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).BeginInit();
            this.lcDeploySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rileComputerGroups)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teComputer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLocalAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordLocalAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpInstaller)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserRemoteAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordRemoteAdmin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpEnterpriseKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLocalAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpRemoteAdmin)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerSettingsHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthPackageHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUserHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLoading)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteAdminUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            this.pMain.SuspendLayout();
            this.xtraScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // bDeploy
            // 
            this.bDeploy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bDeploy.Appearance.ForeColor = System.Drawing.Color.White;
            this.bDeploy.Appearance.Options.UseForeColor = true;
            this.bDeploy.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bDeploy.AppearanceDisabled.Options.UseForeColor = true;
            this.bDeploy.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bDeploy.AppearanceHovered.Options.UseForeColor = true;
            this.bDeploy.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bDeploy.AppearancePressed.Options.UseForeColor = true;
            this.bDeploy.Location = new System.Drawing.Point(387, 1013);
            this.bDeploy.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bDeploy.MaximumSize = new System.Drawing.Size(130, 0);
            this.bDeploy.MinimumSize = new System.Drawing.Size(130, 34);
            this.bDeploy.Name = "bDeploy";
            this.bDeploy.Size = new System.Drawing.Size(130, 34);
            this.bDeploy.StyleController = this.lcDeploySettings;
            this.bDeploy.TabIndex = 13;
            this.bDeploy.Text = "Add && deploy";
            this.bDeploy.Click += new System.EventHandler(this.Deploy_Click);
            // 
            // lcDeploySettings
            // 
            this.lcDeploySettings.Controls.Add(this.lblDescription);
            this.lcDeploySettings.Controls.Add(this.lblScriptHint);
            this.lcDeploySettings.Controls.Add(this.bCancel);
            this.lcDeploySettings.Controls.Add(this.bDeploy);
            this.lcDeploySettings.Controls.Add(this.cLoading);
            this.lcDeploySettings.Controls.Add(this.gcComputers);
            this.lcDeploySettings.Controls.Add(this.lRemoteAdminHeader);
            this.lcDeploySettings.Controls.Add(this.teComputer);
            this.lcDeploySettings.Controls.Add(this.lDeploySettingsHeader);
            this.lcDeploySettings.Controls.Add(this.lSpecifyComputerNameHeader);
            this.lcDeploySettings.Controls.Add(this.txtUserLocalAdmin);
            this.lcDeploySettings.Controls.Add(this.txtPasswordLocalAdmin);
            this.lcDeploySettings.Controls.Add(this.lbInstallerData);
            this.lcDeploySettings.Controls.Add(this.pbHelpInstaller);
            this.lcDeploySettings.Controls.Add(this.txtUserRemoteAdmin);
            this.lcDeploySettings.Controls.Add(this.txtPasswordRemoteAdmin);
            this.lcDeploySettings.Controls.Add(this.pbHelpEnterpriseKey);
            this.lcDeploySettings.Controls.Add(this.pbHelpLocalAdmin);
            this.lcDeploySettings.Controls.Add(this.pbHelpRemoteAdmin);
            this.lcDeploySettings.Controls.Add(this.lLocalAdminHeader);
            this.lcDeploySettings.Controls.Add(this.lcKeyHeader);
            this.lcDeploySettings.Controls.Add(this.cbEnterpriseKeys);
            this.lcDeploySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lcDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcDeploySettings.Name = "lcDeploySettings";
            this.lcDeploySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(909, 122, 509, 511);
            this.lcDeploySettings.Root = this.lcgDeploySettings;
            this.lcDeploySettings.Size = new System.Drawing.Size(700, 1080);
            this.lcDeploySettings.TabIndex = 57;
            // 
            // lblDescription
            // 
            this.lblDescription.AllowHtmlString = true;
            this.lblDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblDescription.Appearance.Options.UseFont = true;
            this.lblDescription.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblDescription.Location = new System.Drawing.Point(33, 30);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(634, 19);
            this.lblDescription.StyleController = this.lcDeploySettings;
            this.lblDescription.TabIndex = 69;
            this.lblDescription.Text = "labelControl1";
            this.lblDescription.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.Description_HyperlinkClick);
            // 
            // lblScriptHint
            // 
            this.lblScriptHint.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblScriptHint.Appearance.Options.UseFont = true;
            this.lblScriptHint.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblScriptHint.Location = new System.Drawing.Point(33, 950);
            this.lblScriptHint.Name = "lblScriptHint";
            this.lblScriptHint.Size = new System.Drawing.Size(634, 38);
            this.lblScriptHint.StyleController = this.lcDeploySettings;
            this.lblScriptHint.TabIndex = 68;
            this.lblScriptHint.Text = "Before starting the deployment, make sure that the target client host is configured properly (Prepare_PC_for_Deployment.bat is executed). Please check the documentation for more details.";
            // 
            // bCancel
            // 
            this.bCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancel.CustomStyle = global::FenlaVio.Controls.CustomStyle.Invert;
            this.bCancel.Location = new System.Drawing.Point(537, 1013);
            this.bCancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bCancel.MaximumSize = new System.Drawing.Size(130, 0);
            this.bCancel.MinimumSize = new System.Drawing.Size(130, 34);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(130, 34);
            this.bCancel.StyleController = this.lcDeploySettings;
            this.bCancel.TabIndex = 14;
            this.bCancel.Text = "Cancel";
            this.bCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // cLoading
            // 
            this.cLoading.Active = false;
            this.cLoading.ActiveOnce = false;
            this.cLoading.Color = System.Drawing.Color.DarkGray;
            this.cLoading.InnerCircleRadius = 8;
            this.cLoading.Location = new System.Drawing.Point(607, 69);
            this.cLoading.MaximumSize = new System.Drawing.Size(60, 0);
            this.cLoading.Name = "cLoading";
            this.cLoading.NumberSpoke = 10;
            this.cLoading.OuterCircleRadius = 10;
            this.cLoading.RotationSpeed = 360;
            this.cLoading.Size = new System.Drawing.Size(60, 28);
            this.cLoading.SpokeThickness = 4;
            this.cLoading.TabIndex = 67;
            this.cLoading.Text = "Scanning network...";
            // 
            // gcComputers
            // 
            this.gcComputers.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcComputers.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcComputers.Location = new System.Drawing.Point(33, 171);
            this.gcComputers.LookAndFeel.SkinName = "TorteTec";
            this.gcComputers.MainView = this.dgvComputers;
            this.gcComputers.MaximumSize = new System.Drawing.Size(0, 210);
            this.gcComputers.Name = "gcComputers";
            this.gcComputers.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.rileComputerGroups});
            this.gcComputers.Size = new System.Drawing.Size(634, 186);
            this.gcComputers.TabIndex = 66;
            this.gcComputers.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvComputers});
            // 
            // dgvComputers
            // 
            this.dgvComputers.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.dgvComputers.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.dgvComputers.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.dgvComputers.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.DetailTip.Options.UseFont = true;
            this.dgvComputers.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.Empty.Options.UseBackColor = true;
            this.dgvComputers.Appearance.Empty.Options.UseFont = true;
            this.dgvComputers.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.EvenRow.Options.UseFont = true;
            this.dgvComputers.Appearance.EvenRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FilterCloseButton.Options.UseFont = true;
            this.dgvComputers.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FilterPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FixedLine.Options.UseFont = true;
            this.dgvComputers.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.FocusedCell.Options.UseFont = true;
            this.dgvComputers.Appearance.FocusedCell.Options.UseForeColor = true;
            this.dgvComputers.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvComputers.Appearance.FocusedRow.Options.UseFont = true;
            this.dgvComputers.Appearance.FocusedRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.FooterPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.FooterPanel.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.GroupButton.Options.UseFont = true;
            this.dgvComputers.Appearance.GroupButton.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.GroupFooter.Options.UseFont = true;
            this.dgvComputers.Appearance.GroupFooter.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.GroupPanel.Options.UseBackColor = true;
            this.dgvComputers.Appearance.GroupPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.GroupPanel.Options.UseForeColor = true;
            this.dgvComputers.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.GroupRow.Options.UseFont = true;
            this.dgvComputers.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvComputers.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgvComputers.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvComputers.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.HideSelectionRow.Options.UseFont = true;
            this.dgvComputers.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.HorzLine.Options.UseFont = true;
            this.dgvComputers.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.OddRow.Options.UseFont = true;
            this.dgvComputers.Appearance.OddRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.Preview.Options.UseFont = true;
            this.dgvComputers.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.dgvComputers.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvComputers.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.Row.Options.UseBackColor = true;
            this.dgvComputers.Appearance.Row.Options.UseFont = true;
            this.dgvComputers.Appearance.Row.Options.UseForeColor = true;
            this.dgvComputers.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.RowSeparator.Options.UseFont = true;
            this.dgvComputers.Appearance.RowSeparator.Options.UseForeColor = true;
            this.dgvComputers.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvComputers.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvComputers.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvComputers.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvComputers.Appearance.SelectedRow.Options.UseFont = true;
            this.dgvComputers.Appearance.SelectedRow.Options.UseForeColor = true;
            this.dgvComputers.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.TopNewRow.Options.UseFont = true;
            this.dgvComputers.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            this.dgvComputers.Appearance.VertLine.Options.UseFont = true;
            this.dgvComputers.Appearance.VertLine.Options.UseForeColor = true;
            this.dgvComputers.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvComputers.Appearance.ViewCaption.Options.UseFont = true;
            this.dgvComputers.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcIP,
            this.gcGroup});
            this.dgvComputers.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvComputers.GridControl = this.gcComputers;
            this.dgvComputers.Name = "dgvComputers";
            this.dgvComputers.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvComputers.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.dgvComputers.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.dgvComputers.OptionsClipboard.CopyColumnHeaders = DevExpress.Utils.DefaultBoolean.False;
            this.dgvComputers.OptionsCustomization.AllowGroup = false;
            this.dgvComputers.OptionsFilter.AllowColumnMRUFilterList = false;
            this.dgvComputers.OptionsFilter.AllowFilterEditor = false;
            this.dgvComputers.OptionsFilter.AllowFilterIncrementalSearch = false;
            this.dgvComputers.OptionsFilter.AllowMRUFilterList = false;
            this.dgvComputers.OptionsFilter.AllowMultiSelectInCheckedFilterPopup = false;
            this.dgvComputers.OptionsFilter.FilterEditorUseMenuForOperandsAndOperators = false;
            this.dgvComputers.OptionsFilter.ShowAllTableValuesInCheckedFilterPopup = false;
            this.dgvComputers.OptionsHint.ShowCellHints = false;
            this.dgvComputers.OptionsHint.ShowColumnHeaderHints = false;
            this.dgvComputers.OptionsHint.ShowFooterHints = false;
            this.dgvComputers.OptionsMenu.ShowAutoFilterRowItem = false;
            this.dgvComputers.OptionsSelection.CheckBoxSelectorColumnWidth = 25;
            this.dgvComputers.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvComputers.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvComputers.OptionsSelection.MultiSelect = true;
            this.dgvComputers.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CheckBoxRowSelect;
            this.dgvComputers.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.True;
            this.dgvComputers.OptionsSelection.UseIndicatorForSelection = false;
            this.dgvComputers.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.dgvComputers.OptionsView.ShowGroupPanel = false;
            this.dgvComputers.OptionsView.ShowIndicator = false;
            // 
            // gcName
            // 
            this.gcName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcName.AppearanceCell.Options.UseFont = true;
            this.gcName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcName.AppearanceHeader.Options.UseFont = true;
            this.gcName.Caption = "Computer";
            this.gcName.FieldName = "FullName";
            this.gcName.MinWidth = 200;
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.ReadOnly = true;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 1;
            this.gcName.Width = 200;
            // 
            // gcIP
            // 
            this.gcIP.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcIP.AppearanceCell.Options.UseFont = true;
            this.gcIP.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcIP.AppearanceHeader.Options.UseFont = true;
            this.gcIP.Caption = "IP";
            this.gcIP.FieldName = "IP";
            this.gcIP.Name = "gcIP";
            this.gcIP.OptionsColumn.AllowEdit = false;
            this.gcIP.Visible = true;
            this.gcIP.VisibleIndex = 2;
            this.gcIP.Width = 250;
            // 
            // gcGroup
            // 
            this.gcGroup.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcGroup.AppearanceCell.Options.UseFont = true;
            this.gcGroup.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcGroup.AppearanceHeader.Options.UseFont = true;
            this.gcGroup.Caption = "Settings group";
            this.gcGroup.ColumnEdit = this.rileComputerGroups;
            this.gcGroup.FieldName = "ComputerGroupId";
            this.gcGroup.Name = "gcGroup";
            this.gcGroup.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.gcGroup.Visible = true;
            this.gcGroup.VisibleIndex = 3;
            this.gcGroup.Width = 200;
            // 
            // rileComputerGroups
            // 
            this.rileComputerGroups.AutoHeight = false;
            this.rileComputerGroups.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.rileComputerGroups.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ComputerGroupId", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Value")});
            this.rileComputerGroups.DisplayMember = "Name";
            this.rileComputerGroups.Name = "rileComputerGroups";
            this.rileComputerGroups.ShowFooter = false;
            this.rileComputerGroups.ShowHeader = false;
            this.rileComputerGroups.ValueMember = "ComputerGroupId";
            // 
            // lRemoteAdminHeader
            // 
            this.lRemoteAdminHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lRemoteAdminHeader.Appearance.Options.UseFont = true;
            this.lRemoteAdminHeader.Location = new System.Drawing.Point(33, 460);
            this.lRemoteAdminHeader.Name = "lRemoteAdminHeader";
            this.lRemoteAdminHeader.Size = new System.Drawing.Size(345, 20);
            this.lRemoteAdminHeader.StyleController = this.lcDeploySettings;
            this.lRemoteAdminHeader.TabIndex = 65;
            this.lRemoteAdminHeader.Text = "Local Administrator account for selected computers:";
            // 
            // teComputer
            // 
            this.teComputer.Location = new System.Drawing.Point(33, 117);
            this.teComputer.MinimumSize = new System.Drawing.Size(0, 34);
            this.teComputer.Name = "teComputer";
            this.teComputer.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teComputer.Properties.Appearance.Options.UseFont = true;
            this.teComputer.Properties.NullValuePrompt = "Type to search";
            this.teComputer.Properties.NullValuePromptShowForEmptyValue = true;
            this.teComputer.Size = new System.Drawing.Size(634, 26);
            this.teComputer.StyleController = this.lcDeploySettings;
            this.teComputer.TabIndex = 60;
            // 
            // lDeploySettingsHeader
            // 
            this.lDeploySettingsHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lDeploySettingsHeader.Appearance.Options.UseFont = true;
            this.lDeploySettingsHeader.Location = new System.Drawing.Point(33, 402);
            this.lDeploySettingsHeader.Name = "lDeploySettingsHeader";
            this.lDeploySettingsHeader.Size = new System.Drawing.Size(175, 23);
            this.lDeploySettingsHeader.StyleController = this.lcDeploySettings;
            this.lDeploySettingsHeader.TabIndex = 55;
            this.lDeploySettingsHeader.Text = "2. Deployment settings";
            // 
            // lSpecifyComputerNameHeader
            // 
            this.lSpecifyComputerNameHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lSpecifyComputerNameHeader.Appearance.Options.UseFont = true;
            this.lSpecifyComputerNameHeader.Location = new System.Drawing.Point(33, 69);
            this.lSpecifyComputerNameHeader.Name = "lSpecifyComputerNameHeader";
            this.lSpecifyComputerNameHeader.Size = new System.Drawing.Size(149, 23);
            this.lSpecifyComputerNameHeader.StyleController = this.lcDeploySettings;
            this.lSpecifyComputerNameHeader.TabIndex = 54;
            this.lSpecifyComputerNameHeader.Text = "1. Select computers";
            // 
            // txtUserLocalAdmin
            // 
            this.txtUserLocalAdmin.Location = new System.Drawing.Point(155, 678);
            this.txtUserLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUserLocalAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtUserLocalAdmin.Name = "txtUserLocalAdmin";
            this.txtUserLocalAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtUserLocalAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtUserLocalAdmin.Size = new System.Drawing.Size(472, 34);
            this.txtUserLocalAdmin.StyleController = this.lcDeploySettings;
            this.txtUserLocalAdmin.TabIndex = 1;
            // 
            // txtPasswordLocalAdmin
            // 
            this.txtPasswordLocalAdmin.Location = new System.Drawing.Point(155, 732);
            this.txtPasswordLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPasswordLocalAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtPasswordLocalAdmin.Name = "txtPasswordLocalAdmin";
            this.txtPasswordLocalAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtPasswordLocalAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtPasswordLocalAdmin.Properties.PasswordChar = '*';
            this.txtPasswordLocalAdmin.Size = new System.Drawing.Size(472, 34);
            this.txtPasswordLocalAdmin.StyleController = this.lcDeploySettings;
            this.txtPasswordLocalAdmin.TabIndex = 2;
            // 
            // lbInstallerData
            // 
            this.lbInstallerData.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lbInstallerData.Appearance.Options.UseFont = true;
            this.lbInstallerData.AutoEllipsis = true;
            this.lbInstallerData.Location = new System.Drawing.Point(155, 910);
            this.lbInstallerData.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbInstallerData.Name = "lbInstallerData";
            this.lbInstallerData.Size = new System.Drawing.Size(150, 19);
            this.lbInstallerData.StyleController = this.lcDeploySettings;
            this.lbInstallerData.TabIndex = 28;
            this.lbInstallerData.Text = "Deploy Installer Availabe";
            // 
            // pbHelpInstaller
            // 
            this.pbHelpInstaller.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpInstaller.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpInstaller.Location = new System.Drawing.Point(325, 910);
            this.pbHelpInstaller.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbHelpInstaller.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpInstaller.Name = "pbHelpInstaller";
            this.pbHelpInstaller.Size = new System.Drawing.Size(20, 20);
            this.pbHelpInstaller.TabIndex = 31;
            this.pbHelpInstaller.TabStop = false;
            this.pbHelpInstaller.Visible = false;
            // 
            // txtUserRemoteAdmin
            // 
            this.txtUserRemoteAdmin.Location = new System.Drawing.Point(155, 500);
            this.txtUserRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtUserRemoteAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtUserRemoteAdmin.Name = "txtUserRemoteAdmin";
            this.txtUserRemoteAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtUserRemoteAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtUserRemoteAdmin.Size = new System.Drawing.Size(472, 34);
            this.txtUserRemoteAdmin.StyleController = this.lcDeploySettings;
            this.txtUserRemoteAdmin.TabIndex = 48;
            // 
            // txtPasswordRemoteAdmin
            // 
            this.txtPasswordRemoteAdmin.Location = new System.Drawing.Point(155, 554);
            this.txtPasswordRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtPasswordRemoteAdmin.MinimumSize = new System.Drawing.Size(0, 34);
            this.txtPasswordRemoteAdmin.Name = "txtPasswordRemoteAdmin";
            this.txtPasswordRemoteAdmin.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.txtPasswordRemoteAdmin.Properties.Appearance.Options.UseFont = true;
            this.txtPasswordRemoteAdmin.Properties.PasswordChar = '*';
            this.txtPasswordRemoteAdmin.Size = new System.Drawing.Size(472, 34);
            this.txtPasswordRemoteAdmin.StyleController = this.lcDeploySettings;
            this.txtPasswordRemoteAdmin.TabIndex = 49;
            // 
            // pbHelpEnterpriseKey
            // 
            this.pbHelpEnterpriseKey.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpEnterpriseKey.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpEnterpriseKey.Location = new System.Drawing.Point(647, 863);
            this.pbHelpEnterpriseKey.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpEnterpriseKey.Name = "pbHelpEnterpriseKey";
            this.pbHelpEnterpriseKey.Size = new System.Drawing.Size(20, 20);
            this.pbHelpEnterpriseKey.TabIndex = 24;
            this.pbHelpEnterpriseKey.TabStop = false;
            // 
            // pbHelpLocalAdmin
            // 
            this.pbHelpLocalAdmin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpLocalAdmin.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpLocalAdmin.Location = new System.Drawing.Point(647, 685);
            this.pbHelpLocalAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbHelpLocalAdmin.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpLocalAdmin.Name = "pbHelpLocalAdmin";
            this.pbHelpLocalAdmin.Size = new System.Drawing.Size(20, 20);
            this.pbHelpLocalAdmin.TabIndex = 24;
            this.pbHelpLocalAdmin.TabStop = false;
            // 
            // pbHelpRemoteAdmin
            // 
            this.pbHelpRemoteAdmin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pbHelpRemoteAdmin.Image = global::FenlaVio.Properties.Resources.popup_help;
            this.pbHelpRemoteAdmin.Location = new System.Drawing.Point(647, 507);
            this.pbHelpRemoteAdmin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pbHelpRemoteAdmin.MaximumSize = new System.Drawing.Size(20, 20);
            this.pbHelpRemoteAdmin.Name = "pbHelpRemoteAdmin";
            this.pbHelpRemoteAdmin.Size = new System.Drawing.Size(20, 20);
            this.pbHelpRemoteAdmin.TabIndex = 51;
            this.pbHelpRemoteAdmin.TabStop = false;
            // 
            // lLocalAdminHeader
            // 
            this.lLocalAdminHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lLocalAdminHeader.Appearance.Options.UseFont = true;
            this.lLocalAdminHeader.Location = new System.Drawing.Point(33, 633);
            this.lLocalAdminHeader.Name = "lLocalAdminHeader";
            this.lLocalAdminHeader.Size = new System.Drawing.Size(305, 20);
            this.lLocalAdminHeader.StyleController = this.lcDeploySettings;
            this.lLocalAdminHeader.TabIndex = 65;
            this.lLocalAdminHeader.Text = "Local Administrator account on this computer:";
            // 
            // lcKeyHeader
            // 
            this.lcKeyHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.lcKeyHeader.Appearance.Options.UseFont = true;
            this.lcKeyHeader.Location = new System.Drawing.Point(33, 811);
            this.lcKeyHeader.Name = "lcKeyHeader";
            this.lcKeyHeader.Size = new System.Drawing.Size(634, 20);
            this.lcKeyHeader.StyleController = this.lcDeploySettings;
            this.lcKeyHeader.TabIndex = 65;
            // 
            // cbEnterpriseKeys
            // 
            this.cbEnterpriseKeys.Location = new System.Drawing.Point(155, 856);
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
            editorButtonImageOptions1.Image = global::FenlaVio.Properties.Resources.comboboxButton;
            this.cbEnterpriseKeys.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, (DevExpress.Utils.SuperToolTip)null),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Add new key")});
            this.cbEnterpriseKeys.Properties.NullText = "";
            this.cbEnterpriseKeys.Properties.PopupSizeable = false;
            this.cbEnterpriseKeys.Properties.ShowFooter = false;
            this.cbEnterpriseKeys.Size = new System.Drawing.Size(472, 34);
            this.cbEnterpriseKeys.StyleController = this.lcDeploySettings;
            this.cbEnterpriseKeys.TabIndex = 26;
            // 
            // lcgDeploySettings
            // 
            this.lcgDeploySettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDeploySettings.GroupBordersVisible = false;
            this.lcgDeploySettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciServerSettingsHeader,
            this.layoutControlItem1,
            this.lciAuthPackageHeader,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.lciDeployVersion,
            this.lciDeployHelp,
            this.lciLocalUser,
            this.lciLocalPassword,
            this.lciLocalUserHelp,
            this.layoutControlItem2,
            this.lciKeyHeader,
            this.lcLoading,
            this.lciRemoteAdminUser,
            this.lciRemoteUserPassword,
            this.lciRemoteUserHelp,
            this.lciKey,
            this.lciKeyHelp,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.lciLabel,
            this.lciDescription});
            this.lcgDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDeploySettings.Name = "Root";
            this.lcgDeploySettings.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgDeploySettings.Size = new System.Drawing.Size(700, 1080);
            this.lcgDeploySettings.TextVisible = false;
            // 
            // lciServerSettingsHeader
            // 
            this.lciServerSettingsHeader.Control = this.lSpecifyComputerNameHeader;
            this.lciServerSettingsHeader.Location = new System.Drawing.Point(0, 39);
            this.lciServerSettingsHeader.Name = "lciServerSettingsHeader";
            this.lciServerSettingsHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.lciServerSettingsHeader.Size = new System.Drawing.Size(456, 48);
            this.lciServerSettingsHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciServerSettingsHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciServerSettingsHeader.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.teComputer;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem1.Size = new System.Drawing.Size(654, 54);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // lciAuthPackageHeader
            // 
            this.lciAuthPackageHeader.Control = this.lDeploySettingsHeader;
            this.lciAuthPackageHeader.Location = new System.Drawing.Point(0, 347);
            this.lciAuthPackageHeader.Name = "lciAuthPackageHeader";
            this.lciAuthPackageHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciAuthPackageHeader.Size = new System.Drawing.Size(654, 73);
            this.lciAuthPackageHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciAuthPackageHeader.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lRemoteAdminHeader;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 420);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 20, 10);
            this.layoutControlItem6.Size = new System.Drawing.Size(654, 50);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.gcComputers;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 141);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem7.Size = new System.Drawing.Size(654, 206);
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // lciDeployVersion
            // 
            this.lciDeployVersion.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciDeployVersion.AppearanceItemCaption.Options.UseFont = true;
            this.lciDeployVersion.Control = this.lbInstallerData;
            this.lciDeployVersion.CustomizationFormText = "Deployable version:";
            this.lciDeployVersion.Location = new System.Drawing.Point(0, 880);
            this.lciDeployVersion.Name = "lciDeployVersion";
            this.lciDeployVersion.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeployVersion.Size = new System.Drawing.Size(292, 40);
            this.lciDeployVersion.Text = "Deployable version:";
            this.lciDeployVersion.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciDeployHelp
            // 
            this.lciDeployHelp.Control = this.pbHelpInstaller;
            this.lciDeployHelp.CustomizationFormText = "lciDeployHelp";
            this.lciDeployHelp.Location = new System.Drawing.Point(292, 880);
            this.lciDeployHelp.Name = "lciDeployHelp";
            this.lciDeployHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDeployHelp.Size = new System.Drawing.Size(362, 40);
            this.lciDeployHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciDeployHelp.TextVisible = false;
            // 
            // lciLocalUser
            // 
            this.lciLocalUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLocalUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciLocalUser.Control = this.txtUserLocalAdmin;
            this.lciLocalUser.CustomizationFormText = "User:";
            this.lciLocalUser.Location = new System.Drawing.Point(0, 648);
            this.lciLocalUser.Name = "lciLocalUser";
            this.lciLocalUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLocalUser.Size = new System.Drawing.Size(614, 54);
            this.lciLocalUser.Text = "User:";
            this.lciLocalUser.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciLocalPassword
            // 
            this.lciLocalPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciLocalPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciLocalPassword.Control = this.txtPasswordLocalAdmin;
            this.lciLocalPassword.CustomizationFormText = "Password:";
            this.lciLocalPassword.Location = new System.Drawing.Point(0, 702);
            this.lciLocalPassword.Name = "lciLocalPassword";
            this.lciLocalPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLocalPassword.Size = new System.Drawing.Size(614, 54);
            this.lciLocalPassword.Text = "Password:";
            this.lciLocalPassword.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciLocalUserHelp
            // 
            this.lciLocalUserHelp.Control = this.pbHelpLocalAdmin;
            this.lciLocalUserHelp.CustomizationFormText = "lciLocalUserHelp";
            this.lciLocalUserHelp.Location = new System.Drawing.Point(614, 648);
            this.lciLocalUserHelp.Name = "lciLocalUserHelp";
            this.lciLocalUserHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 0);
            this.lciLocalUserHelp.Size = new System.Drawing.Size(40, 108);
            this.lciLocalUserHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciLocalUserHelp.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lLocalAdminHeader;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 578);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.layoutControlItem2.Size = new System.Drawing.Size(654, 70);
            this.layoutControlItem2.Text = "layoutControlItem6";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciKeyHeader
            // 
            this.lciKeyHeader.Control = this.lcKeyHeader;
            this.lciKeyHeader.CustomizationFormText = "layoutControlItem6";
            this.lciKeyHeader.Location = new System.Drawing.Point(0, 756);
            this.lciKeyHeader.Name = "lciKeyHeader";
            this.lciKeyHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciKeyHeader.Size = new System.Drawing.Size(654, 70);
            this.lciKeyHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHeader.TextVisible = false;
            // 
            // lcLoading
            // 
            this.lcLoading.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcLoading.AppearanceItemCaption.Options.UseFont = true;
            this.lcLoading.Control = this.cLoading;
            this.lcLoading.ControlAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.lcLoading.Location = new System.Drawing.Point(456, 39);
            this.lcLoading.Name = "lcLoading";
            this.lcLoading.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lcLoading.Size = new System.Drawing.Size(198, 48);
            this.lcLoading.Text = "Scanning network...";
            this.lcLoading.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.lcLoading.TextLocation = DevExpress.Utils.Locations.Left;
            this.lcLoading.TextSize = new System.Drawing.Size(118, 19);
            this.lcLoading.TextToControlDistance = 0;
            // 
            // lciRemoteAdminUser
            // 
            this.lciRemoteAdminUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciRemoteAdminUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciRemoteAdminUser.Control = this.txtUserRemoteAdmin;
            this.lciRemoteAdminUser.CustomizationFormText = "Domain\\User:";
            this.lciRemoteAdminUser.Location = new System.Drawing.Point(0, 470);
            this.lciRemoteAdminUser.Name = "lciRemoteAdminUser";
            this.lciRemoteAdminUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemoteAdminUser.Size = new System.Drawing.Size(614, 54);
            this.lciRemoteAdminUser.Text = "Domain\\User:";
            this.lciRemoteAdminUser.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciRemoteUserPassword
            // 
            this.lciRemoteUserPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciRemoteUserPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciRemoteUserPassword.Control = this.txtPasswordRemoteAdmin;
            this.lciRemoteUserPassword.CustomizationFormText = "Password:";
            this.lciRemoteUserPassword.Location = new System.Drawing.Point(0, 524);
            this.lciRemoteUserPassword.Name = "lciRemoteUserPassword";
            this.lciRemoteUserPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciRemoteUserPassword.Size = new System.Drawing.Size(614, 54);
            this.lciRemoteUserPassword.Text = "Password:";
            this.lciRemoteUserPassword.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciRemoteUserHelp
            // 
            this.lciRemoteUserHelp.Control = this.pbHelpRemoteAdmin;
            this.lciRemoteUserHelp.CustomizationFormText = "lciRemoteUserHelp";
            this.lciRemoteUserHelp.Location = new System.Drawing.Point(614, 470);
            this.lciRemoteUserHelp.Name = "lciRemoteUserHelp";
            this.lciRemoteUserHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 0);
            this.lciRemoteUserHelp.Size = new System.Drawing.Size(40, 108);
            this.lciRemoteUserHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciRemoteUserHelp.TextVisible = false;
            // 
            // lciKey
            // 
            this.lciKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciKey.Control = this.cbEnterpriseKeys;
            this.lciKey.CustomizationFormText = "Key:";
            this.lciKey.Location = new System.Drawing.Point(0, 826);
            this.lciKey.Name = "lciKey";
            this.lciKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKey.Size = new System.Drawing.Size(614, 54);
            this.lciKey.Text = "Key:";
            this.lciKey.TextSize = new System.Drawing.Size(119, 19);
            // 
            // lciKeyHelp
            // 
            this.lciKeyHelp.Control = this.pbHelpEnterpriseKey;
            this.lciKeyHelp.CustomizationFormText = "lciKeyHelp";
            this.lciKeyHelp.Location = new System.Drawing.Point(614, 826);
            this.lciKeyHelp.Name = "lciKeyHelp";
            this.lciKeyHelp.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 17, 0);
            this.lciKeyHelp.Size = new System.Drawing.Size(40, 54);
            this.lciKeyHelp.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHelp.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.bDeploy;
            this.layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 978);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.layoutControlItem3.Size = new System.Drawing.Size(504, 59);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.bCancel;
            this.layoutControlItem4.Location = new System.Drawing.Point(504, 978);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.layoutControlItem4.Size = new System.Drawing.Size(150, 59);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // lciLabel
            // 
            this.lciLabel.Control = this.lblScriptHint;
            this.lciLabel.Location = new System.Drawing.Point(0, 920);
            this.lciLabel.Name = "lciLabel";
            this.lciLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciLabel.Size = new System.Drawing.Size(654, 58);
            this.lciLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lciLabel.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lblDescription;
            this.lciDescription.Location = new System.Drawing.Point(0, 0);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDescription.Size = new System.Drawing.Size(654, 39);
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextVisible = false;
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.xtraScrollableControl);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(730, 1080);
            this.pMain.TabIndex = 0;
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.lcDeploySettings);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.FireScrollEventOnMouseWheel = true;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(730, 1080);
            this.xtraScrollableControl.TabIndex = 58;
            // 
            // ttController
            // 
            this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.ttController.InitialDelay = 200;
            this.ttController.ShowBeak = true;
            this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // DeployComputersView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "DeployComputersView";
            this.Size = new System.Drawing.Size(730, 1080);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).EndInit();
            this.lcDeploySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rileComputerGroups)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teComputer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserLocalAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordLocalAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpInstaller)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUserRemoteAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPasswordRemoteAdmin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpEnterpriseKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpLocalAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpRemoteAdmin)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServerSettingsHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthPackageHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDeployHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLocalUserHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcLoading)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteAdminUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciRemoteUserHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            this.pMain.ResumeLayout(false);
            this.xtraScrollableControl.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private global::FenlaVio.Controls.CustomButton bDeploy;
        private System.Windows.Forms.Panel pMain;
        private global::FenlaVio.Controls.CustomButton bCancel;
        private DevExpress.XtraEditors.LabelControl lSpecifyComputerNameHeader;
        private DevExpress.XtraEditors.LabelControl lDeploySettingsHeader;
        private DevExpress.XtraLayout.LayoutControl lcDeploySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeploySettings;
        private DevExpress.XtraLayout.LayoutControlItem lciServerSettingsHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciAuthPackageHeader;
        private DevExpress.XtraEditors.TextEdit teComputer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.LabelControl lRemoteAdminHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraGrid.GridControl gcComputers;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvComputers;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcIP;
        private DevExpress.XtraGrid.Columns.GridColumn gcGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit rileComputerGroups;
        private DevExpress.XtraEditors.TextEdit txtUserLocalAdmin;
        private DevExpress.XtraEditors.TextEdit txtPasswordLocalAdmin;
        private DevExpress.XtraEditors.LabelControl lbInstallerData;
        private System.Windows.Forms.PictureBox pbHelpInstaller;
        private DevExpress.XtraEditors.TextEdit txtUserRemoteAdmin;
        private DevExpress.XtraEditors.TextEdit txtPasswordRemoteAdmin;
        private System.Windows.Forms.PictureBox pbHelpEnterpriseKey;
        private System.Windows.Forms.PictureBox pbHelpLocalAdmin;
        private System.Windows.Forms.PictureBox pbHelpRemoteAdmin;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciDeployVersion;
        private DevExpress.XtraLayout.LayoutControlItem lciDeployHelp;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalUser;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciLocalUserHelp;
        private DevExpress.XtraEditors.LabelControl lLocalAdminHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.LabelControl lcKeyHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHeader;
        private global::FenlaVio.Controls.LoadingCircle cLoading;
        private DevExpress.XtraLayout.LayoutControlItem lcLoading;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteAdminUser;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteUserPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciRemoteUserHelp;
        private DevExpress.XtraEditors.LookUpEdit cbEnterpriseKeys;
        private DevExpress.XtraLayout.LayoutControlItem lciKey;
        private DevExpress.Utils.ToolTipController ttController;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.LabelControl lblScriptHint;
        private DevExpress.XtraLayout.LayoutControlItem lciLabel;
        private DevExpress.XtraEditors.LabelControl lblDescription;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
    }
}
