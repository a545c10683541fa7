/*
 * Lets the logged-in user set a new password by typing it twice. The OK button and the Enter key
 * in the repeat field both go through TryLogin, which advances the workflow only when Check
 * returns true. OnCheck cancels whenever TryChange fails. TryChange compares the two entries,
 * sends the new password to the service, and turns known failures into warnings. On any other
 * error it offers a retry, and declining cancels the whole workflow.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using BranoMex.Common;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using DevExpress.XtraEditors;

namespace FenlaVio.Screens.Workflows
{
    internal sealed partial class ChangePasswordScreen : Screen
    {
        private readonly Workflow.WorkflowManager _manager;

        public ChangePasswordScreen(Workflow.WorkflowManager manager) : base(manager.GuiContext)
        {
            InitializeComponent();
            _manager = manager;
            // The login is read once at construction and is not refreshed afterwards.
            lblUserNameText.Text = GuiContext.Proxy.Login.Value;
        }

        protected override void LoadLanguage()
        {
            Text = GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.Title);
            lcHeader.Text = GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.Description);
            lciUserName.Text = GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.UserName);
            lciNewPassword.Text = GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.NewPassword);
            lciConfirmPassword.Text = GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.RepeatPassword);
            bConfirmChangePassword.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Ok);
        }

        protected override void OnCheck(CancelEventArgs args)
        {
            base.OnCheck(args);
            args.Cancel = !TryChange();
        }

        private bool TryChange()
        {
            var result = false;

            // The comparison is ordinal and case-sensitive. On a mismatch, both fields are
            // cleared, focus goes back to the first field, and no service call is made.
            if (!teNewPassword.Text.Equals(teConfirmNewPassword.Text))
            {
                GuiContext.ShowWarning(FenlaVio.Localization.ChangePasswordScreen.WrongRepeatedPassword);
                teNewPassword.Text = string.Empty;
                teConfirmNewPassword.Text = string.Empty;
                teNewPassword.Select();
            }
            else
            {
                try
                {
                    // The specific catches come before the general Exception catch, so these two
                    // cases show warnings instead of the retry prompt.
                    var newPassword = new Password(teNewPassword.Text);
                    GuiContext.Proxy.Executor.Execute(service => service.SetNewPassword(newPassword));
                    GuiContext.ShowInfo(FenlaVio.Localization.ChangePasswordScreen.PasswordSuccessfull);
                    result = true;
                }
                catch (Password.PasswordNullException)
                {
                    GuiContext.ShowWarning(GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.NewPasswordEmtpy));
                }
                catch (FaultException<Password.PasswordLengthError>)
                {
                    // A length rejection arrives as a typed service fault carrying
                    // PasswordLengthError.
                    GuiContext.ShowWarning(GuiContext.Tools.GetString(FenlaVio.Localization.ChangePasswordScreen.NewPasswordShort));
                }
                catch (Exception ex)
                {
                    // If the user declines the retry, _manager.Cancel ends the workflow. Either
                    // way result stays false, so the check is cancelled.
                    if (!GuiContext.AskUserRetry(FenlaVio.Localization.ChangePasswordScreen.PasswordHasNotBeenChanged, ex.Message, Environment.NewLine))
                    {
                        _manager.Cancel();
                    }
                }
            }

            return result;
        }

        public override System.Windows.Forms.Control FirstControl
        {
            get { return teNewPassword; }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The null-conditional covers a resize that happens before InitializeComponent has
            // created the panel.
            pNewPassword?.CentreInParent();
        }

        private void _btnOk_Click(object sender, EventArgs e)
        {
            // Both fields must be non-empty before any check runs. Otherwise only a warning is
            // shown.
            if (!string.IsNullOrEmpty(teNewPassword.Text) && !string.IsNullOrEmpty(teConfirmNewPassword.Text))
            {
                TryLogin();
                // Runs after TryLogin whether or not the check succeeded.
                GuiContext.Proxy.ReloadUserConfiguration();
            }
            else
            {
                GuiContext.ShowWarning(FenlaVio.Localization.Common.EmptyPasswordExpired, GuiContext.LORDEMEXName);
            }
        }

        private void TryLogin()
        {
            // _manager.Next is called only when Check returns true.
            GuiContext.Try(() => { if (Check()) _manager.Next(); });
        }

        private void _txtRepeatPassword_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Unlike the OK button, Enter skips the empty-field test and does not reload the user
            // configuration.
            if (e.KeyChar == Convert.ToChar(System.Windows.Forms.Keys.Enter))
            {
                TryLogin();
            }
        }
    }
}
