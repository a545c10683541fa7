/*
 * A settings dialog that lets the logged-in user replace their password. The constructor builds
 * the controls, fills their captions from localized strings, then shows the user name and reveals
 * the buttons only when the proxy reports a login. Typing in any of the three password boxes
 * rechecks whether OK may be enabled. OK runs TryChange, which compares the typed current password
 * with the stored hash, checks that the two new entries match, and then asks the enterprise
 * service to set the new password. The dialog closes only on success; each failure shows a warning
 * and clears some of the boxes.
 */
using BranoMex.Common;
using BranoMex.Contracts;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Localization;
using DevExpress.XtraEditors.Controls;
using System;
using System.Windows.Forms;
using LayoutControl = DevExpress.XtraLayout.LayoutControl;
using LayoutControlGroup = DevExpress.XtraLayout.LayoutControlGroup;
using LayoutControlItem = DevExpress.XtraLayout.LayoutControlItem;

namespace FenlaVio.Screens.Settings
{
    public class ChangePasswordDialog : BaseFormDialog
    {
        /// <summary>
        /// Supplies localized strings, warning and info messages, and the proxy that holds the
        /// login and user configuration; every method but the designer code reads it.
        /// </summary>
        private readonly IGuiContext _context;

        private LayoutControl lcChangePassword;
        private DevExpress.XtraEditors.LabelControl lblUserNameText;
        private DevExpress.XtraEditors.TextEdit teActualPassword;
        private Controls.CustomButton bCancelPassword;
        private Controls.CustomButton bConfirmChangePassword;
        private DevExpress.XtraEditors.TextEdit teConfirmNewPassword;
        private DevExpress.XtraEditors.TextEdit teNewPassword;
        private LayoutControlGroup lcgChangePassword;
        private LayoutControlItem lciUserName;
        private LayoutControlItem lciActualPassword;
        private LayoutControlItem lciNewPassword;
        private LayoutControlItem lciConfirmPassword;
        private LayoutControlItem lciCancelButton;
        private LayoutControlItem lciOKButton;

        private System.ComponentModel.IContainer components = null;

        public ChangePasswordDialog(IGuiContext context)
        {
            _context = context;
            // Must run before LoadLanguage and LoadData, because both write to controls that are
            // created here.
            InitializeComponent();
            LoadLanguage();
            LoadData();
        }

        private void LoadLanguage()
        {
            SetTextTitle(_context.Tools.GetString(ChangePasswordScreen.Title));
            lciUserName.Text = _context.Tools.GetString(ChangePasswordControl.User);
            lciNewPassword.Text = _context.Tools.GetString(ChangePasswordControl.NewPassword);
            lciConfirmPassword.Text = _context.Tools.GetString(ChangePasswordControl.ConfirmNewPassword);
            lciActualPassword.Text = _context.Tools.GetString(ChangePasswordControl.ActualPassword);
            bConfirmChangePassword.Text = _context.Tools.GetString(Localization.Common.Ok);
            bCancelPassword.Text = _context.Tools.GetString(Localization.Common.Cancel);
        }

        private void LoadData()
        {
            // With no login, both buttons keep the hidden state set in InitializeComponent, so the
            // user can neither confirm nor cancel from the dialog itself.
            if (_context.Proxy.Login != null)
            {
                lblUserNameText.Text = _context.Proxy.Login.Value;
                ChangeButtonsVisibility(true);
            }
        }

        private void btnConfirmChangePassword_Click(object sender, EventArgs e)
        {
            // On failure the dialog stays open with the boxes already reset by TryChange, so the
            // user can retry at once.
            if (TryChange())
            {
                Close();
            }
        }

        private void ChangeButtonsVisibility(bool visible)
        {
            bConfirmChangePassword.Visible = visible;
            bCancelPassword.Visible = visible;
        }

        /// <summary>
        /// Returns true only when the service call and the configuration save and reload all
        /// finish; early returns and caught failures leave it false.
        /// </summary>
        private bool TryChange()
        {
            bool success = false;
            try
            {
                // Validate actual password
                if (!string.IsNullOrEmpty(teActualPassword.Text))
                {
                    // Reloads before reading, so the comparison uses the latest stored value
                    // rather than a cached configuration.
                    _context.Proxy.ReloadUserConfiguration();

                    var actualPassword =
                        _context.Proxy.UserConfiguration[BranoMex.Entities.Db.Config.EnterpriseUserConfigEntry.System.Password];

                    var password = new Password(teActualPassword.Text);
                    // The typed text is hashed through Password and compared ordinally with the
                    // stored entry; a mismatch clears all three boxes (mode 1), because the
                    // current password must be retyped too.
                    if (!string.Equals(actualPassword.Value, password.Hash))
                    {
                        _context.ShowWarning(ChangePasswordControl.ActualPasswordNotAccept);
                        ResetPasswordTextBoxes(1);
                        return false;
                    }
                }
                else
                {
                    _context.ShowWarning(ChangePasswordControl.ActualPasswordEmpty);
                    ResetPasswordTextBoxes(2);
                    return false;
                }

                // Validate password string equality
                if (teNewPassword.Text != teConfirmNewPassword.Text)
                {
                    _context.ShowWarning(ChangePasswordControl.WrongRepeatedPassword);
                    // Does not return here; success stays false and control falls through to the
                    // final return.
                    ResetPasswordTextBoxes(2);
                }
                else
                {
                    try
                    {
                        // Password throws PasswordNullException for an unusable value, which is
                        // caught below and treated as "new password not set".
                        var newPassword = new Password(teNewPassword.Text);

                        // A too-short password is rejected by the service and arrives as a
                        // FaultException carrying PasswordLengthError, handled by the second
                        // catch.
                        _context.Proxy.Executor.Execute(
                            (IEnterpriseService service) =>
                                service.SetNewPassword(newPassword)
                        );

                        _context.ShowInfo(ChangePasswordControl.PasswordHasBeenChanged);
                        _context.Proxy.SaveUserConfiguration();
                        _context.Proxy.ReloadUserConfiguration();
                        // Set last, so an exception from the save or reload above leaves the
                        // result false.
                        success = true;
                    }
                    catch (Password.PasswordNullException)
                    {
                        _context.ShowWarning(ChangePasswordControl.NewPasswordNotSet);
                        ResetPasswordTextBoxes(2);
                    }
                    catch (System.ServiceModel.FaultException<Password.PasswordLengthError>)
                    {
                        _context.ShowWarning(ChangePasswordControl.NewPasswordShort);
                        ResetPasswordTextBoxes(2);
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches anything else, including failures of the reload, the lookup or the
                // service call, and passes the exception text and a newline as message arguments;
                // no boxes are cleared on this path.
                _context.ShowWarning(
                    ChangePasswordControl.PasswordHasNotBeenChanged,
                    ex.Message, Environment.NewLine);
            }

            return success;
        }

        /// <summary>
        /// Mode 1 clears all three boxes and focuses the current password; mode 2 keeps the current
        /// password and focuses the new one; any other value does nothing.
        /// </summary>
        private void ResetPasswordTextBoxes(int value)
        {
            switch (value)
            {
                case 1:
                    teNewPassword.Text = string.Empty;
                    teConfirmNewPassword.Text = string.Empty;
                    teActualPassword.Text = string.Empty;
                    teActualPassword.Focus();
                    break;

                case 2:
                    teNewPassword.Text = string.Empty;
                    teConfirmNewPassword.Text = string.Empty;
                    teNewPassword.Focus();
                    break;
            }
        }

        private void btnCancelPassword_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// OK is enabled only while none of the three boxes is empty.
        /// </summary>
        private void FreeOrNotOkButton()
        {
            if (!string.IsNullOrEmpty(teActualPassword.Text) &&
               !string.IsNullOrEmpty(teConfirmNewPassword.Text) &&
               !string.IsNullOrEmpty(teNewPassword.Text))
            {
                bConfirmChangePassword.Enabled = true;
            }
            else
            {
                bConfirmChangePassword.Enabled = false;
            }
        }

        private void txtActualPassword_EditValueChanging(object sender, ChangingEventArgs e)
        {
            FreeOrNotOkButton();
        }

        private void txtConfirmNewPassword_EditValueChanging(object sender, ChangingEventArgs e)
        {
            FreeOrNotOkButton();
        }

        private void txtNewPassword_EditValueChanging(object sender, ChangingEventArgs e)
        {
            FreeOrNotOkButton();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer components, if any were created, before the base form disposes
            // itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with the buttons hidden and OK disabled, so LoadData and
        /// FreeOrNotOkButton decide when they become usable. Each password box masks its input with
        /// '*' and is hooked to a handler that updates the OK button.
        /// </summary>
        private void InitializeComponent()
        {
            lcChangePassword = new LayoutControl();
            lblUserNameText = new DevExpress.XtraEditors.LabelControl();
            teActualPassword = new DevExpress.XtraEditors.TextEdit();
            bCancelPassword = new Controls.CustomButton();
            bConfirmChangePassword = new Controls.CustomButton();
            teConfirmNewPassword = new DevExpress.XtraEditors.TextEdit();
            teNewPassword = new DevExpress.XtraEditors.TextEdit();
            lcgChangePassword = new LayoutControlGroup();
            lciUserName = new LayoutControlItem();
            lciActualPassword = new LayoutControlItem();
            lciNewPassword = new LayoutControlItem();
            lciConfirmPassword = new LayoutControlItem();
            lciCancelButton = new LayoutControlItem();
            lciOKButton = new LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(lcChangePassword)).BeginInit();
            lcChangePassword.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(teActualPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teConfirmNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(teNewPassword.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lcgChangePassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciUserName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciActualPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciNewPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciConfirmPassword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciCancelButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(lciOKButton)).BeginInit();
            SuspendLayout();
            // 
            // panelControl2
            // 
            panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            panelControl2.Appearance.Options.UseBackColor = true;
            panelControl2.Controls.Add(lcChangePassword);
            panelControl2.Size = new System.Drawing.Size(472, 304);
            // 
            // lcChangePassword
            // 
            lcChangePassword.AllowCustomization = false;
            lcChangePassword.Controls.Add(lblUserNameText);
            lcChangePassword.Controls.Add(teActualPassword);
            lcChangePassword.Controls.Add(bCancelPassword);
            lcChangePassword.Controls.Add(bConfirmChangePassword);
            lcChangePassword.Controls.Add(teConfirmNewPassword);
            lcChangePassword.Controls.Add(teNewPassword);
            lcChangePassword.Dock = System.Windows.Forms.DockStyle.Fill;
            lcChangePassword.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lcChangePassword.Location = new System.Drawing.Point(0, 0);
            lcChangePassword.Name = "lcChangePassword";
            lcChangePassword.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(432, 238, 615, 632);
            lcChangePassword.Padding = new System.Windows.Forms.Padding(20);
            lcChangePassword.Root = lcgChangePassword;
            lcChangePassword.Size = new System.Drawing.Size(472, 304);
            lcChangePassword.TabIndex = 32;
            lcChangePassword.Text = "layoutControl1";
            // 
            // lblUserNameText
            // 
            lblUserNameText.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lblUserNameText.Location = new System.Drawing.Point(198, 30);
            lblUserNameText.Name = "lblUserNameText";
            lblUserNameText.Size = new System.Drawing.Size(76, 19);
            lblUserNameText.StyleController = lcChangePassword;
            lblUserNameText.TabIndex = 30;
            lblUserNameText.Text = "lblUsername";
            // 
            // teActualPassword
            // 
            teActualPassword.Location = new System.Drawing.Point(198, 69);
            teActualPassword.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            teActualPassword.MinimumSize = new System.Drawing.Size(0, 34);
            teActualPassword.Name = "teActualPassword";
            teActualPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            teActualPassword.Properties.Appearance.Options.UseFont = true;
            teActualPassword.Properties.PasswordChar = '*';
            teActualPassword.Size = new System.Drawing.Size(241, 34);
            teActualPassword.StyleController = lcChangePassword;
            teActualPassword.TabIndex = 22;
            teActualPassword.EditValueChanging += new ChangingEventHandler(this.txtActualPassword_EditValueChanging);
            // 
            // bCancelPassword
            // 
            bCancelPassword.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            bCancelPassword.Appearance.ForeColor = System.Drawing.Color.FromArgb(3, 133, 198);
            bCancelPassword.Appearance.Options.UseFont = true;
            bCancelPassword.Appearance.Options.UseForeColor = true;
            bCancelPassword.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(203, 232, 249);
            bCancelPassword.AppearanceDisabled.Options.UseForeColor = true;
            bCancelPassword.AppearanceHovered.ForeColor = System.Drawing.Color.FromArgb(4, 169, 251);
            bCancelPassword.AppearanceHovered.Options.UseForeColor = true;
            bCancelPassword.AppearancePressed.ForeColor = System.Drawing.Color.FromArgb(2, 101, 151);
            bCancelPassword.AppearancePressed.Options.UseForeColor = true;
            bCancelPassword.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            bCancelPassword.Location = new System.Drawing.Point(309, 236);
            bCancelPassword.MaximumSize = new System.Drawing.Size(130, 0);
            bCancelPassword.MinimumSize = new System.Drawing.Size(130, 34);
            bCancelPassword.Name = "bCancelPassword";
            bCancelPassword.Size = new System.Drawing.Size(130, 34);
            bCancelPassword.StyleController = lcChangePassword;
            bCancelPassword.TabIndex = 28;
            bCancelPassword.Text = "Cancel";
            bCancelPassword.Visible = false;
            bCancelPassword.Click += new EventHandler(this.btnCancelPassword_Click);
            // 
            // bConfirmChangePassword
            // 
            bConfirmChangePassword.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            bConfirmChangePassword.Appearance.ForeColor = System.Drawing.Color.White;
            bConfirmChangePassword.Appearance.Options.UseFont = true;
            bConfirmChangePassword.Appearance.Options.UseForeColor = true;
            bConfirmChangePassword.AppearanceDisabled.ForeColor = System.Drawing.Color.White;
            bConfirmChangePassword.AppearanceDisabled.Options.UseForeColor = true;
            bConfirmChangePassword.AppearanceHovered.ForeColor = System.Drawing.Color.White;
            bConfirmChangePassword.AppearanceHovered.Options.UseForeColor = true;
            bConfirmChangePassword.AppearancePressed.ForeColor = System.Drawing.Color.White;
            bConfirmChangePassword.AppearancePressed.Options.UseForeColor = true;
            bConfirmChangePassword.Enabled = false;
            bConfirmChangePassword.Location = new System.Drawing.Point(159, 236);
            bConfirmChangePassword.MaximumSize = new System.Drawing.Size(130, 0);
            bConfirmChangePassword.MinimumSize = new System.Drawing.Size(130, 34);
            bConfirmChangePassword.Name = "bConfirmChangePassword";
            bConfirmChangePassword.Size = new System.Drawing.Size(130, 34);
            bConfirmChangePassword.StyleController = lcChangePassword;
            bConfirmChangePassword.TabIndex = 26;
            bConfirmChangePassword.Text = "OK";
            bConfirmChangePassword.Click += new EventHandler(this.btnConfirmChangePassword_Click);
            // 
            // teConfirmNewPassword
            // 
            teConfirmNewPassword.Location = new System.Drawing.Point(198, 177);
            teConfirmNewPassword.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            teConfirmNewPassword.MinimumSize = new System.Drawing.Size(0, 34);
            teConfirmNewPassword.Name = "teConfirmNewPassword";
            teConfirmNewPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            teConfirmNewPassword.Properties.Appearance.Options.UseFont = true;
            teConfirmNewPassword.Properties.PasswordChar = '*';
            teConfirmNewPassword.Size = new System.Drawing.Size(241, 34);
            teConfirmNewPassword.StyleController = lcChangePassword;
            teConfirmNewPassword.TabIndex = 25;
            teConfirmNewPassword.EditValueChanging += new ChangingEventHandler(this.txtConfirmNewPassword_EditValueChanging);
            // 
            // teNewPassword
            // 
            teNewPassword.Location = new System.Drawing.Point(198, 123);
            teNewPassword.Margin = new System.Windows.Forms.Padding(5, 3, 3, 3);
            teNewPassword.MinimumSize = new System.Drawing.Size(0, 34);
            teNewPassword.Name = "teNewPassword";
            teNewPassword.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            teNewPassword.Properties.Appearance.Options.UseFont = true;
            teNewPassword.Properties.PasswordChar = '*';
            teNewPassword.Size = new System.Drawing.Size(241, 34);
            teNewPassword.StyleController = lcChangePassword;
            teNewPassword.TabIndex = 24;
            teNewPassword.EditValueChanging += new ChangingEventHandler(this.txtNewPassword_EditValueChanging);
            // 
            // lcgChangePassword
            // 
            lcgChangePassword.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            lcgChangePassword.GroupBordersVisible = false;
            lcgChangePassword.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            lciUserName,
            lciActualPassword,
            lciNewPassword,
            lciConfirmPassword,
            lciCancelButton,
            lciOKButton});
            lcgChangePassword.Location = new System.Drawing.Point(0, 0);
            lcgChangePassword.Name = "Root";
            lcgChangePassword.OptionsItemText.TextToControlDistance = 20;
            lcgChangePassword.Padding = new DevExpress.XtraLayout.Utils.Padding(23, 23, 20, 23);
            lcgChangePassword.Size = new System.Drawing.Size(472, 304);
            lcgChangePassword.TextVisible = false;
            // 
            // lciUserName
            // 
            lciUserName.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lciUserName.AppearanceItemCaption.Options.UseFont = true;
            lciUserName.Control = lblUserNameText;
            lciUserName.Location = new System.Drawing.Point(0, 0);
            lciUserName.Name = "lciUserName";
            lciUserName.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciUserName.Size = new System.Drawing.Size(426, 39);
            lciUserName.Text = "Username:";
            lciUserName.TextSize = new System.Drawing.Size(145, 19);
            // 
            // lciActualPassword
            // 
            lciActualPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lciActualPassword.AppearanceItemCaption.Options.UseFont = true;
            lciActualPassword.Control = teActualPassword;
            lciActualPassword.Location = new System.Drawing.Point(0, 39);
            lciActualPassword.Name = "lciActualPassword";
            lciActualPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciActualPassword.Size = new System.Drawing.Size(426, 54);
            lciActualPassword.Text = "Actual Password:";
            lciActualPassword.TextSize = new System.Drawing.Size(145, 19);
            // 
            // lciNewPassword
            // 
            lciNewPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lciNewPassword.AppearanceItemCaption.Options.UseFont = true;
            lciNewPassword.Control = teNewPassword;
            lciNewPassword.Location = new System.Drawing.Point(0, 93);
            lciNewPassword.Name = "lciNewPassword";
            lciNewPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciNewPassword.Size = new System.Drawing.Size(426, 54);
            lciNewPassword.Text = "New Password:";
            lciNewPassword.TextSize = new System.Drawing.Size(145, 19);
            // 
            // lciConfirmPassword
            // 
            lciConfirmPassword.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            lciConfirmPassword.AppearanceItemCaption.Options.UseFont = true;
            lciConfirmPassword.Control = teConfirmNewPassword;
            lciConfirmPassword.Location = new System.Drawing.Point(0, 147);
            lciConfirmPassword.Name = "lciConfirmPassword";
            lciConfirmPassword.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            lciConfirmPassword.Size = new System.Drawing.Size(426, 54);
            lciConfirmPassword.Text = "Confirm New Password:";
            lciConfirmPassword.TextSize = new System.Drawing.Size(145, 19);
            // 
            // lciCancelButton
            // 
            lciCancelButton.Control = bCancelPassword;
            lciCancelButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lciCancelButton.Location = new System.Drawing.Point(276, 201);
            lciCancelButton.Name = "lciCancelButton";
            lciCancelButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            lciCancelButton.Size = new System.Drawing.Size(150, 60);
            lciCancelButton.TextSize = new System.Drawing.Size(0, 0);
            lciCancelButton.TextVisible = false;
            // 
            // lciOKButton
            // 
            lciOKButton.Control = bConfirmChangePassword;
            lciOKButton.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lciOKButton.Location = new System.Drawing.Point(0, 201);
            lciOKButton.Name = "lciOKButton";
            lciOKButton.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 15, 10);
            lciOKButton.Size = new System.Drawing.Size(276, 60);
            lciOKButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            lciOKButton.TextSize = new System.Drawing.Size(0, 0);
            lciOKButton.TextVisible = false;
            // 
            // ChangePasswordDialog
            // 
            Appearance.BackColor = System.Drawing.Color.LightGray;
            Appearance.Options.UseBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(478, 359);
            Name = "ChangePasswordDialog";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "ChangePasswordDialog";
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(lcChangePassword)).EndInit();
            lcChangePassword.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(teActualPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teConfirmNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(teNewPassword.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lcgChangePassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciUserName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciActualPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciNewPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciConfirmPassword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciCancelButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(lciOKButton)).EndInit();
            ResumeLayout(false);
        }
    }
}
