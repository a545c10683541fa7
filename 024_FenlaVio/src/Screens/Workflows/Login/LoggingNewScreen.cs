/*
 * Runs the login screen: the user picks a server, a server-state watcher reports whether that
 * server can be reached, and the user then logs in with a password or, if the server is on its
 * first run, creates a new admin password. The constructor queues a ServerStateWatcher whose
 * callback goes through ApplyServerState, which sets the status label and enables or disables the
 * inputs. LoadData fills the server list and starts UpdateFirstStart on the thread pool; that loop
 * re-reads the first-run flag and switches the confirm-password layout on the UI thread. TryLogin
 * runs Check, which calls OnCheck. On success it sets _stopEvent, which stops both the watcher
 * callbacks and the loop, and the loop then applies the update settings.
 */
namespace FenlaVio.Screens.Workflows.Login
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.ServiceModel;
    using System.Threading;
    using System.Windows.Forms;
    using BranoMex.Autoupdate.Manager;
    using BranoMex.Common;
    using BranoMex.Contracts;
    using BranoMex.Client;
    using BranoMex.Entities;
    using BranoMex.Entities.Communication;
    using BranoMex.Entities.Db.Config;
    using BranoMex.Log;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using Gui.Controls.Extensions;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using System.Collections.Generic;
    using DevExpress.Mvvm;
    using FenlaVio.Controls;
    using FenlaVio.Context;
    using FenlaVio.Dialogs;
    using FenlaVio.Helpers;
    using FenlaVio.Properties;
    using FenlaVio.Workflow;
    using DevExpress.XtraEditors.Repository;
    using FenlaVio.Workflow.Definitions;

    internal sealed partial class LoggingNewScreen : LoginScreen
    {
        #region Private fields

        /// <summary>
        /// Timeout in milliseconds for each WaitAny in UpdateFirstStart; with no handle signalled,
        /// the loop re-reads the first-run flag every 3000 ms.
        /// </summary>
        private const int CHECK_SERVER_STATUS_TIME = 3000;

        private readonly WorkflowManager _manager;
        private readonly LoginActivity _activity;
        /// <summary>
        /// Server names offered by cbServers. LoadData fills it from ProxyParameters.Servers, and
        /// OnCheck appends a newly typed name. It stays null until LoadData runs.
        /// </summary>
        private List<string> _servers;
        /// <summary>
        /// Set by TryLogin once the login check passes. It ends the UpdateFirstStart loop and makes
        /// OnStateWatcherStateChanged ignore any later state. No shown code resets it.
        /// </summary>
        private readonly ManualResetEvent _stopEvent;
        /// <summary>
        /// Wakes UpdateFirstStart early, so the first-run flag is read without waiting out the 3000
        /// ms timeout. The loop resets it each time it wakes on it.
        /// </summary>
        private readonly ManualResetEvent _immediatelyCheckServerEvent;
        /// <summary>
        /// True while the selected server reports its first run. It makes GetInputErrors require
        /// the confirm box to match and makes OnCheck set a new password. It is written by the
        /// background loop and by ChangeServer.
        /// </summary>
        private bool _firstConnectionToServer;

        /// <summary>
        /// Created on a queued thread, so it can still be null when TryLogin or ChangeServer run;
        /// both check for that.
        /// </summary>
        private ServerStateWatcher _watcher;
        #endregion Private fields
        #region Ctor
        public LoggingNewScreen(WorkflowManager manager)
            : base(manager.GuiContext)
        {
            InitializeComponent();

            _manager = manager;
            _activity = ((StartUp)_manager.Workflow).LoggingInActivity;
            // The panel stays hidden until LoadData has filled the server list.
            pLoginControls.Visible = false;
            _stopEvent = new ManualResetEvent(false);
            _immediatelyCheckServerEvent = new ManualResetEvent(false);

            // The watcher is built off the UI thread, so its callbacks reach controls only through
            // ChangeGuiControls in ApplyServerState.
            GuiContext.Tools.QueueThread(_ => _watcher = new ServerStateWatcher(GuiContext.Proxy, GuiContext.Tools, OnStateWatcherStateChanged), null);
        }
        #endregion Ctor

        #region Private methods
        private void UpdateFirstStart()
        {
            // Handles are found again with Array.IndexOf. On timeout, WaitAny returns
            // WaitHandle.WaitTimeout, which matches no index and falls through to the first-run
            // check. If several handles are set, the lowest index wins, so _stopEvent beats the
            // immediate-check event.
            var waitHandles = new[] { _stopEvent, _immediatelyCheckServerEvent,GuiContext.Tools.ShutdownHandle};

            while (true)
            {
                int result = ManualResetEvent.WaitAny(waitHandles, CHECK_SERVER_STATUS_TIME);
                // On shutdown the loop ends without applying any update settings.
                if (result == Array.IndexOf(waitHandles, GuiContext.Tools.ShutdownHandle))
                    break; 

                if (result == Array.IndexOf(waitHandles, _stopEvent))
                {
                    // Reached once, after a successful login: update feed and proxy settings are
                    // read from the server's application configuration and handed to the update
                    // manager.
                    Configuration<ApplicationConfigEntry> applicationConfig = GuiContext.Proxy.Executor.Execute(s => s.GetApplicationConfiguration());
                    var updateManager = ServiceContainer.Default.GetService<IUpdateManager>();

                    updateManager.UpdateSettings(
                        applicationConfig[ApplicationConfigEntry.Update.Feed].Value,
                        Convert.ToBoolean(applicationConfig[ApplicationConfigEntry.Proxy.IsUsed].Value),
                        applicationConfig[ApplicationConfigEntry.Proxy.Address].Value,
                        applicationConfig[ApplicationConfigEntry.Proxy.Username].Value,
                        applicationConfig[ApplicationConfigEntry.Proxy.Password].Value);

                    var updateSettings = ServiceContainer.Default.GetService<IGuiUpdateSettings>();
                    // The version dialog appears at most once per update, because
                    // FirstStartAfterUpdate is cleared whether or not VersonUpdatedDoNotShow
                    // suppressed the dialog.
                    if (updateSettings.FirstStartAfterUpdate)
                    {
                        if (!Settings.Default.VersonUpdatedDoNotShow)
                        {
                            // The dialog is a control, so it is created and shown on the UI
                            // thread.
                            GuiContext.ChangeGuiControls(_ =>
                            {
                                using (var dlg = new VersionUpdatedDialog(GuiContext, Localization.Common.Title))
                                {
                                    FormsHelper.ShowChildDialog(dlg);
                                }
                            }, null);
                        }
                        updateSettings.FirstStartAfterUpdate = false;
                    }

                    break;
                }

                if (result == Array.IndexOf(waitHandles, _immediatelyCheckServerEvent))
                {
                    // A manual-reset event stays signalled; without this reset, every WaitAny
                    // would return at once and the loop would spin.
                    _immediatelyCheckServerEvent.Reset();
                }
                
                var isNewVersion = IsFirstRun();
                // The layout is rebuilt only when the flag changes. For example, false to true
                // shows the confirm field once, not on every 3-second pass.
                if(isNewVersion == _firstConnectionToServer)
                    continue;
                _firstConnectionToServer = isNewVersion;
                GuiContext.ChangeGuiControls(a =>
                {
                    ConfigureFirstRun(_firstConnectionToServer);
                }, null);
            }
        }

        /// <summary>
        /// Shows or hides the new-password label, the confirm field and its spacer together, and
        /// refills the label with the server name. The reset-password link is hidden while a
        /// first-run password is being created.
        /// </summary>
        private void ConfigureFirstRun(bool firstRun)
        {

            LayoutVisibility visibilityState = LayoutVisibility.Never;
            if (firstRun)
                visibilityState = LayoutVisibility.Always;
            lciNewPasswordLabel.Visibility = visibilityState;
            lciConfirmPassword.Visibility = visibilityState;
            emptySpaceItemConfirmPassword.Visibility = visibilityState;
            // The text is formatted with the combo's current EditValue, so the label names the
            // server that is selected at the time of the call.
            lcNewPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.CreatePassword, cbServers.EditValue);

            lciResetPassword.ContentVisible = !firstRun;
        }

        /// <summary>
        /// Each failure shows a message and then throws, so TryLogin never reaches _stopEvent.Set
        /// or _manager.Next. The sequence is input checks, server state, first-run password change,
        /// then login through _activity.Initialize.
        /// </summary>
        protected override void OnCheck(CancelEventArgs args)
        {
            base.OnCheck(args);
            // Copies the typed password into the identification before any check runs; a password
            // the Password type rejects stops the login here.
            SetIdentificationValues(_activity.Identification);
            _activity.Culture = GuiContext.Tools.Culture;
            string errorMsg;
            try
            {


                errorMsg = GetInputErrors();
                if (!string.IsNullOrWhiteSpace(errorMsg))
                {
                    ShowErrorLogin(errorMsg);
                    throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                }

                // A new server name is remembered once; Contains skips exact duplicates before the
                // list is stored back in ProxyParameters.
                ProxyParameters.ServerName = cbServers.EditValue.ToString();
                if (!_servers.Contains(cbServers.EditValue.ToString()))
                    _servers.Add(cbServers.EditValue.ToString());
                ProxyParameters.Servers = _servers;


                // A fresh server state is fetched at click time, independent of the watcher's last
                // report.
                var checker = new ServerStateChecker(GuiContext.Proxy);
                var state = checker.GetState();
                if (state.ErrorCode != ServerStateErrorCode.OK)
                {
                    var errorMessage = GetServerErrorMessage(state);
                    ShowErrorLogin(errorMessage);
                    throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                    
                }

                if (_firstConnectionToServer)
                {
                    errorMsg = SetNewPassword(tePassword.Text);

                    if (!string.IsNullOrWhiteSpace(errorMsg))
                    {
                        ShowErrorLogin(errorMsg);
                        throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                    }

                    // SetNewPassword left the default "admin" password in the identification, so
                    // the typed password is copied back in before the real login below.
                    SetIdentificationValues(_activity.Identification);
                }

                // Only a Complete result counts as a login; any other result focuses the password
                // box and fails.
                if (_activity.Initialize(_manager) != WorkflowActivityValidationResult.Complete)
                {
                    ShowErrorLogin(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                    tePassword.Focus();
                    throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                }
            }
            finally
            {
                // Runs in the finally block, so both password boxes are wiped and focus returns to
                // the password box after success and after errors thrown inside the try.
                ClearTextBoxes();
            }
        }

        /// <summary>
        /// Logs in with the default "admin" password, then asks the server to set the typed
        /// password and reloads the user configuration. It returns null on success or a localized
        /// message: the default password was rejected, the new password is missing, or the server
        /// rejected its length.
        /// </summary>
        private string SetNewPassword(string password)
        {
            string errorMsg = null;
            try
            {
                Password newPassword = new Password(password);
                Password defaultPassword = new Password("admin");
                _activity.Identification.Password = defaultPassword;
                if (_activity.Initialize(_manager) == WorkflowActivityValidationResult.Complete)
                {
                    GuiContext.Proxy.Executor.Execute(service => service.SetNewPassword(newPassword));
                    GuiContext.Proxy.ReloadUserConfiguration();
                }
                else
                {
                    errorMsg = GuiContext.Tools.GetString(Localization.LoggingNewScreen.DefaultPasswordWrong);
                }
            }
            catch (Password.PasswordNullException)
            {
                errorMsg = GuiContext.Tools.GetString(Localization.LoggingNewScreen.NewPasswordNotSet);
            }
            catch (FaultException<Password.PasswordLengthError>)
            {
                // The length rule is enforced by the service and arrives as a WCF fault, not as a
                // local exception.
                errorMsg = GuiContext.Tools.GetString(Localization.LoggingNewScreen.NewPasswordShort);
            }
            return errorMsg;
        }

        /// <summary>
        /// The first failing check wins: empty server, then empty password, then, only on first
        /// run, a mismatch. For example, "a" and "b" on first run give WrongRepeatedPassword, but
        /// outside first run they give null.
        /// </summary>
        private string GetInputErrors()
        {
            string errorMsg = null;
            if (string.IsNullOrWhiteSpace(cbServers.EditValue.ToString()))
            {
                errorMsg = GuiContext.Tools.GetString(Localization.LoggingNewScreen.EmptyServer);
            }
            else if (string.IsNullOrWhiteSpace(tePassword.Text))
            {
                errorMsg = GuiContext.Tools.GetString(Localization.LoggingNewScreen.EmptyPassword);
            }
            else if(_firstConnectionToServer)
            {
                if(tePassword.Text != teConfirmPassword.Text)
                    errorMsg = GuiContext.Tools.GetString(Localization.LoggingNewScreen.WrongRepeatedPassword);
            }
            return errorMsg;
        }

        private void ShowErrorLogin(string message)
        {
            GuiContext.ShowError(message);
        }

        /// <summary>
        /// Maps a server state to the error shown at login. Unlike ApplyServerState, it has a case
        /// for ActiveDirectoryReachedTimeout, whose message includes the selected server.
        /// </summary>
        private string GetServerErrorMessage(ServerState state)
        {
            switch (state.ErrorCode)
            {
                case ServerStateErrorCode.ServerIsInitializing:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerIsInitializing);
                case ServerStateErrorCode.ServerClosed:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerIsClosed);
                case ServerStateErrorCode.ServerDoesNotResponse:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerIsUnreachable);
                case ServerStateErrorCode.ActiveDirectoryReachedTimeout:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.HostIsUnreachable,cbServers.EditValue);
                case ServerStateErrorCode.DoesNotResponse:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerDoesNotResponse);
                case ServerStateErrorCode.OK:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.LoggingIn);
                default:
                    return GuiContext.Tools.GetString(Localization.LoggingNewScreen.Connecting);
            }
        }

        /// <summary>
        /// The order matters. _stopEvent is set before the watcher is disposed, so a late callback
        /// is ignored. Setting it also lets UpdateFirstStart finish, and only then does the
        /// workflow advance.
        /// </summary>
        private void TryLogin()
        {
            GuiContext.Try(() =>
            {
                if (!Check())
                    return;
                _stopEvent.Set();
                _watcher?.Dispose();
                _manager.Next();
            }); 

        }


        #endregion Private methods
        #region Implemented abstract members of LoginScreen

        protected override void LoadLanguage()
        {
            lciServer.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Server);
            lciPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Password);
            lciConfirmPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ConfirmPassword);
            hlResetPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ResetPassword);
            sbConnect.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Connect);
            lStatus.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Connecting);
            lcNewPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.NewPasswordForLocalhost);

            lcHeader.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ConnectWithEECserver);

            Root.CustomizationFormText = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Root);
        }
        
        /// <summary>
        /// Reads the flag on every call. Any exception, such as a missing entry or text that
        /// bool.Parse rejects, yields false, which keeps the normal login layout.
        /// </summary>
        private bool IsFirstRun()
        {
            bool isFirstRun;
            try
            {
                isFirstRun = bool.Parse(GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value);
            }
            catch (Exception)
            {
                isFirstRun = false;
            }
            return isFirstRun;
        }
        /// <summary>
        /// Adds the current server if it is missing so it can be selected, and starts in the normal
        /// layout. It then starts the background loop and signals it at once, so the first-run
        /// check does not wait 3000 ms.
        /// </summary>
        protected override void LoadData()
        {
            pLoginControls.Visible = true;
            var currentServer = ProxyParameters.ServerName;
            _servers = ProxyParameters.Servers;
            if (!_servers.Contains(currentServer))
                _servers.Add(currentServer);
            cbServers.Properties.Items.AddRange(_servers);
            cbServers.SelectedItem = currentServer;
            ConfigureFirstRun(false);
            ThreadPool.QueueUserWorkItem(_=>UpdateFirstStart());
            _immediatelyCheckServerEvent.Set();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The null check covers a resize that arrives before the designer has created the
            // panel.
            pLoginControls?.CentreInParent();
        }

        /// <summary>
        /// Any failure building the Password is logged and rethrown, which aborts OnCheck.
        /// </summary>
        private void SetIdentificationValues(IdentificationInfo identificationInfo)
        {
            try
            {
                var password = new Password(tePassword.Text);
                identificationInfo.Password = password;
            }
            catch (Exception e)
            {
                GuiContext.TryLogException(e);
                throw;
            }
        }

        private void ClearTextBoxes()
        {
            tePassword.Text = string.Empty;
            teConfirmPassword.Text = string.Empty;
            tePassword.Focus();
        }
        #endregion Implemented abstract members of LoginScreen

        #region Implemented abstract members of ShellScreenBase

        public override Control FirstControl
        {
            get { return tePassword; }
        }

        #endregion Implemented abstract members of ShellScreenBase
        #region Form events   
        /// <summary>
        /// Enter in the password box logs in, the same as clicking Connect.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TryLogin();
            }
        }

        /// <summary>
        /// Keeps the caret in the password box after each resize.
        /// </summary>
        private void LoggingInScreen_Resize(object sender, EventArgs e)
        {
            tePassword.Focus();
        }

        private void ResetPasswordOpenLink(object sender, OpenLinkEventArgs e)
        {
            // The server is checked again before any question is asked, so a reset is never
            // offered against a server in an error state.
            var checker = new ServerStateChecker(GuiContext.Proxy);
            var state = checker.GetState();

            if (state.ErrorCode != ServerStateErrorCode.OK)
            {
                var errorMessage = GetServerErrorMessage(state);
                ShowErrorLogin(errorMessage);
                return;
            }

            if (!GuiContext.AskUserAction(Localization.LoggingNewScreen.DoYoWantToResetPassword))
                return;
            var identificationInfo = _activity.Identification;
            // The reset runs for the login already held in the activity's identification, while a
            // wait dialog is shown.
            WaitDialog.Show(Localization.Common.PleaseWait, ev => GuiContext.Proxy.Executor.Execute(service => service.ResetPassword(identificationInfo.Login)), GuiContext);
        }
        private void sbConnect_Click(object sender, EventArgs e)
        {
            TryLogin();
        }
        #endregion From events
        /// <summary>
        /// Runs on Enter in the server combo and ignores blank text. It disables the inputs, shows
        /// "connecting", points the proxy at the new server and replaces the watcher. Resetting the
        /// first-run flag to false and waking the loop makes the loop show the confirm fields again
        /// if the new server is on its first run.
        /// </summary>
        private void ChangeServer()
        {
            if (string.IsNullOrWhiteSpace(cbServers.EditValue.ToString()))
                return ;
            ConfigureFirstRun(false);
            EnableConnectionToServer(false);
            SetStatus(GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusConnecting),Settings.Default.ForeColor);
            ProxyParameters.ServerName = cbServers.EditValue.ToString();
            GuiContext.Proxy.ReInitialize();
            if (_watcher != null)
            {
                _watcher.Dispose();
                _watcher = null;
            }
            GuiContext.Tools.QueueThread(_ => _watcher = new ServerStateWatcher(GuiContext.Proxy, GuiContext.Tools, OnStateWatcherStateChanged), null);
            _firstConnectionToServer = false;
            _immediatelyCheckServerEvent.Set();
        }

        /// <summary>
        /// Maps the state to a status text and colour, and only OK enables the inputs. Codes
        /// without a case, such as ActiveDirectoryReachedTimeout, show "connecting" in dark gray
        /// with the inputs disabled.
        /// </summary>
        private void ApplyServerState(ServerState state)
        {
            string message;
            bool bLoginEnabled = false;
            var statusColor = Color.FromArgb(64,64,64);
            switch (state.ErrorCode)
            {
                case ServerStateErrorCode.ServerIsInitializing:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusIsInitializing);
                    statusColor = Color.FromArgb(0,134,198);
                    break;
                case ServerStateErrorCode.ServerClosed:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusClosed);
                    statusColor = Color.Red;
                    break;
                case ServerStateErrorCode.ServerDoesNotResponse:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusIsUnreachable);
                    statusColor =Color.Red;
                    break;
                case ServerStateErrorCode.DoesNotResponse:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusNotResponse);
                    statusColor = Color.Red;
                    break;
                case ServerStateErrorCode.OK:
                    bLoginEnabled = true;
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusConnected);
                    statusColor = Color.FromArgb(117, 181, 83);
                    break;
                default:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusConnecting);
                    break;
            }

            // The callback can arrive off the UI thread, so both updates are marshalled.
            GuiContext.ChangeGuiControls(m => SetStatus(message, statusColor), null);

            GuiContext.ChangeGuiControls(m => EnableConnectionToServer(bLoginEnabled), null);
            
        }

        private void OnStateWatcherStateChanged(ServerStateChangedEventArgs args)
        {
            // WaitOne(0) only polls; once login has begun, late watcher reports no longer touch
            // the controls.
            if (_stopEvent.WaitOne(0))
                return;

            ApplyServerState(args.NewState);
        }

        private void SetStatus(string message, Color messageColor)
        {
            lStatus.Text = message;
            lStatus.ForeColor = messageColor;
        }

        /// <summary>
        /// Toggles all four login items together; the designer starts them disabled until a server
        /// reports OK.
        /// </summary>
        private void EnableConnectionToServer(bool enableConnection)
        {
            lciConnect.Enabled = enableConnection;
            lciPassword.Enabled = enableConnection;
            lciResetPassword.Enabled = enableConnection;
            lciConfirmPassword.Enabled = enableConnection;
           
        }

        private void teConfirmPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TryLogin();
            }
        }

        /// <summary>
        /// Enter in the server combo switches servers instead of logging in.
        /// </summary>
        private void cbServers_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                ChangeServer();
            }
        }
    }
}
