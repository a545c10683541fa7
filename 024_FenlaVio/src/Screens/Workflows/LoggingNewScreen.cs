/*
 * Drives the login screen of the startup workflow: it tracks the selected server's state, switches
 * between a normal login and a first-run mode in which the admin password must be created, and
 * advances the workflow once login succeeds. A ServerStateWatcher, built on a queued thread,
 * reports state changes to OnStateWatcherStateChanged, which sets the status label and enables or
 * disables the inputs. LoadData starts UpdateFirstStart on another queued thread; it polls the
 * server's first-run flag and reshapes the layout through ConfigureFirstRun. Pressing Enter or
 * Connect runs TryLogin, whose check step (OnCheck) validates input, checks the server, creates
 * the password on first run and signs in. Setting _stopEvent ends both the polling loop and the
 * handling of watcher events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using BranoMex;
using BranoMex.Autoupdate.Manager;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Db;
using BranoMex.Entities.Db.Config;
using BranoMex.Client;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.Properties;
using FenlaVio.Screens.Common;
using FenlaVio.Workflow;
using FenlaVio.Workflow.Definitions;
using DevExpress.Mvvm;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout.Utils;

namespace FenlaVio.Screens.Workflows
{
    internal sealed partial class LoggingNewScreen : Screen
    {
        /// <summary>
        /// How long, in milliseconds, UpdateFirstStart waits between first-run polls when no handle
        /// is signalled.
        /// </summary>
        private const int CHECK_SERVER_STATUS_TIME = 3000;

        private readonly WorkflowManager _manager;
        private readonly LoginActivity _activity;
        /// <summary>
        /// Manual-reset and never reset here: once TryLogin sets it, UpdateFirstStart does its
        /// final update-settings step and exits, and every later watcher callback is ignored.
        /// </summary>
        private readonly ManualResetEvent _stopEvent;
        /// <summary>
        /// Lets a caller skip the 3000 ms wait so the next first-run poll happens at once;
        /// UpdateFirstStart resets it after each use.
        /// </summary>
        private readonly ManualResetEvent _immediatelyCheckServerEvent;

        private List<string> _servers;
        /// <summary>
        /// Mirrors the layout currently shown: the polling loop updates the form only when the
        /// server's flag differs from this value, and OnCheck and GetInputErrors read it to decide
        /// whether a confirmation and a new password are needed.
        /// </summary>
        private bool _firstConnectionToServer;
        private ServerStateWatcher _watcher;

        public LoggingNewScreen(WorkflowManager manager)
            : base(manager.GuiContext)
        {
            InitializeComponent();

            _manager = manager;

            // The workflow is cast to StartUp, so this screen can only be built for that workflow;
            // its login activity holds the identification that OnCheck fills and initializes.
            _activity = ((StartUp)_manager.Workflow).LoggingInActivity;

            // The controls stay hidden until LoadData has filled the server list.
            pLoginControls.Visible = false;

            _stopEvent = new ManualResetEvent(false);
            _immediatelyCheckServerEvent = new ManualResetEvent(false);

            // The watcher is created off the UI thread; _watcher stays null until that work item
            // runs, which is why OnClose and TryLogin test it before disposing.
            GuiContext.Tools.QueueThread(_ => 
                _watcher = new ServerStateWatcher(GuiContext.Proxy, GuiContext.Tools, OnStateWatcherStateChanged), null);
        }

        protected override void OnClose()
        {
            base.OnClose();

            // Closing before the queued work item has built the watcher leaves nothing to dispose.
            if (_watcher == null) return;
            
            _watcher.Dispose();
            _watcher = null;
        }

        private void UpdateFirstStart()
        {
            // WaitAny returns the lowest index among signalled handles, so the stop event in slot
            // 0 wins over an immediate-check request or shutdown signalled at the same moment.
            var waitHandles = new WaitHandle[] {_stopEvent, _immediatelyCheckServerEvent, GuiContext.Tools.ShutdownHandle};

            int index;
            // A timeout returns WaitHandle.WaitTimeout, which never equals the shutdown handle's
            // index, so a quiet period falls through to another first-run poll; only the shutdown
            // handle ends the loop without the final step.
            while ((index = WaitHandle.WaitAny(waitHandles, CHECK_SERVER_STATUS_TIME)) != Array.IndexOf(waitHandles, GuiContext.Tools.ShutdownHandle))
            {
                // Stop branch, reached once login has succeeded: the update manager gets the feed
                // and proxy settings from the server's application configuration, and after an
                // update the version dialog is offered once before the method returns.
                if (index == Array.IndexOf(waitHandles, _stopEvent))
                {
                    var configuration = GuiContext.Proxy.Executor.Execute(service => service.GetApplicationConfiguration());

                    var updateManager = DevExpress.Mvvm.ServiceContainer.Default.GetService<IUpdateManager>();
                    updateManager.UpdateSettings(
                        configuration[DefaultConfigs.ApplicationConfig.Update.Feed].Value,
                        Convert.ToBoolean(configuration[ApplicationConfigEntry.Proxy.IsUsed].Value),
                        configuration[ApplicationConfigEntry.Proxy.Address].Value,
                        configuration[ApplicationConfigEntry.Proxy.Username].Value,
                        configuration[ApplicationConfigEntry.Proxy.Password].Value);

                    var guiUpdateSettings = DevExpress.Mvvm.ServiceContainer.Default.GetService<IGuiUpdateSettings>();
                    if (guiUpdateSettings.FirstStartAfterUpdate)
                    {
                        // The user can suppress the dialog, yet the first-start flag is still
                        // cleared below, so the dialog is skipped until the next update.
                        if (!Properties.Settings.Default.VersonUpdatedDoNotShow)
                        {
                            GuiContext.ChangeGuiControls(_ =>
                            {
                                using (var vDialog = new VersionUpdatedDialog(GuiContext))
                                {
                                    vDialog.ShowChildDialog();
                                }
                            }, null);
                        }

                        guiUpdateSettings.FirstStartAfterUpdate = false;
                    }

                    return;
                }

                if (index == Array.IndexOf(waitHandles, _immediatelyCheckServerEvent))
                {
                    // Manual-reset events stay signalled, so without this reset WaitAny would
                    // return at once on every pass and the loop would never wait.
                    _immediatelyCheckServerEvent.Reset();
                }

                var newFirst = IsFirstRun();
                // Unchanged flag, so no UI work; e.g. false from the server while false is shown
                // just waits another 3000 ms.
                if (newFirst == _firstConnectionToServer)
                {
                    continue;
                }

                _firstConnectionToServer = newFirst;
                // The field is assigned before marshalling so that OnCheck, on the UI thread, sees
                // the same mode the layout is switched to.
                GuiContext.ChangeGuiControls(a => { ConfigureFirstRun(_firstConnectionToServer); }, null);
            }
        }

        /// <summary>
        /// Shows the new-password caption, the confirm box and its spacer only in first-run mode,
        /// and hides the reset link's content there because no password exists yet to reset.
        /// </summary>
        private void ConfigureFirstRun(bool firstRun)
        {
            LayoutVisibility visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            if (firstRun)
            { 
                visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }

            lciNewPasswordLabel.Visibility = visibility;
            lciConfirmPassword.Visibility = visibility;
            emptySpaceItemConfirmPassword.Visibility = visibility;

            // The caption is rebuilt from the selected server each time so it names the current
            // server rather than the placeholder set in LoadLanguage.
            lcNewPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.CreatePassword, cbServers.EditValue);

            lciResetPassword.ContentVisible = !firstRun;
        }

        /// <summary>
        /// Failure is reported by throwing ApplicationException after the error is shown; whatever
        /// the outcome, the finally block clears both password boxes.
        /// </summary>
        protected override void OnCheck(CancelEventArgs args)
        {
            base.OnCheck(args);

            // Copies the typed password into the identification before any check; a Password
            // constructor exception is logged and rethrown from here, before the try block, so the
            // boxes are not cleared in that case.
            SetIdentificationValues(_activity.Identification);

            _activity.Culture = GuiContext.Tools.Culture;

            try
            {
                var inputError = GetInputErrors();
                if (!string.IsNullOrWhiteSpace(inputError))
                {
                    ShowErrorLogin(inputError);
                    throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                }

                // The chosen server is stored and, if new, added to the saved list before the
                // server is contacted, so even a failed attempt keeps it.
                ProxyParameters.ServerName = cbServers.EditValue.ToString();
                if (!_servers.Contains(cbServers.EditValue.ToString()))
                {
                    _servers.Add(cbServers.EditValue.ToString());
                }

                ProxyParameters.Servers = _servers;

                var stateChecker = new ServerStateChecker(GuiContext.Proxy);
                ServerState resultDataState = stateChecker.GetState();
                if (resultDataState.ErrorCode != ServerStateErrorCode.NoError)
                {
                    var errorMessage = GetServerErrorMessage(resultDataState);
                    ShowErrorLogin(errorMessage);
                    throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                }

                // First-run path: SetNewPassword replaces the identification's password with the
                // default one, so the typed password is copied back afterwards for the normal
                // Initialize below.
                if (_firstConnectionToServer)
                {
                    var error = SetNewPassword(tePassword.Text);
                    if (!string.IsNullOrWhiteSpace(error))
                    {
                        ShowErrorLogin(error);
                        throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                    }

                    SetIdentificationValues(_activity.Identification);
                }

                var complete = _activity.Initialize(_manager);
                if (complete == WorkflowActivityValidationResult.Complete) return;
                ShowErrorLogin(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
                tePassword.Focus();
                throw new ApplicationException(GuiContext.Tools.GetString(Localization.LoggingNewScreen.LogonFailed));
            }
            finally
            {
                ClearTextBoxes();
            }
        }

        /// <summary>
        /// Returns null on success or a localized message. It signs in with the default "admin"
        /// password through the activity; if that completes, the server is asked to store the new
        /// password and user configuration is reloaded. The new Password is built first, so empty
        /// input fails before any sign-in attempt. Exceptions other than the two caught types
        /// propagate to OnCheck.
        /// </summary>
        private string SetNewPassword(string password)
        {
            string message = null;
            try
            {
                var newPassword = new Password(password);
                var adminDefaultPassword = new Password("admin");

                _activity.Identification.Password = adminDefaultPassword;
                var complete = _activity.Initialize(_manager);
                if (complete == WorkflowActivityValidationResult.Complete)
                {
                    GuiContext.Proxy.Executor.Execute(service => service.SetNewPassword(newPassword));
                    GuiContext.Proxy.ReloadUserConfiguration();
                }
                else
                {
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.DefaultPasswordWrong, GuiContext.LORDEMEXName);
                }
            }
            catch (Password.PasswordNullException)
            {
                message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.NewPasswordNotSet);
            }
            catch (FaultException<Password.PasswordLengthError>)
            {
                message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.NewPasswordShort);
            }

            return message;
        }

        /// <summary>
        /// Checks in a fixed order and returns only the first problem: empty server, then empty
        /// password, then, in first-run mode only, a mismatched confirmation; null means the input
        /// is acceptable.
        /// </summary>
        private string GetInputErrors()
        {
            string errorMessage = null;

            if (string.IsNullOrWhiteSpace(cbServers.EditValue.ToString()))
            {
                errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.EmptyServer, GuiContext.LORDEMEXName);
            }
            else if (string.IsNullOrWhiteSpace(tePassword.Text))
            {
                errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.EmptyPassword, GuiContext.LORDEMEXName);
            }
            else if (_firstConnectionToServer)
            {
                if (tePassword.Text != teConfirmPassword.Text)
                {
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.WrongRepeatedPassword);
                }
            }

            return errorMessage;
        }

        private void ShowErrorLogin(string message)
        {
            GuiContext.ShowError(message);
        }

        /// <summary>
        /// HostUnavailable names the selected server; the other messages use LORDEMEXName.
        /// </summary>
        private string GetServerErrorMessage(ServerState state)
        {
            // Unlike ApplyServerState, this yields message-box texts; OnCheck and the reset link
            // call it only for codes other than NoError.
            string errorMessage;
            switch (state.ErrorCode)
            {
                case ServerStateErrorCode.Initializing:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerIsInitializing, GuiContext.LORDEMEXName);
                    break;
                case ServerStateErrorCode.Closed:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerIsClosed, GuiContext.LORDEMEXName);
                    break;
                case ServerStateErrorCode.EndpointNotFound:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerIsUnreachable, GuiContext.LORDEMEXName);
                    break;
                case ServerStateErrorCode.HostUnreachable:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.HostIsUnreachable, cbServers.EditValue);
                    break;
                case ServerStateErrorCode.UnknownCommunicationError:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ServerDoesNotResponse, GuiContext.LORDEMEXName);
                    break;
                case ServerStateErrorCode.NoError:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.LoggingIn);
                    break;
                default:
                    errorMessage = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Connecting);
                    break;
            }

            return errorMessage;
        }

        /// <summary>
        /// Runs the screen check; only when it succeeds is _stopEvent set, the watcher disposed and
        /// the workflow moved to its next step, so a failed attempt leaves polling and status
        /// updates running.
        /// </summary>
        private void TryLogin()
        {
            GuiContext.Try(() =>
            {
                if (!Check()) return;

                _stopEvent.Set();

                _watcher?.Dispose();

                _manager.Next();
            }, null, null, null, false);
        }

        /// <summary>
        /// The new-password caption set here is generic; ConfigureFirstRun later replaces it with
        /// one that names the selected server.
        /// </summary>
        protected override void LoadLanguage()
        {
            lciServer.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Server);
            lciPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Password);
            lciConfirmPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ConfirmPassword);
            lcResetPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ResetPassword);
            sbConnect.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Connect);
            lStatus.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Connecting);

            lcNewPassword.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.NewPasswordForLocalhost);
            lcHeader.Text = GuiContext.Tools.GetString(Localization.LoggingNewScreen.ConnectWithLORDEMEXServer, GuiContext.LORDEMEXName);

            Root.CustomizationFormText = GuiContext.Tools.GetString(Localization.LoggingNewScreen.Root);
        }

        /// <summary>
        /// Any failure to read or parse the configuration value counts as not a first run; e.g.
        /// "True" gives true, while a missing entry or "yes" gives false.
        /// </summary>
        private bool IsFirstRun()
        {
            bool firstRun;

            try
            {
                firstRun = bool.Parse(GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value);
            }
            catch (Exception)
            {
                firstRun = false;
            }

            return firstRun;
        }

        protected override void LoadData()
        {
            pLoginControls.Visible = true;

            // The remembered server is added to the saved list if absent so the combo box can
            // always select it.
            var server = ProxyParameters.ServerName;
            _servers = ProxyParameters.Servers;

            if (!_servers.Contains(server))
            {
                _servers.Add(server);
            }

            cbServers.Properties.Items.AddRange(_servers);
            cbServers.SelectedItem = server;

            ConfigureFirstRun(false);
            // ConfigureFirstRun(false) is applied first so the layout matches the field's initial
            // false before the loop starts comparing.
            GuiContext.Tools.QueueThread(_ => UpdateFirstStart(), null);

            // Signalled after the loop is queued so its first WaitAny returns at once instead of
            // waiting the full 3000 ms.
            _immediatelyCheckServerEvent.Set();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // The null check covers a resize raised before the panel has been created.
            pLoginControls?.CentreInParent();
        }

        private void SetIdentificationValues(IdentificationInfo identificationInfo)
        {
            try
            {
                Password password = new Password(tePassword.Text);
                identificationInfo.Password = password;
            }
            catch (Exception exception)
            {
                GuiContext.TryLogException(exception);
                throw;
            }
        }

        private void ClearTextBoxes()
        {
            tePassword.Text = string.Empty;
            teConfirmPassword.Text = string.Empty;

            tePassword.Focus();
        }

        public override Control FirstControl => tePassword;

        /// <summary>
        /// Enter in the password box submits the login, the same as Connect.
        /// </summary>
        private void txtPassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                TryLogin();
            }
        }

        /// <summary>
        /// Keeps keyboard focus in the password box whenever the screen is resized.
        /// </summary>
        private void LoggingInScreen_Resize(object sender, EventArgs e)
        {
            tePassword.Focus();
        }

        /// <summary>
        /// Confirms the server is reachable, asks the user, then requests a password reset for the
        /// login already held in the activity's identification while a wait dialog is shown.
        /// </summary>
        private void ResetPasswordOpenLink(object sender, HyperlinkClickEventArgs e)
        {
            ServerState resultDataState = new ServerStateChecker(GuiContext.Proxy).GetState();
            if (resultDataState.ErrorCode != ServerStateErrorCode.NoError)
            {
                var errorMessage = GetServerErrorMessage(resultDataState);
                ShowErrorLogin(errorMessage);
                return;
            }

            if (!GuiContext.AskUserAction(Localization.LoggingNewScreen.DoYoWantToResetPassword)) return;

            var identificationInfo = _activity.Identification;
            WaitDialog.Show(Localization.Common.PleaseWait, (ev) => { GuiContext.Proxy.Executor.Execute(service => service.ResetPassword(identificationInfo.Login)); }, GuiContext);
        }

        private void sbConnect_Click(object sender, EventArgs e)
        {
            TryLogin();
        }

        /// <summary>
        /// Reached by Enter in the server box; an empty entry does nothing. The inputs are disabled
        /// until the new watcher reports a healthy server, the proxy is rebuilt for the new name,
        /// and the watcher is replaced on a queued thread.
        /// </summary>
        private void ChangeServer()
        {
            if (string.IsNullOrWhiteSpace(cbServers.EditValue.ToString())) return;

            ConfigureFirstRun(false);
            EnableConnectionToServer(false);

            SetStatus(GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusConnecting), GuiSettings.ForeColor);

            ProxyParameters.ServerName = cbServers.EditValue.ToString();
            GuiContext.Proxy.ReInitialize();

            if (_watcher != null)
            {
                _watcher.Dispose();
                _watcher = null;
            }

            GuiContext.Tools.QueueThread(_ => 
                _watcher = new ServerStateWatcher(GuiContext.Proxy, GuiContext.Tools, OnStateWatcherStateChanged), null);

            // The form was just reset to normal mode, so the flag is reset to match and an
            // immediate poll is requested; if the new server is on its first run, the loop sees a
            // change and switches the layout.
            _firstConnectionToServer = false;
            _immediatelyCheckServerEvent.Set();
        }

        /// <summary>
        /// Maps the server state to a status text and colour; only NoError enables the login
        /// inputs, so every other state disables them. Both UI updates go through ChangeGuiControls
        /// because this runs on the watcher's callback.
        /// </summary>
        private void ApplyServerState(ServerStateChangedEventArgs e)
        {
            bool bLoginEnabled = false;
            
            string message;
            System.Drawing.Color statusColor = GuiSettings.GridTextForeColor;

            switch (e.ServerState.ErrorCode)
            {
                case ServerStateErrorCode.Initializing:
                    // The fault reason's translated text, when present, is put before the
                    // initializing status.
                    message = e.FaultReason?.GetMatchingTranslation()?.Text + " " + GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusIsInitializing);
                    statusColor = System.Drawing.Color.FromArgb(0x00, 0x86, 0xC6);
                    break;
                case ServerStateErrorCode.Closed:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusClosed);
                    statusColor = System.Drawing.Color.Red;
                    break;
                case ServerStateErrorCode.EndpointNotFound:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusIsUnreachable);
                    statusColor = System.Drawing.Color.Red;
                    break;
                case ServerStateErrorCode.UnknownCommunicationError:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusNotResponse);
                    statusColor = System.Drawing.Color.Red;
                    break;
                case ServerStateErrorCode.NoError:
                    bLoginEnabled = true;
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusConnected);
                    statusColor = System.Drawing.Color.FromArgb(0x75, 0xB5, 0x53);
                    break;
                default:
                    message = GuiContext.Tools.GetString(Localization.LoggingNewScreen.StatusConnecting);
                    break;
            }

            GuiContext.ChangeGuiControls(m => SetStatus(message, statusColor), null);
            GuiContext.ChangeGuiControls(m => EnableConnectionToServer(bLoginEnabled), null);
        }

        private void OnStateWatcherStateChanged(ServerStateChangedEventArgs args)
        {
            // A zero timeout only tests the event: once login has succeeded, late watcher reports
            // must not change the status or re-enable inputs.
            if (_stopEvent.WaitOne(0))
            {
                return;
            }

            ApplyServerState(args);
        }

        private void SetStatus(string message, System.Drawing.Color messageColor)
        {
            lStatus.Text = message;
            lStatus.ForeColor = messageColor;
        }

        /// <summary>
        /// The confirm-password item is toggled too, even when hidden, so it is ready if first-run
        /// mode shows it.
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
        /// Enter here only switches the server; it does not attempt a login.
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
