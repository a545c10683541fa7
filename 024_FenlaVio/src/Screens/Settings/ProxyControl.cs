/*
 * A settings screen that reads and edits the configuration of an update-proxy service through
 * GuiContext.Proxy.Executor, and lets the user install, start or stop that service. LoadData
 * copies the service configuration into the editors while _isDataLoading is set, so the checkbox
 * handlers do not write the values straight back. After that, each editor that loses focus, and
 * each checkbox change, sends the edits through SaveProxyConfiguration. That method re-reads the
 * configuration and writes it only when a field differs. RefrehStatus asks whether the service is
 * installed and running, then sets the single button's caption and stores the matching action in
 * its Tag; btnStart_Click runs that action, and each action refreshes the status when it ends.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading;
using System.ServiceModel;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;
using FenlaVio.Dialogs;
using FenlaVio.Screens.Common;
using FenlaVio.Localization;
using FenlaVio.Properties;
using FenlaVio.Controls;

namespace FenlaVio.Screens.Settings
{
    public partial class ProxyControl : Screen
    {
        /// <summary>
        /// The base Screen receives both the controller's GuiContext and the controller itself.
        /// </summary>
        public ProxyControl(ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();            
        }

        /// <summary>
        /// Replaces the designer captions with localized strings. It then calls RefrehStatus, which
        /// overwrites the Start caption set just above with the caption that fits the current
        /// service state.
        /// </summary>
        protected override void LoadLanguage()
        {
            gcProxy.Text = GuiContext.Tools.GetString(Localization.ProxyControl.UpdateProxyService);     

            // Update Server Configuration
            lcUpdateProxyServerHeader.Text = GuiContext.Tools.GetString(Localization.ProxyControl.UpdateProxyServer);
            lciServerName.Text = GuiContext.Tools.GetString(Localization.ProxyControl.ServerName);
            lciStatus.Text = GuiContext.Tools.GetString(Localization.ProxyControl.A2UpsState);
            lciBindAddress.Text = GuiContext.Tools.GetString(Localization.ProxyControl.BindAddress);
            lblOptional.Text = GuiContext.Tools.GetString(Localization.ProxyControl.Optional);
            lciPort.Text = GuiContext.Tools.GetString(Localization.ProxyControl.Port);
            chbStartUpdateProxyAutomatically.Text = GuiContext.Tools.GetString(Localization.ProxyControl.CheckStartUpdateProxy);
            chkProxy.Text = GuiContext.Tools.GetString(Localization.ProxyControl.CheckProxy);
            lciProxyAddress.Text = GuiContext.Tools.GetString(Localization.ProxyControl.ProxyAddress);
            lciProxyPassword.Text = GuiContext.Tools.GetString(Localization.ProxyControl.ProxyPassword);
            lciProxyUserName.Text = GuiContext.Tools.GetString(Localization.ProxyControl.ProxyUsername);
            btnStart.Text = GuiContext.Tools.GetString(Localization.ProxyControl.Start);
        
            // Does nothing until a login exists, because RefrehStatus returns early when Login is
            // null.
            RefrehStatus();
        }

        /// <summary>
        /// Lets through only digits and control characters such as Backspace, so the port text
        /// stays numeric even if the designer's regex mask is bypassed.
        /// </summary>
        private void txtPort_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!(Char.IsDigit(e.KeyChar)) && !(Char.IsControl(e.KeyChar)))
            {
                e.Handled = true;
            }
        }

        protected override void LoadData()
        {
            // While this flag is set, the CheckedChanged handlers return at once; without it,
            // setting Checked below would save the configuration back while it is still being
            // loaded.
            _isDataLoading = true;

            try
            {
                var tempProxyConfiguration =
                    GuiContext.Proxy.Executor.Execute(a => a.GetUpdateProxyServiceConfiguration());

                chkProxy.Checked = tempProxyConfiguration.UseProxy;
                // The proxy address and credentials are filled in and enabled only when UseProxy
                // is true. Otherwise they keep their designer state, which is disabled and empty.
                if (chkProxy.Checked)
                {
                    txtProxyAddress.Text = tempProxyConfiguration.ProxyAddress;
                    txtProxyAddress.Enabled = true;

                    txtProxyUsername.Text = tempProxyConfiguration.ProxyUsername;
                    txtProxyUsername.Enabled = true;

                    txtProxyPassword.Text = tempProxyConfiguration.ProxyPassword;
                    txtProxyPassword.Enabled = true;
                }

                txtServerName.Text = GuiContext.Proxy.Executor.Execute(a => a.GetServerComputerName());

                txtBindAddress.Text = tempProxyConfiguration.Bind;
                txtPort.Text = tempProxyConfiguration.Port;
                chbStartUpdateProxyAutomatically.Checked = tempProxyConfiguration.StartAutomatically;
                // Boolean.Parse accepts only "True" or "False", ignoring case, and throws on any
                // other stored value. The throw bypasses the rest of the try block, but the
                // finally block still clears the flag.
                var firstRunAfterInstall = Boolean.Parse(GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value);
                if (firstRunAfterInstall)
                {

                    // On the first run, the port is forced to 8080 and saved with empty proxy
                    // address, username and password. Whatever proxy values were loaded above are
                    // replaced in the saved configuration.
                    txtPort.Text = "8080";
                    SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, "", "", "");

                }
                RefrehStatus();
            }

            finally
            {
                // Runs even if a service call throws, so the handlers are never left switched off
                // for good.
                _isDataLoading = false;
            }
        }

        private void RefrehStatus()
        {
            if (GuiContext.Proxy.Login == null) return;

            // get state of update_proxy
            bool serverInstalled = GuiContext.Proxy.Executor.Execute(a => a.IsUpdateProxyServiceInstalled());
            bool serverRunning = GuiContext.Proxy.Executor.Execute(a => a.IsUpdateProxyServiceRunning());

            // Chooses the state text first; the not-installed branch below overrides it, because
            // installation status takes priority over running status.
            var state = serverRunning ? GuiContext.Tools.GetString(A2UpdateProxySettingsScreen.Running) : GuiContext.Tools.GetString(A2UpdateProxySettingsScreen.Stopped);

            Action action;
            string buttonText;
            // Three cases are possible: not installed → Install/DoInstall; installed and running →
            // Stop/DoStop; installed and stopped → Start/DoStart.
            if (!serverInstalled)
            {
                state = GuiContext.Tools.GetString(A2UpdateProxySettingsScreen.NotInstalled);
                buttonText = GuiContext.Tools.GetString(A2UpdateProxySettingsScreen.Install);
                action = DoInstall;
            }
            else if (serverRunning)
            {
                buttonText = GuiContext.Tools.GetString(A2UpdateProxySettingsScreen.Stop);
                action = DoStop;
            }
            else
            {
                buttonText = GuiContext.Tools.GetString(A2UpdateProxySettingsScreen.Start);
                action = DoStart;
            }

            btnStart.Text = buttonText;
            // The chosen action is kept in the button's Tag, so one button serves all three
            // operations and btnStart_Click needs no state check of its own.
            btnStart.Tag = action;
            txtServerStatus.Text = state;
        }

        private void DoStart()
        {
            try
            {
                // Only FaultException<ServerError> is caught and reported; any other exception
                // propagates, and the reload below is then skipped.
                GuiContext.Proxy.Executor.Execute(delegate(IEnterpriseService a)
                    {
                        a.StartUpdateProxyService();
                    }

                );
            }
            catch (FaultException<ServerError> ex)
            {
                GuiContext.LogAndShowError(ex, Localization.ProxyControl.UpdateServiceWasNotStarted, ex.Message);
            }
            // Reloads the configuration after the start attempt, whether or not it succeeded.
            // LoadData itself ends with a status refresh.
            LoadData();
            RefrehStatus();
        }

        private void DoStop()
        {
            try
            {
                // Same pattern as DoStart but with no reload: a fault is reported, and the status
                // is refreshed either way.
                GuiContext.Proxy.Executor.Execute(a => a.StopUpdateProxyService());
            }
            catch (FaultException<ServerError> ex)
            {
                GuiContext.LogAndShowError(ex, Localization.ProxyControl.UpdateServiceWasNotStopped, ex.Message);
            }
            RefrehStatus();
        }

        private void DoInstall()
        {
            try
            {
                // The inner catch reports a server fault. The outer finally shows the wait dialog
                // even after a fault or any other exception.
                try
                {
                    var result = GuiContext.Proxy.Executor.Execute<bool>(a => a.InstallUpdateProxyService());
                }
                catch (FaultException<ServerError> ex)
                {
                    GuiContext.LogAndShowError(ex, Localization.ProxyControl.UpdateServiceConfigurationFailed, ex.Message);
                }
            }
            finally
            {
                WaitDialog.Show(A2UpdateProxySettingsScreen.WaitForServiceStart, delegate(System.Threading.ManualResetEvent ipFlag)
                    {

                        // The do-while runs with count 3, 2 and 1. The status is refreshed three
                        // times, with a one-second sleep after each, about three seconds in total.
                        int count = 3;
                        do
                        {
                            // Each refresh is passed through GuiContext.ChangeGuiControls rather
                            // than being called directly from the wait delegate.
                            GuiContext.ChangeGuiControls(delegate(object state)
                                {
                                    RefrehStatus();
                                }
                            );
                            Thread.Sleep(1000);
                        } while (--count > 0);
                    }, GuiContext
                );
            }

        }

        /// <summary>
        /// Stores the checkbox state in the application configuration entry Proxy.IsUsed as the
        /// string "True" or "False". It then saves the full proxy configuration.
        /// </summary>
        private void chkProxy_CheckedChanged(object sender, EventArgs e)
        {
            if (_isDataLoading) return;

            Configuration<ApplicationConfigEntry> oAppConf = GuiContext.Proxy.ApplicationConfiguration;

            if (chkProxy.Checked)
            {
                txtProxyAddress.Enabled = true;
                txtProxyUsername.Enabled = true;
                txtProxyPassword.Enabled = true;
                oAppConf[ApplicationConfigEntry.Proxy.IsUsed].Value = "True";
                SaveApplicationConfiguration(ApplicationConfigEntry.Proxy.IsUsed,
                                    oAppConf[ApplicationConfigEntry.Proxy.IsUsed].Value);
            }
            else
            {
                oAppConf[ApplicationConfigEntry.Proxy.IsUsed].Value = "False";
                txtProxyAddress.Enabled = false;
                txtProxyUsername.Enabled = false;
                txtProxyPassword.Enabled = false;
                // The fields are cleared before SaveProxyConfiguration below, so turning the proxy
                // off also stores an empty address, username and password.
                txtProxyAddress.Text = string.Empty;
                txtProxyUsername.Text = string.Empty;
                txtProxyPassword.Text = string.Empty;
                SaveApplicationConfiguration(ApplicationConfigEntry.Proxy.IsUsed,
                                    oAppConf[ApplicationConfigEntry.Proxy.IsUsed].Value);
            }
            SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
        }

        /// <summary>
        /// Each Leave handler sends all five fields. SaveProxyConfiguration skips the write when
        /// nothing differs, so leaving a field unchanged costs one read and no write.
        /// </summary>
        private void txtProxyAddress_Leave(object sender, EventArgs e)
        {
            SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
        }

        private void txtProxyUsername_Leave(object sender, EventArgs e)
        {
            SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
        }

        private void txtProxyPassword_Leave(object sender, EventArgs e)
        {
            SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
        }

        private void txtBindAddress_Leave(object sender, EventArgs e)
        {
            SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
        }

        private void txtPort_Leave(object sender, EventArgs e)
        {
            SaveProxyConfiguration(txtPort.Text, txtBindAddress.Text, txtProxyAddress.Text, txtProxyUsername.Text, txtProxyPassword.Text);
        }

        /// <summary>
        /// Re-reads the current configuration from the service and compares each of the five values
        /// with ordinal string inequality. A write happens only if at least one differs, and then
        /// all five values are overwritten together.
        /// </summary>
        public void SaveProxyConfiguration(String port, String bind, String proxyServer, String userName, String password)
        {
            var proxyConfiguration =
                GuiContext.Proxy.Executor.Execute(a => a.GetUpdateProxyServiceConfiguration());

            bool changed = false;
            StringBuilder debugLogMessage = new StringBuilder();
            debugLogMessage.Append("[ProxyControl -> SaveProxyConfiguration] Try to save changes of UP: ");
            if (proxyConfiguration.Port != port)
            {
                changed = true;
                debugLogMessage.Append("port, ");
            }
            if (proxyConfiguration.Bind != bind)
            {
                changed = true;
                debugLogMessage.Append("bind, ");
            }
            if (proxyConfiguration.ProxyAddress != proxyServer)
            {
                changed = true;
                debugLogMessage.Append("address, ");
            }
            if (proxyConfiguration.ProxyUsername != userName)
            {
                changed = true;
                debugLogMessage.Append("user, ");
            }
            if (proxyConfiguration.ProxyPassword != password)
            {
                changed = true;
                debugLogMessage.Append("password, ");
            }

            if (changed)
            {
                // Drops the comma of the final ", " separator. For example, with port and bind
                // changed, "...UP: port, bind, " becomes "...UP: port, bind " (a trailing space
                // remains).
                debugLogMessage.Remove(debugLogMessage.Length - 2, 1);
                proxyConfiguration.Port = port;
                proxyConfiguration.Bind = bind;
                proxyConfiguration.ProxyAddress = proxyServer;
                proxyConfiguration.ProxyUsername = userName;
                proxyConfiguration.ProxyPassword = password;
                // AcceptChanges is called on the local object before it is sent; the service
                // receives the updated values either way.
                proxyConfiguration.AcceptChanges();
                GuiContext.Tools.LogDebug(debugLogMessage.ToString());
                GuiContext.Proxy.Executor.Execute(delegate(IEnterpriseService a)
                    {
                        a.SetUpdateProxyServiceConfiguration(proxyConfiguration);
                    }
                );

                // Runs only after a real change, so unchanged Leave events do not trigger it.
                Extensions.SendGroupSettingsOnline(GuiContext);
            }
        }

        /// <summary>
        /// Skipped during LoadData. Otherwise it re-reads the configuration, sets only
        /// StartAutomatically, and writes back only if the object reports a change.
        /// </summary>
        private void chbStartUpdateProxyAutomatically_CheckedChanged(object sender, EventArgs e)
        {
            if (_isDataLoading) return;

            var proxyConfig = GuiContext.Proxy.Executor.Execute(a => a.GetUpdateProxyServiceConfiguration());
            if (proxyConfig != null)
            {
                proxyConfig.StartAutomatically = chbStartUpdateProxyAutomatically.Checked;
                if(proxyConfig.IsChanged)
                {
                    GuiContext.Proxy.Executor.Execute(a => a.SetUpdateProxyServiceConfiguration(proxyConfig));
                    proxyConfig.AcceptChanges();
                }
            }
        }

        private void btnStart_Click(object sender, EventArgs e)
        {
            // Only a SimpleButton sender is handled; any other sender is ignored. The Tag holds
            // the Action that RefrehStatus stored last.
            var button = sender as DevExpress.XtraEditors.SimpleButton;

            if (button != null)
            {
                Action action = (Action)button.Tag;
                action();
            }
        }
    }
}
