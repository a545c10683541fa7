namespace FenlaVio.QuickCommands
{
    partial class ChangeLicenseScreen
    {
        private System.ComponentModel.IContainer components = null;
        private Controls.CustomButton bChangeLicense;
        private System.Windows.Forms.Panel pMain;
        private Controls.CustomButton bBack;
        private DevExpress.XtraEditors.LabelControl lComputersNumber;
        private DevExpress.XtraEditors.LabelControl lKeyHeader;
        private DevExpress.XtraLayout.LayoutControl lcDeploySettings;
        private DevExpress.XtraLayout.LayoutControlGroup lcgDeploySettings;
        private DevExpress.XtraLayout.LayoutControlItem lciKeyHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciSelectedComputers;
        private DevExpress.XtraLayout.LayoutControlItem lciBackButton;
        private DevExpress.XtraLayout.LayoutControlItem lciChangeLicenseButton;
        private DevExpress.XtraEditors.ComboBoxEdit cbEnterpriseKeys;
        private DevExpress.XtraLayout.LayoutControlItem lciKey;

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
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions2 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.bChangeLicense = new FenlaVio.Controls.CustomButton();
            this.lcDeploySettings = new DevExpress.XtraLayout.LayoutControl();
            this.cbEnterpriseKeys = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lKeyHeader = new DevExpress.XtraEditors.LabelControl();
            this.bBack = new FenlaVio.Controls.CustomButton();
            this.lComputersNumber = new DevExpress.XtraEditors.LabelControl();
            this.lcgDeploySettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciKeyHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSelectedComputers = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBackButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChangeLicenseButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.pMain = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).BeginInit();
            this.lcDeploySettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelectedComputers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeLicenseButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).BeginInit();
            this.pMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // bChangeLicense
            // 
            this.bChangeLicense.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bChangeLicense.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bChangeLicense.Location = new System.Drawing.Point(163, 166);
            this.bChangeLicense.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bChangeLicense.MaximumSize = new System.Drawing.Size(130, 0);
            this.bChangeLicense.MinimumSize = new System.Drawing.Size(130, 34);
            this.bChangeLicense.Name = "bChangeLicense";
            this.bChangeLicense.Size = new System.Drawing.Size(130, 34);
            this.bChangeLicense.StyleController = this.lcDeploySettings;
            this.bChangeLicense.TabIndex = 13;
            this.bChangeLicense.Text = "Change";
            this.bChangeLicense.Click += new System.EventHandler(this.ChangeLicenseClick);
            // 
            // lcDeploySettings
            // 
            this.lcDeploySettings.Controls.Add(this.cbEnterpriseKeys);
            this.lcDeploySettings.Controls.Add(this.lKeyHeader);
            this.lcDeploySettings.Controls.Add(this.bChangeLicense);
            this.lcDeploySettings.Controls.Add(this.bBack);
            this.lcDeploySettings.Controls.Add(this.lComputersNumber);
            this.lcDeploySettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcDeploySettings.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lcDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcDeploySettings.Name = "lcDeploySettings";
            this.lcDeploySettings.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(863, 144, 509, 511);
            this.lcDeploySettings.Root = this.lcgDeploySettings;
            this.lcDeploySettings.Size = new System.Drawing.Size(463, 225);
            this.lcDeploySettings.TabIndex = 57;
            // 
            // cbEnterpriseKeys
            // 
            this.cbEnterpriseKeys.Location = new System.Drawing.Point(182, 73);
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
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((DevExpress.Utils.SuperToolTip)(null))),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "", -1, true, true, false, editorButtonImageOptions2, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), "Add new key")});
            this.cbEnterpriseKeys.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.cbEnterpriseKeys.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.EnterpriseKeys_Properties_ButtonClick);
            this.cbEnterpriseKeys.Size = new System.Drawing.Size(261, 34);
            this.cbEnterpriseKeys.StyleController = this.lcDeploySettings;
            this.cbEnterpriseKeys.TabIndex = 26;
            this.cbEnterpriseKeys.SelectedValueChanged += new System.EventHandler(this.EnterpriseKeys_SelectedValueChanged);
            // 
            // lKeyHeader
            // 
            this.lKeyHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lKeyHeader.Appearance.Options.UseFont = true;
            this.lKeyHeader.Location = new System.Drawing.Point(20, 25);
            this.lKeyHeader.Name = "lKeyHeader";
            this.lKeyHeader.Size = new System.Drawing.Size(423, 23);
            this.lKeyHeader.StyleController = this.lcDeploySettings;
            this.lKeyHeader.TabIndex = 56;
            // 
            // bBack
            // 
            this.bBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bBack.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bBack.Location = new System.Drawing.Point(313, 166);
            this.bBack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.bBack.MaximumSize = new System.Drawing.Size(130, 0);
            this.bBack.MinimumSize = new System.Drawing.Size(130, 34);
            this.bBack.Name = "bBack";
            this.bBack.Size = new System.Drawing.Size(130, 34);
            this.bBack.StyleController = this.lcDeploySettings;
            this.bBack.TabIndex = 14;
            this.bBack.Text = "Close";
            this.bBack.Click += new System.EventHandler(this.Back_Click);
            // 
            // lComputersNumber
            // 
            this.lComputersNumber.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lComputersNumber.Appearance.Options.UseFont = true;
            this.lComputersNumber.AutoEllipsis = true;
            this.lComputersNumber.Location = new System.Drawing.Point(182, 127);
            this.lComputersNumber.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lComputersNumber.Name = "lComputersNumber";
            this.lComputersNumber.Size = new System.Drawing.Size(8, 19);
            this.lComputersNumber.StyleController = this.lcDeploySettings;
            this.lComputersNumber.TabIndex = 32;
            this.lComputersNumber.Text = "0";
            // 
            // lcgDeploySettings
            // 
            this.lcgDeploySettings.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgDeploySettings.GroupBordersVisible = false;
            this.lcgDeploySettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciKeyHeader,
            this.lciSelectedComputers,
            this.lciBackButton,
            this.lciChangeLicenseButton,
            this.lciKey});
            this.lcgDeploySettings.Location = new System.Drawing.Point(0, 0);
            this.lcgDeploySettings.Name = "Root";
            this.lcgDeploySettings.Size = new System.Drawing.Size(463, 225);
            this.lcgDeploySettings.TextVisible = false;
            // 
            // lciKeyHeader
            // 
            this.lciKeyHeader.Control = this.lKeyHeader;
            this.lciKeyHeader.Location = new System.Drawing.Point(0, 0);
            this.lciKeyHeader.Name = "lciKeyHeader";
            this.lciKeyHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 15);
            this.lciKeyHeader.Size = new System.Drawing.Size(443, 53);
            this.lciKeyHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciKeyHeader.TextVisible = false;
            // 
            // lciSelectedComputers
            // 
            this.lciSelectedComputers.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciSelectedComputers.AppearanceItemCaption.Options.UseFont = true;
            this.lciSelectedComputers.Control = this.lComputersNumber;
            this.lciSelectedComputers.Location = new System.Drawing.Point(0, 107);
            this.lciSelectedComputers.Name = "lciSelectedComputers";
            this.lciSelectedComputers.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciSelectedComputers.Size = new System.Drawing.Size(443, 39);
            this.lciSelectedComputers.Text = "Nr. of selected computers:";
            this.lciSelectedComputers.TextSize = new System.Drawing.Size(159, 19);
            // 
            // lciBackButton
            // 
            this.lciBackButton.Control = this.bBack;
            this.lciBackButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciBackButton.Location = new System.Drawing.Point(293, 146);
            this.lciBackButton.Name = "lciBackButton";
            this.lciBackButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciBackButton.Size = new System.Drawing.Size(150, 59);
            this.lciBackButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciBackButton.TextVisible = false;
            // 
            // lciChangeLicenseButton
            // 
            this.lciChangeLicenseButton.Control = this.bChangeLicense;
            this.lciChangeLicenseButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciChangeLicenseButton.Location = new System.Drawing.Point(0, 146);
            this.lciChangeLicenseButton.Name = "lciChangeLicenseButton";
            this.lciChangeLicenseButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciChangeLicenseButton.Size = new System.Drawing.Size(293, 59);
            this.lciChangeLicenseButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            this.lciChangeLicenseButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciChangeLicenseButton.TextVisible = false;
            // 
            // lciKey
            // 
            this.lciKey.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciKey.AppearanceItemCaption.Options.UseFont = true;
            this.lciKey.Control = this.cbEnterpriseKeys;
            this.lciKey.Location = new System.Drawing.Point(0, 53);
            this.lciKey.Name = "lciKey";
            this.lciKey.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciKey.Size = new System.Drawing.Size(443, 54);
            this.lciKey.Text = "Key:";
            this.lciKey.TextSize = new System.Drawing.Size(159, 19);
            // 
            // pMain
            // 
            this.pMain.AutoSize = true;
            this.pMain.Controls.Add(this.lcDeploySettings);
            this.pMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pMain.Location = new System.Drawing.Point(0, 0);
            this.pMain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pMain.Name = "pMain";
            this.pMain.Size = new System.Drawing.Size(463, 225);
            this.pMain.TabIndex = 0;
            // 
            // ChangeLicenseScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(44)))), ((int)(((byte)(91)))), ((int)(((byte)(135)))));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.Appearance.Options.UseForeColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            this.Controls.Add(this.pMain);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "ChangeLicenseScreen";
            this.Size = new System.Drawing.Size(463, 225);
            ((System.ComponentModel.ISupportInitialize)(this.lcDeploySettings)).EndInit();
            this.lcDeploySettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbEnterpriseKeys.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgDeploySettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKeyHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSelectedComputers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBackButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChangeLicenseButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciKey)).EndInit();
            this.pMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
