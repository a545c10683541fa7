namespace FenlaVio.Screens.Workflows
{
    sealed partial class ChangePasswordScreen
    {
        /// <summary> 
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary> 
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować 
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.lcChangePassword = new DevExpress.XtraLayout.LayoutControl();
            this.lcHeader = new DevExpress.XtraEditors.LabelControl();
            this.lblUserNameText = new DevExpress.XtraEditors.LabelControl();
            this.bConfirmChangePassword = new FenlaVio.Controls.CustomButton();
            this.teConfirmNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.teNewPassword = new DevExpress.XtraEditors.TextEdit();
            this.lcgChangePassword = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciUserName = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciConfirmPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOKButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.pNewPassword = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.lcChangePassword)).BeginInit();
            this.lcChangePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.teConfirmNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChangePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOKButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pNewPassword)).BeginInit();
            this.pNewPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // lcChangePassword
            // 
            this.lcChangePassword.AllowCustomization = false;
            this.lcChangePassword.Controls.Add(this.lcHeader);
            this.lcChangePassword.Controls.Add(this.lblUserNameText);
            this.lcChangePassword.Controls.Add(this.bConfirmChangePassword);
            this.lcChangePassword.Controls.Add(this.teConfirmNewPassword);
            this.lcChangePassword.Controls.Add(this.teNewPassword);
            this.lcChangePassword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcChangePassword.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcChangePassword.Location = new System.Drawing.Point(2, 2);
            this.lcChangePassword.Name = "lcChangePassword";
            this.lcChangePassword.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(964, 216, 250, 350);
            this.lcChangePassword.Root = this.lcgChangePassword;
            this.lcChangePassword.Size = new System.Drawing.Size(544, 295);
            this.lcChangePassword.TabIndex = 33;
            this.lcChangePassword.Text = "layoutControl1";
            // 
            // lcHeader
            // 
            this.lcHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcHeader.Location = new System.Drawing.Point(20, 20);
            this.lcHeader.Name = "lcHeader";
            this.lcHeader.Size = new System.Drawing.Size(203, 23);
            this.lcHeader.StyleController = this.lcChangePassword;
            this.lcHeader.TabIndex = 34;
            this.lcHeader.Text = "Set a new admin password";
            // 
            // lblUserNameText
            // 
            this.lblUserNameText.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lblUserNameText.Location = new System.Drawing.Point(130, 68);
            this.lblUserNameText.Name = "lblUserNameText";
            this.lblUserNameText.Size = new System.Drawing.Size(76, 19);
            this.lblUserNameText.StyleController = this.lcChangePassword;
            this.lblUserNameText.TabIndex = 30;
            this.lblUserNameText.Text = "lblUsername";
            // 
            // bConfirmChangePassword
            // 
            this.bConfirmChangePassword.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(133)))), ((int)(((byte)(198)))));
            this.bConfirmChangePassword.Appearance.Options.UseForeColor = true;
            this.bConfirmChangePassword.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(232)))), ((int)(((byte)(249)))));
            this.bConfirmChangePassword.AppearanceDisabled.Options.UseForeColor = true;
            this.bConfirmChangePassword.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(4)))), ((int)(((byte)(169)))), ((int)(((byte)(251)))));
            this.bConfirmChangePassword.AppearanceHovered.Options.UseForeColor = true;
            this.bConfirmChangePassword.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(101)))), ((int)(((byte)(151)))));
            this.bConfirmChangePassword.AppearancePressed.Options.UseForeColor = true;
            this.bConfirmChangePassword.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            this.bConfirmChangePassword.Location = new System.Drawing.Point(394, 215);
            this.bConfirmChangePassword.MaximumSize = new System.Drawing.Size(130, 0);
            this.bConfirmChangePassword.MinimumSize = new System.Drawing.Size(130, 34);
            this.bConfirmChangePassword.Name = "bConfirmChangePassword";
            this.bConfirmChangePassword.Size = new System.Drawing.Size(130, 34);
            this.bConfirmChangePassword.StyleController = this.lcChangePassword;
            this.bConfirmChangePassword.TabIndex = 26;
            this.bConfirmChangePassword.Text = "OK";
            this.bConfirmChangePassword.Click += new System.EventHandler(this._btnOk_Click);
            // 
            // teConfirmNewPassword
            // 
            this.teConfirmNewPassword.Location = new System.Drawing.Point(130, 161);
            this.teConfirmNewPassword.MinimumSize = new System.Drawing.Size(0, 34);
            this.teConfirmNewPassword.Name = "teConfirmNewPassword";
            this.teConfirmNewPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teConfirmNewPassword.Properties.Appearance.Options.UseFont = true;
            this.teConfirmNewPassword.Properties.PasswordChar = '*';
            this.teConfirmNewPassword.Size = new System.Drawing.Size(394, 34);
            this.teConfirmNewPassword.StyleController = this.lcChangePassword;
            this.teConfirmNewPassword.TabIndex = 25;
            this.teConfirmNewPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this._txtRepeatPassword_KeyPress);
            // 
            // teNewPassword
            // 
            this.teNewPassword.Location = new System.Drawing.Point(130, 107);
            this.teNewPassword.MinimumSize = new System.Drawing.Size(0, 34);
            this.teNewPassword.Name = "teNewPassword";
            this.teNewPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teNewPassword.Properties.Appearance.Options.UseFont = true;
            this.teNewPassword.Properties.PasswordChar = '*';
            this.teNewPassword.Size = new System.Drawing.Size(394, 34);
            this.teNewPassword.StyleController = this.lcChangePassword;
            this.teNewPassword.TabIndex = 24;
            // 
            // lcgChangePassword
            // 
            this.lcgChangePassword.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgChangePassword.GroupBordersVisible = false;
            this.lcgChangePassword.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciUserName,
            this.lciNewPassword,
            this.lciConfirmPassword,
            this.lciOKButton,
            this.layoutControlItem1});
            this.lcgChangePassword.Location = new System.Drawing.Point(0, 0);
            this.lcgChangePassword.Name = "Root";
            this.lcgChangePassword.Size = new System.Drawing.Size(544, 295);
            this.lcgChangePassword.TextVisible = false;
            // 
            // lciUserName
            // 
            this.lciUserName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciUserName.AppearanceItemCaption.Options.UseFont = true;
            this.lciUserName.Control = this.lblUserNameText;
            this.lciUserName.Location = new System.Drawing.Point(0, 48);
            this.lciUserName.Name = "lciUserName";
            this.lciUserName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciUserName.Size = new System.Drawing.Size(524, 39);
            this.lciUserName.Text = "Username:";
            this.lciUserName.TextSize = new System.Drawing.Size(107, 19);
            // 
            // lciNewPassword
            // 
            this.lciNewPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciNewPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciNewPassword.Control = this.teNewPassword;
            this.lciNewPassword.Location = new System.Drawing.Point(0, 87);
            this.lciNewPassword.Name = "lciNewPassword";
            this.lciNewPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciNewPassword.Size = new System.Drawing.Size(524, 54);
            this.lciNewPassword.Text = "New Password:";
            this.lciNewPassword.TextSize = new System.Drawing.Size(107, 19);
            // 
            // lciConfirmPassword
            // 
            this.lciConfirmPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciConfirmPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciConfirmPassword.Control = this.teConfirmNewPassword;
            this.lciConfirmPassword.Location = new System.Drawing.Point(0, 141);
            this.lciConfirmPassword.Name = "lciConfirmPassword";
            this.lciConfirmPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciConfirmPassword.Size = new System.Drawing.Size(524, 54);
            this.lciConfirmPassword.Text = "Repeat Password:";
            this.lciConfirmPassword.TextSize = new System.Drawing.Size(107, 19);
            // 
            // lciOKButton
            // 
            this.lciOKButton.Control = this.bConfirmChangePassword;
            this.lciOKButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.lciOKButton.Location = new System.Drawing.Point(0, 195);
            this.lciOKButton.Name = "lciOKButton";
            this.lciOKButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciOKButton.Size = new System.Drawing.Size(524, 80);
            this.lciOKButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciOKButton.TextSize = new System.Drawing.Size(0, 0);
            this.lciOKButton.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.lcHeader;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 15);
            this.layoutControlItem1.Size = new System.Drawing.Size(524, 48);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // pNewPassword
            // 
            this.pNewPassword.Controls.Add(this.lcChangePassword);
            this.pNewPassword.Location = new System.Drawing.Point(26, 31);
            this.pNewPassword.Name = "pNewPassword";
            this.pNewPassword.Size = new System.Drawing.Size(548, 299);
            this.pNewPassword.TabIndex = 34;
            // 
            // ChangePasswordScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pNewPassword);
            this.Name = "ChangePasswordScreen";
            this.Size = new System.Drawing.Size(593, 341);
            ((System.ComponentModel.ISupportInitialize)(this.lcChangePassword)).EndInit();
            this.lcChangePassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.teConfirmNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOKButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pNewPassword)).EndInit();
            this.pNewPassword.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl lcChangePassword;
        private DevExpress.XtraEditors.LabelControl lblUserNameText;
        private Controls.CustomButton bConfirmChangePassword;
        private DevExpress.XtraEditors.TextEdit teConfirmNewPassword;
        private DevExpress.XtraEditors.TextEdit teNewPassword;
        private DevExpress.XtraLayout.LayoutControlGroup lcgChangePassword;
        private DevExpress.XtraLayout.LayoutControlItem lciUserName;
        private DevExpress.XtraLayout.LayoutControlItem lciNewPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciConfirmPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciOKButton;
        private DevExpress.XtraEditors.LabelControl lcHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl pNewPassword;
    }
}
