using System.ComponentModel;
using FenlaVio.Controls;

namespace FenlaVio.Screens.Workflows
{
    internal sealed partial class LoggingNewScreen
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            this.pLoginControls = new DevExpress.XtraEditors.PanelControl();
            this.lcCredentials = new DevExpress.XtraLayout.LayoutControl();
            this.lStatus = new DevExpress.XtraEditors.LabelControl();
            this.lcResetPassword = new DevExpress.XtraEditors.LabelControl();
            this.sbConnect = new FenlaVio.Controls.CustomButton();
            this.lcNewPassword = new DevExpress.XtraEditors.LabelControl();
            this.cbServers = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lcHeader = new DevExpress.XtraEditors.LabelControl();
            this.tePassword = new DevExpress.XtraEditors.TextEdit();
            this.teConfirmPassword = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciServer = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciNewPasswordLabel = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciConfirmPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciResetPassword = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItemConfirmPassword = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciConnect = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.pLoginControls)).BeginInit();
            this.pLoginControls.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lcCredentials)).BeginInit();
            this.lcCredentials.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbServers.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConfirmPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewPasswordLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResetPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnect)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // pLoginControls
            // 
            this.pLoginControls.Appearance.Font = new System.Drawing.Font("Segoe UI", 14F);
            this.pLoginControls.Appearance.Options.UseFont = true;
            this.pLoginControls.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pLoginControls.Controls.Add(this.lcCredentials);
            this.pLoginControls.Location = new System.Drawing.Point(0, 0);
            this.pLoginControls.Margin = new System.Windows.Forms.Padding(0);
            this.pLoginControls.Name = "pLoginControls";
            this.pLoginControls.Size = new System.Drawing.Size(1015, 363);
            this.pLoginControls.TabIndex = 0;
            // 
            // lcCredentials
            // 
            this.lcCredentials.AllowCustomization = false;
            this.lcCredentials.Controls.Add(this.lStatus);
            this.lcCredentials.Controls.Add(this.lcResetPassword);
            this.lcCredentials.Controls.Add(this.sbConnect);
            this.lcCredentials.Controls.Add(this.lcNewPassword);
            this.lcCredentials.Controls.Add(this.cbServers);
            this.lcCredentials.Controls.Add(this.lcHeader);
            this.lcCredentials.Controls.Add(this.tePassword);
            this.lcCredentials.Controls.Add(this.teConfirmPassword);
            this.lcCredentials.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcCredentials.Location = new System.Drawing.Point(0, 0);
            this.lcCredentials.Name = "lcCredentials";
            this.lcCredentials.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(552, 172, 713, 477);
            this.lcCredentials.Root = this.Root;
            this.lcCredentials.Size = new System.Drawing.Size(1015, 363);
            this.lcCredentials.TabIndex = 25;
            // 
            // lStatus
            // 
            this.lStatus.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lStatus.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(134)))), ((int)(((byte)(198)))));
            this.lStatus.Appearance.Options.UseFont = true;
            this.lStatus.Appearance.Options.UseForeColor = true;
            this.lStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lStatus.LineLocation = DevExpress.XtraEditors.LineLocation.Bottom;
            this.lStatus.Location = new System.Drawing.Point(695, 70);
            this.lStatus.MinimumSize = new System.Drawing.Size(300, 0);
            this.lStatus.Name = "lStatus";
            this.lStatus.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.lStatus.Size = new System.Drawing.Size(300, 34);
            this.lStatus.StyleController = this.lcCredentials;
            this.lStatus.TabIndex = 28;
            this.lStatus.Text = "connecting...";
            // 
            // lcResetPassword
            // 
            this.lcResetPassword.AllowHtmlString = true;
            this.lcResetPassword.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lcResetPassword.Appearance.Options.UseFont = true;
            this.lcResetPassword.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lcResetPassword.Location = new System.Drawing.Point(695, 205);
            this.lcResetPassword.Name = "lcResetPassword";
            this.lcResetPassword.Size = new System.Drawing.Size(47, 19);
            this.lcResetPassword.StyleController = this.lcCredentials;
            this.lcResetPassword.TabIndex = 2;
            this.lcResetPassword.Text = "<href>Forgot?</href>";
            this.lcResetPassword.Visible = false;
            this.lcResetPassword.HyperlinkClick += new DevExpress.Utils.HyperlinkClickEventHandler(this.ResetPasswordOpenLink);
            // 
            // sbConnect
            // 
            this.sbConnect.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.sbConnect.Appearance.ForeColor = System.Drawing.Color.White;
            this.sbConnect.Appearance.Options.UseFont = true;
            this.sbConnect.Appearance.Options.UseForeColor = true;
            this.sbConnect.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            this.sbConnect.AppearanceDisabled.Options.UseForeColor = true;
            this.sbConnect.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            this.sbConnect.AppearanceHovered.Options.UseForeColor = true;
            this.sbConnect.AppearancePressed.ForeColor = System.Drawing.Color.White;
            this.sbConnect.AppearancePressed.Options.UseForeColor = true;
            this.sbConnect.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.sbConnect.Location = new System.Drawing.Point(545, 308);
            this.sbConnect.MaximumSize = new System.Drawing.Size(130, 0);
            this.sbConnect.MinimumSize = new System.Drawing.Size(130, 34);
            this.sbConnect.Name = "sbConnect";
            this.sbConnect.Size = new System.Drawing.Size(130, 34);
            this.sbConnect.StyleController = this.lcCredentials;
            this.sbConnect.TabIndex = 21;
            this.sbConnect.Text = "Connect";
            this.sbConnect.Click += new System.EventHandler(this.sbConnect_Click);
            // 
            // lcNewPassword
            // 
            this.lcNewPassword.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcNewPassword.Appearance.Options.UseFont = true;
            this.lcNewPassword.Location = new System.Drawing.Point(293, 152);
            this.lcNewPassword.Margin = new System.Windows.Forms.Padding(0);
            this.lcNewPassword.Name = "lcNewPassword";
            this.lcNewPassword.Size = new System.Drawing.Size(342, 23);
            this.lcNewPassword.StyleController = this.lcCredentials;
            this.lcNewPassword.TabIndex = 27;
            this.lcNewPassword.Text = "Create a new admin password for \"localhost\"";
            // 
            // cbServers
            // 
            this.cbServers.Location = new System.Drawing.Point(450, 73);
            this.cbServers.MaximumSize = new System.Drawing.Size(225, 0);
            this.cbServers.MinimumSize = new System.Drawing.Size(225, 34);
            this.cbServers.Name = "cbServers";
            this.cbServers.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbServers.Properties.Appearance.Options.UseFont = true;
            this.cbServers.Properties.AppearanceDropDown.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.cbServers.Properties.AppearanceDropDown.Options.UseFont = true;
            editorButtonImageOptions1.Image = FenlaVio.Properties.Resources.comboboxButton;
            this.cbServers.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(editorButtonImageOptions1, DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, null)});
            this.cbServers.Size = new System.Drawing.Size(225, 34);
            this.cbServers.StyleController = this.lcCredentials;
            this.cbServers.TabIndex = 24;
            this.cbServers.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbServers_KeyPress);
            // 
            // lcHeader
            // 
            this.lcHeader.Appearance.Font = new System.Drawing.Font("Segoe UI", 13F);
            this.lcHeader.Appearance.Options.UseFont = true;
            this.lcHeader.Location = new System.Drawing.Point(293, 25);
            this.lcHeader.Margin = new System.Windows.Forms.Padding(0);
            this.lcHeader.Name = "lcHeader";
            this.lcHeader.Size = new System.Drawing.Size(702, 23);
            this.lcHeader.StyleController = this.lcCredentials;
            this.lcHeader.TabIndex = 22;
            // 
            // tePassword
            // 
            this.tePassword.Location = new System.Drawing.Point(450, 200);
            this.tePassword.MaximumSize = new System.Drawing.Size(225, 0);
            this.tePassword.MinimumSize = new System.Drawing.Size(225, 34);
            this.tePassword.Name = "tePassword";
            this.tePassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.tePassword.Properties.Appearance.Options.UseFont = true;
            this.tePassword.Properties.PasswordChar = '*';
            this.tePassword.Properties.ValidateOnEnterKey = true;
            this.tePassword.Size = new System.Drawing.Size(225, 34);
            this.tePassword.StyleController = this.lcCredentials;
            this.tePassword.TabIndex = 1;
            this.tePassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtPassword_KeyPress);
            // 
            // teConfirmPassword
            // 
            this.teConfirmPassword.EditValue = "";
            this.teConfirmPassword.Location = new System.Drawing.Point(450, 254);
            this.teConfirmPassword.MaximumSize = new System.Drawing.Size(225, 0);
            this.teConfirmPassword.MinimumSize = new System.Drawing.Size(225, 34);
            this.teConfirmPassword.Name = "teConfirmPassword";
            this.teConfirmPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.teConfirmPassword.Properties.Appearance.Options.UseFont = true;
            this.teConfirmPassword.Properties.PasswordChar = '*';
            this.teConfirmPassword.Properties.ValidateOnEnterKey = true;
            this.teConfirmPassword.Size = new System.Drawing.Size(225, 34);
            this.teConfirmPassword.StyleController = this.lcCredentials;
            this.teConfirmPassword.TabIndex = 1;
            this.teConfirmPassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.teConfirmPassword_KeyPress);
            // 
            // Root
            // 
            this.Root.CustomizationFormText = "Root";
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciPassword,
            this.lciHeader,
            this.lciServer,
            this.lciNewPasswordLabel,
            this.lciConfirmPassword,
            this.lciResetPassword,
            this.lciStatus,
            this.emptySpaceItem1,
            this.emptySpaceItemConfirmPassword,
            this.emptySpaceItem2,
            this.lciConnect,
            this.emptySpaceItem3});
            this.Root.Location = new System.Drawing.Point(0, 0);
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1015, 363);
            this.Root.TextVisible = false;
            // 
            // lciPassword
            // 
            this.lciPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciPassword.Control = this.tePassword;
            this.lciPassword.CustomizationFormText = "Password:";
            this.lciPassword.Enabled = false;
            this.lciPassword.Location = new System.Drawing.Point(273, 180);
            this.lciPassword.Name = "lciPassword";
            this.lciPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciPassword.Size = new System.Drawing.Size(402, 54);
            this.lciPassword.Text = "Password:";
            this.lciPassword.TextSize = new System.Drawing.Size(154, 19);
            // 
            // lciHeader
            // 
            this.lciHeader.Control = this.lcHeader;
            this.lciHeader.CustomizationFormText = "lciHeader";
            this.lciHeader.Location = new System.Drawing.Point(273, 0);
            this.lciHeader.Name = "lciHeader";
            this.lciHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 15);
            this.lciHeader.Size = new System.Drawing.Size(722, 53);
            this.lciHeader.TextSize = new System.Drawing.Size(0, 0);
            this.lciHeader.TextVisible = false;
            // 
            // lciServer
            // 
            this.lciServer.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciServer.AppearanceItemCaption.Options.UseFont = true;
            this.lciServer.Control = this.cbServers;
            this.lciServer.CustomizationFormText = "Server:";
            this.lciServer.Location = new System.Drawing.Point(273, 53);
            this.lciServer.Name = "lciServer";
            this.lciServer.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciServer.Size = new System.Drawing.Size(402, 54);
            this.lciServer.Text = "Server:";
            this.lciServer.TextSize = new System.Drawing.Size(154, 19);
            // 
            // lciNewPasswordLabel
            // 
            this.lciNewPasswordLabel.Control = this.lcNewPassword;
            this.lciNewPasswordLabel.CustomizationFormText = "lciNewPasswordLabel";
            this.lciNewPasswordLabel.Location = new System.Drawing.Point(273, 107);
            this.lciNewPasswordLabel.Name = "lciNewPasswordLabel";
            this.lciNewPasswordLabel.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 35, 15);
            this.lciNewPasswordLabel.Size = new System.Drawing.Size(722, 73);
            this.lciNewPasswordLabel.TextSize = new System.Drawing.Size(0, 0);
            this.lciNewPasswordLabel.TextVisible = false;
            this.lciNewPasswordLabel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciConfirmPassword
            // 
            this.lciConfirmPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this.lciConfirmPassword.AppearanceItemCaption.Options.UseFont = true;
            this.lciConfirmPassword.Control = this.teConfirmPassword;
            this.lciConfirmPassword.CustomizationFormText = "Password:";
            this.lciConfirmPassword.Enabled = false;
            this.lciConfirmPassword.Location = new System.Drawing.Point(273, 234);
            this.lciConfirmPassword.Name = "lciConfirmPassword";
            this.lciConfirmPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciConfirmPassword.Size = new System.Drawing.Size(402, 54);
            this.lciConfirmPassword.Text = "Confirm Password:          ";
            this.lciConfirmPassword.TextSize = new System.Drawing.Size(154, 19);
            this.lciConfirmPassword.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // lciResetPassword
            // 
            this.lciResetPassword.Control = this.lcResetPassword;
            this.lciResetPassword.Enabled = false;
            this.lciResetPassword.Location = new System.Drawing.Point(675, 180);
            this.lciResetPassword.Name = "lciResetPassword";
            this.lciResetPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            this.lciResetPassword.Size = new System.Drawing.Size(320, 54);
            this.lciResetPassword.TextSize = new System.Drawing.Size(0, 0);
            this.lciResetPassword.TextVisible = false;
            // 
            // lciStatus
            // 
            this.lciStatus.Control = this.lStatus;
            this.lciStatus.Location = new System.Drawing.Point(675, 53);
            this.lciStatus.Name = "lciStatus";
            this.lciStatus.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 7, 13);
            this.lciStatus.Size = new System.Drawing.Size(320, 54);
            this.lciStatus.TextSize = new System.Drawing.Size(0, 0);
            this.lciStatus.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(675, 288);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(320, 55);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItemConfirmPassword
            // 
            this.emptySpaceItemConfirmPassword.AllowHotTrack = false;
            this.emptySpaceItemConfirmPassword.Location = new System.Drawing.Point(675, 234);
            this.emptySpaceItemConfirmPassword.Name = "emptySpaceItemConfirmPassword";
            this.emptySpaceItemConfirmPassword.Size = new System.Drawing.Size(320, 54);
            this.emptySpaceItemConfirmPassword.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(273, 343);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciConnect
            // 
            this.lciConnect.Control = this.sbConnect;
            this.lciConnect.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            this.lciConnect.CustomizationFormText = "lciConnect";
            this.lciConnect.Enabled = false;
            this.lciConnect.Location = new System.Drawing.Point(525, 288);
            this.lciConnect.Name = "lciConnect";
            this.lciConnect.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.lciConnect.Size = new System.Drawing.Size(150, 55);
            this.lciConnect.TextSize = new System.Drawing.Size(0, 0);
            this.lciConnect.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(273, 288);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(252, 55);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // LoggingNewScreen
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pLoginControls);
            this.Name = "LoggingNewScreen";
            this.Size = new System.Drawing.Size(1062, 379);
            this.Resize += new System.EventHandler(this.LoggingInScreen_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pLoginControls)).EndInit();
            this.pLoginControls.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lcCredentials)).EndInit();
            this.lcCredentials.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbServers.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tePassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.teConfirmPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciServer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciNewPasswordLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciResetPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItemConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciConnect)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl pLoginControls;
        private DevExpress.XtraEditors.TextEdit tePassword;
        private FenlaVio.Controls.CustomButton sbConnect;
        private DevExpress.XtraEditors.LabelControl lcHeader;
        private DevExpress.XtraEditors.ComboBoxEdit cbServers;
        private DevExpress.XtraEditors.LabelControl lcNewPassword;
        private DevExpress.XtraLayout.LayoutControl lcCredentials;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem lciPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciHeader;
        private DevExpress.XtraLayout.LayoutControlItem lciServer;
        private DevExpress.XtraLayout.LayoutControlItem lciNewPasswordLabel;
        private DevExpress.XtraEditors.TextEdit teConfirmPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciConfirmPassword;
        private DevExpress.XtraEditors.LabelControl lcResetPassword;
        private DevExpress.XtraLayout.LayoutControlItem lciConnect;
        private DevExpress.XtraLayout.LayoutControlItem lciResetPassword;
        private DevExpress.XtraEditors.LabelControl lStatus;
        private DevExpress.XtraLayout.LayoutControlItem lciStatus;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItemConfirmPassword;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
