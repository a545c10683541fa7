namespace FenlaVio.Screens.NotificationReports.View
{
    partial class WebHooksView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                components?.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.ttController = new DevExpress.Utils.ToolTipController();
            this.xtraScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.lcWebhooks = new DevExpress.XtraLayout.LayoutControl();
            this.bSelect = new FenlaVio.Controls.CustomButton();
            this.teName = new DevExpress.XtraEditors.TextEdit();
            this.bAdd = new FenlaVio.Controls.CustomButton();
            this.teApiKey = new DevExpress.XtraEditors.TextEdit();
            this.teUserPassword = new DevExpress.XtraEditors.TextEdit();
            this.teUser = new DevExpress.XtraEditors.TextEdit();
            this.teUrl = new DevExpress.XtraEditors.TextEdit();
            this.leUrlType = new DevExpress.XtraEditors.LookUpEdit();
            this.bClose = new FenlaVio.Controls.CustomButton();
            this.gcHooks = new DevExpress.XtraGrid.GridControl();
            this.dgvHooks = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gcName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcUrl = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gcHookType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDelete = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribeDelete = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.lcDescription = new DevExpress.XtraEditors.LabelControl();
            this.lcgWebhooks = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciDescription = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBack = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciApiKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAddButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCheckConnection = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciAuthType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.refreshTimer = new System.Windows.Forms.Timer();
            this.cmsMain = new System.Windows.Forms.ContextMenuStrip();
            this.tsmiDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.xtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcWebhooks)).BeginInit();
            this.lcWebhooks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teApiKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leUrlType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgWebhooks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApiKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckConnection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
            this.cmsMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // ttController
            // 
            this.ttController.Appearance.BackColor = System.Drawing.Color.White;
            this.ttController.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ttController.Appearance.Options.UseBackColor = true;
            this.ttController.Appearance.Options.UseFont = true;
            this.ttController.CloseOnClick = DevExpress.Utils.DefaultBoolean.False;
            this.ttController.ShowBeak = true;
            this.ttController.ShowShadow = false;
            this.ttController.ToolTipLocation = DevExpress.Utils.ToolTipLocation.BottomLeft;
            this.ttController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            // 
            // xtraScrollableControl
            // 
            this.xtraScrollableControl.Controls.Add(this.lcWebhooks);
            this.xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl.Name = "xtraScrollableControl";
            this.xtraScrollableControl.Size = new System.Drawing.Size(534, 679);
            this.xtraScrollableControl.TabIndex = 39;
            // 
            // lcWebhooks
            // 
            this.lcWebhooks.AllowCustomization = false;
            this.lcWebhooks.Appearance.Control.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lcWebhooks.Appearance.Control.Options.UseForeColor = true;
            this.lcWebhooks.Controls.Add(this.bSelect);
            this.lcWebhooks.Controls.Add(this.teName);
            this.lcWebhooks.Controls.Add(this.bAdd);
            this.lcWebhooks.Controls.Add(this.teApiKey);
            this.lcWebhooks.Controls.Add(this.teUserPassword);
            this.lcWebhooks.Controls.Add(this.teUser);
            this.lcWebhooks.Controls.Add(this.teUrl);
            this.lcWebhooks.Controls.Add(this.leUrlType);
            this.lcWebhooks.Controls.Add(this.bClose);
            this.lcWebhooks.Controls.Add(this.gcHooks);
            this.lcWebhooks.Controls.Add(this.lcDescription);
            this.lcWebhooks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcWebhooks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lcWebhooks.Location = new System.Drawing.Point(0, 0);
            this.lcWebhooks.Name = "lcWebhooks";
            this.lcWebhooks.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(810, 238, 507, 637);
            this.lcWebhooks.Root = this.lcgWebhooks;
            this.lcWebhooks.Size = new System.Drawing.Size(534, 679);
            this.lcWebhooks.TabIndex = 40;
            this.lcWebhooks.Text = "layoutControl1";
            // 
            // bSelect
            // 
            this.bSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bSelect.Appearance.ForeColor = System.Drawing.Color.White;
            this.bSelect.Appearance.Options.UseFont = true;
            this.bSelect.Appearance.Options.UseForeColor = true;
            this.bSelect.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.bSelect.AppearanceDisabled.Options.UseForeColor = true;
            this.bSelect.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.bSelect.AppearanceHovered.Options.UseForeColor = true;
            this.bSelect.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.bSelect.AppearancePressed.Options.UseForeColor = true;
            this.bSelect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bSelect.Location = new System.Drawing.Point(202, 612);
            this.bSelect.MaximumSize = new System.Drawing.Size(149, 0);
            this.bSelect.MinimumSize = new System.Drawing.Size(149, 34);
            this.bSelect.Name = "bSelect";
            this.bSelect.Size = new System.Drawing.Size(149, 34);
            this.bSelect.StyleController = this.lcWebhooks;
            this.bSelect.TabIndex = 93;
            this.bSelect.Text = "Select";
            // 
            // teName
            // 
            this.teName.Location = new System.Drawing.Point(170, 30);
            this.teName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teName.MinimumSize = new System.Drawing.Size(0, 34);
            this.teName.Name = "teName";
            this.teName.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teName.Properties.Appearance.Options.UseFont = true;
            this.teName.Size = new System.Drawing.Size(331, 34);
            this.teName.StyleController = this.lcWebhooks;
            this.teName.TabIndex = 92;
            // 
            // bAdd
            // 
            this.bAdd.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bAdd.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bAdd.Appearance.Options.UseFont = true;
            this.bAdd.Appearance.Options.UseForeColor = true;
            this.bAdd.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bAdd.AppearanceDisabled.Options.UseForeColor = true;
            this.bAdd.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bAdd.AppearanceHovered.Options.UseForeColor = true;
            this.bAdd.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bAdd.AppearancePressed.Options.UseForeColor = true;
            this.bAdd.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bAdd.Location = new System.Drawing.Point(352, 354);
            this.bAdd.MaximumSize = new System.Drawing.Size(149, 0);
            this.bAdd.MinimumSize = new System.Drawing.Size(149, 34);
            this.bAdd.Name = "bAdd";
            this.bAdd.Size = new System.Drawing.Size(149, 34);
            this.bAdd.StyleController = this.lcWebhooks;
            this.bAdd.TabIndex = 91;
            this.bAdd.Text = "Add";
            // 
            // teApiKey
            // 
            this.teApiKey.Location = new System.Drawing.Point(170, 300);
            this.teApiKey.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teApiKey.MinimumSize = new System.Drawing.Size(0, 34);
            this.teApiKey.Name = "teApiKey";
            this.teApiKey.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teApiKey.Properties.Appearance.Options.UseFont = true;
            this.teApiKey.Size = new System.Drawing.Size(331, 34);
            this.teApiKey.StyleController = this.lcWebhooks;
            this.teApiKey.TabIndex = 90;
            // 
            // teUserPassword
            // 
            this.teUserPassword.Location = new System.Drawing.Point(170, 246);
            this.teUserPassword.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teUserPassword.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUserPassword.Name = "teUserPassword";
            this.teUserPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teUserPassword.Properties.Appearance.Options.UseFont = true;
            this.teUserPassword.Properties.PasswordChar = '*';
            this.teUserPassword.Size = new System.Drawing.Size(331, 34);
            this.teUserPassword.StyleController = this.lcWebhooks;
            this.teUserPassword.TabIndex = 89;
            // 
            // teUser
            // 
            this.teUser.Location = new System.Drawing.Point(170, 192);
            this.teUser.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teUser.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUser.Name = "teUser";
            this.teUser.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teUser.Properties.Appearance.Options.UseFont = true;
            this.teUser.Size = new System.Drawing.Size(331, 34);
            this.teUser.StyleController = this.lcWebhooks;
            this.teUser.TabIndex = 88;
            // 
            // teUrl
            // 
            this.teUrl.Location = new System.Drawing.Point(170, 84);
            this.teUrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.teUrl.MinimumSize = new System.Drawing.Size(0, 34);
            this.teUrl.Name = "teUrl";
            this.teUrl.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.teUrl.Properties.Appearance.Options.UseFont = true;
            this.teUrl.Size = new System.Drawing.Size(331, 34);
            this.teUrl.StyleController = this.lcWebhooks;
            this.teUrl.TabIndex = 87;
            // 
            // leUrlType
            // 
            this.leUrlType.Location = new System.Drawing.Point(170, 138);
            this.leUrlType.MinimumSize = new System.Drawing.Size(0, 34);
            this.leUrlType.Name = "leUrlType";
            this.leUrlType.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.leUrlType.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leUrlType.Properties.Appearance.Options.UseFont = true;
            this.leUrlType.Properties.Appearance.Options.UseForeColor = true;
            this.leUrlType.Properties.AppearanceDisabled.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leUrlType.Properties.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leUrlType.Properties.AppearanceDisabled.Options.UseFont = true;
            this.leUrlType.Properties.AppearanceDisabled.Options.UseForeColor = true;
            this.leUrlType.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leUrlType.Properties.AppearanceDropDown.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leUrlType.Properties.AppearanceDropDown.Options.UseFont = true;
            this.leUrlType.Properties.AppearanceDropDown.Options.UseForeColor = true;
            this.leUrlType.Properties.AppearanceFocused.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leUrlType.Properties.AppearanceFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.leUrlType.Properties.AppearanceFocused.Options.UseFont = true;
            this.leUrlType.Properties.AppearanceFocused.Options.UseForeColor = true;
            this.leUrlType.Properties.AppearanceReadOnly.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.leUrlType.Properties.AppearanceReadOnly.Options.UseFont = true;
            this.leUrlType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.leUrlType.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Key", "Key", 20, DevExpress.Utils.FormatType.None, "", false, DevExpress.Utils.HorzAlignment.Default),
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Value", "Value")});
            this.leUrlType.Properties.DisplayMember = "Value";
            this.leUrlType.Properties.NullText = "";
            this.leUrlType.Properties.ShowFooter = false;
            this.leUrlType.Properties.ShowHeader = false;
            this.leUrlType.Properties.ValueMember = "Key";
            this.leUrlType.Size = new System.Drawing.Size(331, 34);
            this.leUrlType.StyleController = this.lcWebhooks;
            this.leUrlType.TabIndex = 86;
            // 
            // bClose
            // 
            this.bClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bClose.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.bClose.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bClose.Appearance.Options.UseFont = true;
            this.bClose.Appearance.Options.UseForeColor = true;
            this.bClose.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bClose.AppearanceDisabled.Options.UseForeColor = true;
            this.bClose.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bClose.AppearanceHovered.Options.UseForeColor = true;
            this.bClose.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bClose.AppearancePressed.Options.UseForeColor = true;
            this.bClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bClose.Location = new System.Drawing.Point(371, 612);
            this.bClose.MaximumSize = new System.Drawing.Size(130, 0);
            this.bClose.MinimumSize = new System.Drawing.Size(130, 34);
            this.bClose.Name = "bClose";
            this.bClose.Size = new System.Drawing.Size(130, 34);
            this.bClose.StyleController = this.lcWebhooks;
            this.bClose.TabIndex = 84;
            this.bClose.Text = "Select";
            // 
            // gcHooks
            // 
            this.gcHooks.EmbeddedNavigator.Buttons.Append.Visible = false;
            this.gcHooks.EmbeddedNavigator.Buttons.Remove.Visible = false;
            this.gcHooks.Location = new System.Drawing.Point(33, 447);
            this.gcHooks.LookAndFeel.SkinName = "TorteTec";
            this.gcHooks.MainView = this.dgvHooks;
            this.gcHooks.Name = "gcHooks";
            this.gcHooks.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.ribeDelete});
            this.gcHooks.Size = new System.Drawing.Size(468, 145);
            this.gcHooks.TabIndex = 4;
            this.gcHooks.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.dgvHooks});
            // 
            // dgvHooks
            // 
            this.dgvHooks.ActiveFilterEnabled = false;
            this.dgvHooks.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.dgvHooks.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.dgvHooks.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.dgvHooks.Appearance.DetailTip.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.DetailTip.Options.UseFont = true;
            this.dgvHooks.Appearance.Empty.BackColor = System.Drawing.Color.White;
            this.dgvHooks.Appearance.Empty.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.Empty.Options.UseBackColor = true;
            this.dgvHooks.Appearance.Empty.Options.UseFont = true;
            this.dgvHooks.Appearance.EvenRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.EvenRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.EvenRow.Options.UseFont = true;
            this.dgvHooks.Appearance.EvenRow.Options.UseForeColor = true;
            this.dgvHooks.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.FilterCloseButton.Options.UseFont = true;
            this.dgvHooks.Appearance.FilterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.FilterPanel.Options.UseFont = true;
            this.dgvHooks.Appearance.FixedLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.FixedLine.Options.UseFont = true;
            this.dgvHooks.Appearance.FocusedCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.FocusedCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.FocusedCell.Options.UseFont = true;
            this.dgvHooks.Appearance.FocusedCell.Options.UseForeColor = true;
            this.dgvHooks.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvHooks.Appearance.FocusedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvHooks.Appearance.FocusedRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.FocusedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.FocusedRow.Options.UseBackColor = true;
            this.dgvHooks.Appearance.FocusedRow.Options.UseFont = true;
            this.dgvHooks.Appearance.FocusedRow.Options.UseForeColor = true;
            this.dgvHooks.Appearance.FooterPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.FooterPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.FooterPanel.Options.UseFont = true;
            this.dgvHooks.Appearance.FooterPanel.Options.UseForeColor = true;
            this.dgvHooks.Appearance.GroupButton.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.GroupButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.GroupButton.Options.UseFont = true;
            this.dgvHooks.Appearance.GroupButton.Options.UseForeColor = true;
            this.dgvHooks.Appearance.GroupFooter.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.GroupFooter.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.GroupFooter.Options.UseFont = true;
            this.dgvHooks.Appearance.GroupFooter.Options.UseForeColor = true;
            this.dgvHooks.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;
            this.dgvHooks.Appearance.GroupPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.GroupPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.GroupPanel.Options.UseBackColor = true;
            this.dgvHooks.Appearance.GroupPanel.Options.UseFont = true;
            this.dgvHooks.Appearance.GroupPanel.Options.UseForeColor = true;
            this.dgvHooks.Appearance.GroupRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.GroupRow.Options.UseFont = true;
            this.dgvHooks.Appearance.HeaderPanel.BorderColor = System.Drawing.Color.White;
            this.dgvHooks.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.HeaderPanel.Options.UseBorderColor = true;
            this.dgvHooks.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgvHooks.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.dgvHooks.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.HideSelectionRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.HideSelectionRow.Options.UseFont = true;
            this.dgvHooks.Appearance.HideSelectionRow.Options.UseForeColor = true;
            this.dgvHooks.Appearance.HorzLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.HorzLine.Options.UseFont = true;
            this.dgvHooks.Appearance.OddRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.OddRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.OddRow.Options.UseFont = true;
            this.dgvHooks.Appearance.OddRow.Options.UseForeColor = true;
            this.dgvHooks.Appearance.Preview.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.Preview.Options.UseFont = true;
            this.dgvHooks.Appearance.Row.BackColor = System.Drawing.Color.White;
            this.dgvHooks.Appearance.Row.BackColor2 = System.Drawing.Color.White;
            this.dgvHooks.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvHooks.Appearance.Row.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.Row.Options.UseBackColor = true;
            this.dgvHooks.Appearance.Row.Options.UseFont = true;
            this.dgvHooks.Appearance.Row.Options.UseForeColor = true;
            this.dgvHooks.Appearance.RowSeparator.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.RowSeparator.ForeColor = System.Drawing.Color.White;
            this.dgvHooks.Appearance.RowSeparator.Options.UseFont = true;
            this.dgvHooks.Appearance.RowSeparator.Options.UseForeColor = true;
            this.dgvHooks.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvHooks.Appearance.SelectedRow.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(239)))), ((int)(((byte)(255)))));
            this.dgvHooks.Appearance.SelectedRow.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.dgvHooks.Appearance.SelectedRow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.dgvHooks.Appearance.SelectedRow.Options.UseBackColor = true;
            this.dgvHooks.Appearance.SelectedRow.Options.UseFont = true;
            this.dgvHooks.Appearance.SelectedRow.Options.UseForeColor = true;
            this.dgvHooks.Appearance.TopNewRow.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.TopNewRow.Options.UseFont = true;
            this.dgvHooks.Appearance.VertLine.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.VertLine.ForeColor = System.Drawing.Color.White;
            this.dgvHooks.Appearance.VertLine.Options.UseFont = true;
            this.dgvHooks.Appearance.VertLine.Options.UseForeColor = true;
            this.dgvHooks.Appearance.ViewCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.dgvHooks.Appearance.ViewCaption.Options.UseFont = true;
            this.dgvHooks.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gcName,
            this.gcUrl,
            this.gcHookType,
            this.colDelete});
            this.dgvHooks.FixedLineWidth = 1;
            this.dgvHooks.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.dgvHooks.GridControl = this.gcHooks;
            this.dgvHooks.Name = "dgvHooks";
            this.dgvHooks.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.dgvHooks.OptionsCustomization.AllowFilter = false;
            this.dgvHooks.OptionsCustomization.AllowGroup = false;
            this.dgvHooks.OptionsHint.ShowCellHints = false;
            this.dgvHooks.OptionsHint.ShowColumnHeaderHints = false;
            this.dgvHooks.OptionsHint.ShowFooterHints = false;
            this.dgvHooks.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.dgvHooks.OptionsSelection.EnableAppearanceHideSelection = false;
            this.dgvHooks.OptionsSelection.MultiSelect = true;
            this.dgvHooks.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DevExpress.Utils.DefaultBoolean.False;
            this.dgvHooks.OptionsSelection.UseIndicatorForSelection = false;
            this.dgvHooks.OptionsView.ShowGroupPanel = false;
            this.dgvHooks.OptionsView.ShowIndicator = false;
            // 
            // gcName
            // 
            this.gcName.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcName.AppearanceCell.Options.UseFont = true;
            this.gcName.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gcName.AppearanceHeader.Options.UseFont = true;
            this.gcName.Caption = "Name";
            this.gcName.FieldName = "Name";
            this.gcName.MinWidth = 10;
            this.gcName.Name = "gcName";
            this.gcName.OptionsColumn.AllowEdit = false;
            this.gcName.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcName.OptionsColumn.AllowMove = false;
            this.gcName.Visible = true;
            this.gcName.VisibleIndex = 0;
            this.gcName.Width = 112;
            // 
            // gcUrl
            // 
            this.gcUrl.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcUrl.AppearanceCell.Options.UseFont = true;
            this.gcUrl.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcUrl.AppearanceHeader.Options.UseFont = true;
            this.gcUrl.Caption = "Url";
            this.gcUrl.FieldName = "Url";
            this.gcUrl.Name = "gcUrl";
            this.gcUrl.OptionsColumn.AllowEdit = false;
            this.gcUrl.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcUrl.OptionsColumn.AllowMove = false;
            this.gcUrl.Visible = true;
            this.gcUrl.VisibleIndex = 1;
            this.gcUrl.Width = 218;
            // 
            // gcHookType
            // 
            this.gcHookType.AppearanceCell.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcHookType.AppearanceCell.Options.UseFont = true;
            this.gcHookType.AppearanceHeader.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.gcHookType.AppearanceHeader.Options.UseFont = true;
            this.gcHookType.Caption = "Type";
            this.gcHookType.FieldName = "HookType";
            this.gcHookType.Name = "gcHookType";
            this.gcHookType.OptionsColumn.AllowEdit = false;
            this.gcHookType.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
            this.gcHookType.OptionsColumn.AllowMove = false;
            this.gcHookType.OptionsColumn.FixedWidth = true;
            this.gcHookType.Visible = true;
            this.gcHookType.VisibleIndex = 2;
            this.gcHookType.Width = 100;
            // 
            // colDelete
            // 
            this.colDelete.ColumnEdit = this.ribeDelete;
            this.colDelete.Name = "colDelete";
            this.colDelete.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowAlways;
            this.colDelete.Visible = true;
            this.colDelete.VisibleIndex = 3;
            this.colDelete.Width = 40;
            // 
            // ribeDelete
            // 
            this.ribeDelete.AutoHeight = false;
            this.ribeDelete.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Left, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", false, null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Right, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", true, null, true)});
            this.ribeDelete.Name = "ribeDelete";
            this.ribeDelete.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.ribeDelete.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.Delete_ButtonClick);
            // 
            // lcDescription
            // 
            this.lcDescription.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcDescription.Appearance.Options.UseFont = true;
            this.lcDescription.Location = new System.Drawing.Point(33, 408);
            this.lcDescription.Name = "lcDescription";
            this.lcDescription.Size = new System.Drawing.Size(377, 19);
            this.lcDescription.StyleController = this.lcWebhooks;
            this.lcDescription.TabIndex = 40;
            this.lcDescription.Text = "Note: Selected url will be chosen as primary url for notification";
            // 
            // lcgWebhooks
            // 
            this.lcgWebhooks.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcgWebhooks.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(107)))), ((int)(((byte)(107)))));
            this.lcgWebhooks.AppearanceItemCaption.Options.UseFont = true;
            this.lcgWebhooks.AppearanceItemCaption.Options.UseForeColor = true;
            this.lcgWebhooks.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgWebhooks.GroupBordersVisible = false;
            this.lcgWebhooks.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciDescription,
            this.lciGrid,
            this.lciBack,
            this.lciUrl,
            this.lciUser,
            this.lciApiKey,
            this.lciAddButton,
            this.lciName,
            this.lciCheckConnection,
            this.lciAuthType,
            this.lciPassword});
            this.lcgWebhooks.Location = new System.Drawing.Point(0, 0);
            this.lcgWebhooks.Name = "Root";
            this.lcgWebhooks.OptionsItemText.TextToControlDistance = 20;
            this.lcgWebhooks.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            this.lcgWebhooks.Size = new System.Drawing.Size(534, 679);
            this.lcgWebhooks.TextVisible = false;
            // 
            // lciDescription
            // 
            this.lciDescription.Control = this.lcDescription;
            this.lciDescription.Location = new System.Drawing.Point(0, 378);
            this.lciDescription.Name = "lciDescription";
            this.lciDescription.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciDescription.Size = new System.Drawing.Size(488, 39);
            this.lciDescription.TextSize = new System.Drawing.Size(0, 0);
            this.lciDescription.TextVisible = false;
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.gcHooks;
            this.lciGrid.Location = new System.Drawing.Point(0, 417);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciGrid.Size = new System.Drawing.Size(488, 165);
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextVisible = false;
            // 
            // lciBack
            // 
            this.lciBack.Control = this.bClose;
            this.lciBack.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciBack.Location = new System.Drawing.Point(338, 582);
            this.lciBack.Name = "lciBack";
            this.lciBack.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBack.Size = new System.Drawing.Size(150, 54);
            this.lciBack.TextSize = new System.Drawing.Size(0, 0);
            this.lciBack.TextVisible = false;
            // 
            // lciUrl
            // 
            this.lciUrl.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUrl.AppearanceItemCaption.Options.UseFont = true;
            this.lciUrl.Control = this.teUrl;
            this.lciUrl.Location = new System.Drawing.Point(0, 54);
            this.lciUrl.Name = "lciUrl";
            this.lciUrl.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUrl.Size = new System.Drawing.Size(488, 54);
            this.lciUrl.Text = "Url:";
            this.lciUrl.TextSize = new System.Drawing.Size(117, 19);
            // 
            // lciUser
            // 
            this.lciUser.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUser.AppearanceItemCaption.Options.UseFont = true;
            this.lciUser.Control = this.teUser;
            this.lciUser.Enabled = false;
            this.lciUser.Location = new System.Drawing.Point(0, 162);
            this.lciUser.Name = "lciUser";
            this.lciUser.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUser.Size = new System.Drawing.Size(488, 54);
            this.lciUser.Text = "User:";
            this.lciUser.TextSize = new System.Drawing.Size(117, 19);
            // 
            // lciApiKey
            // 
            this.lciApiKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciApiKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciApiKey.Control = this.teApiKey;
            this.lciApiKey.Enabled = false;
            this.lciApiKey.Location = new System.Drawing.Point(0, 270);
            this.lciApiKey.Name = "lciApiKey";
            this.lciApiKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciApiKey.Size = new System.Drawing.Size(488, 54);
            this.lciApiKey.Text = "ApiKey:";
            this.lciApiKey.TextSize = new System.Drawing.Size(117, 19);
            // 
            // lciAddButton
            // 
            this.lciAddButton.Control = this.bAdd;
            this.lciAddButton.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciAddButton.Location = new System.Drawing.Point(0, 324);
            this.lciAddButton.Name = "lciAddButton";
            this.lciAddButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAddButton.Size = new System.Drawing.Size(488, 54);
            this.lciAddButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciAddButton.TextVisible = false;
            // 
            // lciName
            // 
            this.lciName.Control = this.teName;
            this.lciName.Location = new System.Drawing.Point(0, 0);
            this.lciName.Name = "lciName";
            this.lciName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciName.Size = new System.Drawing.Size(488, 54);
            this.lciName.Text = "Name:";
            this.lciName.TextSize = new System.Drawing.Size(117, 19);
            // 
            // lciCheckConnection
            // 
            this.lciCheckConnection.Control = this.bSelect;
            this.lciCheckConnection.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciCheckConnection.Location = new System.Drawing.Point(0, 582);
            this.lciCheckConnection.Name = "lciCheckConnection";
            this.lciCheckConnection.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciCheckConnection.Size = new System.Drawing.Size(338, 54);
            this.lciCheckConnection.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCheckConnection.TextSize = new System.Drawing.Size(0, 0);
            this.lciCheckConnection.TextVisible = false;
            // 
            // lciAuthType
            // 
            this.lciAuthType.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciAuthType.AppearanceItemCaption.Options.UseFont = true;
            this.lciAuthType.Control = this.leUrlType;
            this.lciAuthType.Location = new System.Drawing.Point(0, 108);
            this.lciAuthType.Name = "lciAuthType";
            this.lciAuthType.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciAuthType.Size = new System.Drawing.Size(488, 54);
            this.lciAuthType.Text = "Authorisation type:";
            this.lciAuthType.TextSize = new System.Drawing.Size(117, 19);
            // 
            // lciPassword
            // 
            this.lciPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciPassword.Control = this.teUserPassword;
            this.lciPassword.Enabled = false;
            this.lciPassword.Location = new System.Drawing.Point(0, 216);
            this.lciPassword.Name = "lciPassword";
            this.lciPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPassword.Size = new System.Drawing.Size(488, 54);
            this.lciPassword.Text = "Password:";
            this.lciPassword.TextSize = new System.Drawing.Size(117, 19);
            // 
            // cmsMain
            // 
            this.cmsMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDelete});
            this.cmsMain.Name = "_cmsMain";
            this.cmsMain.Size = new System.Drawing.Size(126, 26);
            // 
            // tsmiDelete
            // 
            this.tsmiDelete.Name = "tsmiDelete";
            this.tsmiDelete.Size = new System.Drawing.Size(125, 22);
            this.tsmiDelete.Text = "Invalidate";
            // 
            // WebHooksView
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "WebHooksView";
            this.Size = new System.Drawing.Size(534, 679);
            this.xtraScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcWebhooks)).EndInit();
            this.lcWebhooks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teApiKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUserPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leUrlType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcHooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvHooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribeDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgWebhooks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciApiKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAddButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCheckConnection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciAuthType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
            this.cmsMain.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Utils.ToolTipController ttController;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl;
        private DevExpress.XtraLayout.LayoutControl lcWebhooks;
        private DevExpress.XtraEditors.LabelControl lcDescription;
        private DevExpress.XtraLayout.LayoutControlGroup lcgWebhooks;
        private DevExpress.XtraLayout.LayoutControlItem lciDescription;
        private DevExpress.XtraGrid.GridControl gcHooks;
        private DevExpress.XtraGrid.Views.Grid.GridView dgvHooks;
        private DevExpress.XtraGrid.Columns.GridColumn gcName;
        private DevExpress.XtraGrid.Columns.GridColumn gcUrl;
        private DevExpress.XtraGrid.Columns.GridColumn gcHookType;
        private System.Windows.Forms.Timer refreshTimer;
        private System.Windows.Forms.ContextMenuStrip cmsMain;
        private System.Windows.Forms.ToolStripMenuItem tsmiDelete;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private FenlaVio.Controls.CustomButton bClose;
        private DevExpress.XtraLayout.LayoutControlItem lciBack;
        private DevExpress.XtraEditors.LookUpEdit leUrlType;
        private DevExpress.XtraLayout.LayoutControlItem lciAuthType;
        private DevExpress.XtraEditors.TextEdit teUrl;
        private DevExpress.XtraLayout.LayoutControlItem lciUrl;
        private DevExpress.XtraEditors.TextEdit teUser;
        private DevExpress.XtraLayout.LayoutControlItem lciUser;
        private DevExpress.XtraEditors.TextEdit teUserPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciPassword;
        private DevExpress.XtraEditors.TextEdit teApiKey;
        private DevExpress.XtraLayout.LayoutControlItem lciApiKey;
        private FenlaVio.Controls.CustomButton bAdd;
        private DevExpress.XtraLayout.LayoutControlItem lciAddButton;
        private DevExpress.XtraEditors.TextEdit teName;
        private DevExpress.XtraLayout.LayoutControlItem lciName;
        private FenlaVio.Controls.CustomButton bSelect;
        private DevExpress.XtraLayout.LayoutControlItem lciCheckConnection;
        private DevExpress.XtraGrid.Columns.GridColumn colDelete;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit ribeDelete;
    }
}
