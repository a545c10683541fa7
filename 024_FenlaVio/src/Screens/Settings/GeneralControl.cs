/*
 * Settings screen that edits SMTP notification settings, language, console password and its expiry
 * timeout, database backup and log limits, debug logging, and the update frequency, feed and
 * manual update. Most handlers write a control's value straight into the configuration held by
 * GuiContext.Proxy and save it on Leave, EditValueChanged or SelectedIndexChanged. Update settings
 * also go to the shared IUpdateManager taken from the DevExpress service container. A view model
 * built over GeneralSettingsService is the data source for the binding helpers, and validation
 * handlers reject bad proxy addresses or ports. Update progress events relabel the Update now
 * button and lock the frequency combo while an update runs.
 */
using Gui.Controls.DataTypes;
using BranoMex.Autoupdate.Manager;
using BranoMex.Autoupdate.Service;
using BranoMex.Client;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Db.Config;
using FenlaVio.Controls;
using FenlaVio.Extensions;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings.Interface;
using FenlaVio.Screens.Settings.ViewModel;
using DevExpress.Mvvm;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;

using FenlaVio.Dialogs;

namespace FenlaVio.Screens.Settings
{
    public partial class GeneralControl : Screen
    {
        /// <summary>
        /// Shared update manager from ServiceContainer.Default; its Settings receive the feed and
        /// check-period choices, and InitiateUpdate starts a manual update.
        /// </summary>
        private readonly IUpdateManager _updateManager;
        private readonly IGeneralSettingsService _generalSettingsService;
        /// <summary>
        /// Data source for every binding helper below; it wraps _generalSettingsService, so the
        /// service must exist before the view model is built.
        /// </summary>
        private readonly GeneralSettingsViewModel _generalSettingsViewModel;
        /// <summary>
        /// When true, the password timeout, language, feed and debug log handlers return early, so
        /// values set from code are not written back to configuration.
        /// </summary>
        private bool _updatingControls;
        /// <summary>
        /// Both lookup dictionaries start empty in the constructor.
        /// </summary>
        private Dictionary<PasswordExpiredTimeoutType, string> _expiredTimeoutLocalizeDictionary;
        private Dictionary<string, string> _updateFeedLocalizeDictionary;
        private ToolTipController ttController;
        private ComboBoxEdit cbLanguages;
        private LabelControl lcEmailNotificationHeader;
        private XtraScrollableControl xtraScrollableControl;
        private LabelControl lcUpdateProxyServerHeader;
        private CustomButton bChangeUpdateProxyStatus;
        private CheckEdit chbStartUpdateProxyAutomatically;
        private TextEdit teBindAddressUpdateProxy;
        private TextEdit tePortUpdateProxy;
        private LabelControl lcDatabaseHeader;
        private LabelControl lblMB;
        private SpinEdit spinEditLogSize;
        private SpinEdit spinEditKeepBackups;
        private LabelControl lblKeepBackupDay;
        private LabelControl lblDays;
        private SpinEdit spinEditDays;
        private EmptySpaceItem emptySpaceItem10;
        private LayoutControl lcUpdateSettings;
        private LabelControl lcUpdateSettingsHeader;
        private LayoutControlGroup lcgOptions;
        private LayoutControlItem lciUpdateSettingsHeader;
        private ComboBoxEdit cbUpdateFrequency;
        private CustomButton bUpdateNow;
        private LayoutControlItem lciUpdateFrequency;
        private LayoutControlItem lciUpdateButton;
        private LabelControl lAppearenceHeader;
        private LayoutControlItem lciUserInterface;
        private LayoutControlItem lciApperanceHeader;
        private CustomButton bChangeConsolePassword;
        private LabelControl lPasswordHeader;
        private LayoutControlItem lciPasswordHeader;
        private LayoutControlItem lciChangePasswordButton;
        private TextEdit teSenderName;
        private LayoutControlItem lciEmailSettingsHeader;
        private LayoutControlItem lciSenderName;
        private TextEdit teServer;
        private TextEdit teRecipientMail;
        private TextEdit teSenderEmail;
        private LayoutControlItem lciSenderEmail;
        private LayoutControlItem lciRecipientMail;
        private LayoutControlItem lciServer;
        private TextEdit tePort;
        private LayoutControlItem lciPort;
        private TextEdit teUserName;
        private ComboBoxEdit cbTlsModes;
        private CheckEdit chkAuthentication;
        private LayoutControlItem lciSmtpAuth;
        private LayoutControlItem lciTlsModes;
        private LayoutControlItem lciUserName;
        private TextEdit tePassword;
        private LayoutControlItem lciPassword;
        private CustomButton sbSendTestEmail;
        private LayoutControlItem lciSendTestMail;
        private LayoutControlItem lciUpdateProxyHeader;
        private LayoutControlItem lciStartButton;
        private LayoutControlItem lciProxyPort;
        private LayoutControlItem lciStartUpdateProxy;
        private LayoutControlItem lciDbHeader;
        private LayoutControlItem lciBackupPeriod;
        private LayoutControlItem lciKeepBackup;
        private LayoutControlItem lciLogSize;
        private LayoutControlItem lciBacupPeriodLabel;
        private LayoutControlItem lciPurgeBackupsLabel;
        private LayoutControlItem lciLogSizeLabel;
        private PictureEdit pbPasswordTimeout;
        private PictureEdit pbOnlineUpdateHelp;
        private LayoutControlItem lciUpdatePopup;
        private LayoutControlItem lciPasswordTimeoutPopup;
        private LabelControl lLogOptions;
        private LayoutControlItem lciUpdateOptions;
        private CheckEdit cheEnableDebugLog;
        private LayoutControlItem lciDebugLog;
        private EmptySpaceItem emptySpaceItem2;
        private EmptySpaceItem emptySpaceItem3;
        private EmptySpaceItem emptySpaceItem4;
        private LabelControl lblServerNameStatus;
        private LayoutControlItem lciLabelServerName;
        private LayoutControlItem lciBindAddress;
        private LayoutControlItem lciPasswordTimeout;
        private LookUpEdit cbPasswordExpired;
        private LayoutControlItem lciFeed;
        private LookUpEdit cbFeedType;
        private EmptySpaceItem emptySpaceItem5;
        private LabelControl lcProxySettings;
        private TextEdit teProxyPassword;
        private TextEdit teProxyUserName;
        private CheckEdit cheUseProxy;
        private TextEdit teProxyAddress;
        private LayoutControlItem lciUseProxy;
        private LayoutControlItem lciProxyAddress;
        private LayoutControlItem lciProxyUser;
        private LayoutControlItem lciProxyPassword;
        private LayoutControlItem layoutControlItem6;
        private PictureEdit peProxyAddressHelp;
        private LayoutControlItem lciProxyAddressHelp;
        private LabelControl lcUpdateProxyDescription;
        private LayoutControlItem lciUpdateProxyDescription;
        private LabelControl lblScannerSettings;
        private LayoutControlItem layoutControlItem1;
        private CheckEdit cePUPs;
        private LayoutControlItem lciPUPs;
        private LookUpEdit luePerformance;
        private LayoutControlItem lciPerformance;
        private LookUpEdit lueOnScanCompletion;
        private LayoutControlItem lciOnScanCompletion;
        private PictureEdit pbPerformance;
        private LayoutControlItem lciPerformanceInfo;
        private PictureEdit pbOnScanCompletion;
        private LayoutControlItem lciOnScanCompletionInfo;
        private LabelControl lblUpdateMessage;
        private LayoutControlItem lciUpdateMessage;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Order matters: InitializeComponent must create the controls before the scroll helper
        /// wraps xtraScrollableControl and before BindValidationRules attaches handlers to
        /// teProxyAddress and tePortUpdateProxy. The service is built from the update manager, and
        /// the view model from the service.
        /// </summary>
        public GeneralControl(Common.ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            SetScrollHelper(new ScrollHelper(xtraScrollableControl, 3));

            _updateManager = ServiceContainer.Default.GetService<IUpdateManager>();
            _generalSettingsService = new GeneralSettingsService(controller.GuiContext, _updateManager);
            _generalSettingsViewModel = new GeneralSettingsViewModel(controller.GuiContext, _generalSettingsService);
            _updateFeedLocalizeDictionary = new Dictionary<string, string>();
            _expiredTimeoutLocalizeDictionary = new Dictionary<PasswordExpiredTimeoutType, string>();
            BindValidationRules();
        }


        #region View-model Bindings

        /// <summary>
        /// Binds Text to a view-model property but pushes edits to the model only when the control
        /// validates, so a Validating handler that cancels keeps the rejected value out of the
        /// model.
        /// </summary>
        private void AddDataBindingToTextOnValidation(IBindableComponent bindable, string propertyName)
        {
            bindable.AddDataBindings("Text", _generalSettingsViewModel, propertyName, false, DataSourceUpdateMode.OnValidation);
        }

        /// <summary>
        /// Same Text binding, but the model is written on every property change, that is on each
        /// edit, without waiting for validation.
        /// </summary>
        private void AddDataBindingToText(IBindableComponent bindable, string propertyName)
        {
            bindable.AddDataBindings("Text", _generalSettingsViewModel, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Lets a view-model property switch the control on or off; this calls DataBindings.Add
        /// directly rather than the AddDataBindings extension.
        /// </summary>
        private void AddDataBindingToEnabled(IBindableComponent bindable, string propertyName)
        {
            bindable.DataBindings.Add("Enabled", _generalSettingsViewModel, propertyName, false, DataSourceUpdateMode.OnPropertyChanged);
        }

        /// <summary>
        /// Binds EditValue with formatting enabled (the true argument), so the binding converts
        /// between the editor's value and the property's type.
        /// </summary>
        private void AddDataBindingToEditValue(IBindableComponent bindable, string propertyName)
        {
            bindable.AddDataBindings("EditValue", _generalSettingsViewModel, propertyName, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        #endregion

        #region Validation

        /// <summary>
        /// Both editors share one Validating handler; when it cancels, the InvalidValue handlers
        /// replace the default text with a localized message and show it as an error on the editor.
        /// </summary>
        private void BindValidationRules()
        {
            teProxyAddress.Validating += NewChangesOnValidating;
            tePortUpdateProxy.Validating += NewChangesOnValidating;

            teProxyAddress.InvalidValue += (sender, args) => { args.ExceptionMode = ExceptionMode.DisplayError; args.ErrorText = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyProxyAddressError); };
            tePortUpdateProxy.InvalidValue += (sender, args) => { args.ExceptionMode = ExceptionMode.DisplayError; args.ErrorText = GuiContext.Tools.GetString(Localization.GeneralControl.IncorrectPort); };
        }

        /// <summary>
        /// Dispatches on the sender, since one handler serves both editors.
        /// </summary>
        private void NewChangesOnValidating(object sender, System.ComponentModel.CancelEventArgs cancelEventArgs)
        {
            if (sender == teProxyAddress)
            {
                // The proxy address is only checked while Use proxy is ticked; otherwise any text
                // is accepted.
                if (cheUseProxy.Checked == false) return;
                var enteredIp = teProxyAddress.EditValue;
                if (enteredIp != null && enteredIp.ToString().Contains(":") == false)
                {
                    cancelEventArgs.Cancel = true;
                }
            }
            else if (sender == tePortUpdateProxy)
            {
                var editValue = tePortUpdateProxy.EditValue;
                // An empty port (null) is accepted.
                if (editValue == null) return;
                var stringPort = editValue.ToString();
                int port;
                // Only text that fails int.TryParse is rejected, so 'abc' cancels but '99999' or
                // '-1' pass, as no range is checked here.
                if (int.TryParse(stringPort, out port) == false)
                    cancelEventArgs.Cancel = true;
            }
        }

        #endregion

        #region Updating

        /// <summary>
        /// Reacts to the three update phases; each UI change goes through
        /// GuiContext.ChangeGuiControls, and any other UpdateType throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void UpdateManager_ProgressChanged(object sender, UpdateProgressArgs e)
        {
            switch (e.UpdateType)
            {
                case UpdateProgressTypeArgs.Finished:
                    {
                        GuiContext.ChangeGuiControls(_ =>
                            {
                                // Finished copies the button's Enabled state back to the frequency
                                // combo, undoing the lock set at Started or by UpdateNow_Click,
                                // and restores the Update now caption.
                                cbUpdateFrequency.Enabled = bUpdateNow.Enabled;
                                bUpdateNow.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateNowButton);

                                // Only an error whose Result is a string is shown in
                                // lblUpdateMessage; other results leave the message as it was.
                                if (e.UpdateSubType == UpdateProgressSubTypeArgs.Error)
                                {
                                    if (e.Result is string)
                                        lblUpdateMessage.Text = (string)e.Result;
                                }
                            }, null);
                        break;
                    }
                case UpdateProgressTypeArgs.Progress:
                    {
                        // Progress shows Result as a percentage caption, e.g. a Result of 42 gives
                        // '42%...'.
                        GuiContext.ChangeGuiControls(_ =>
                            bUpdateNow.Text = string.Format("{0}%...", e.Result), null);
                        break;
                    }
                case UpdateProgressTypeArgs.Started:
                    {
                        GuiContext.ChangeGuiControls(_ =>
                            {
                                // Started disables the combo while the button is enabled, so the
                                // update period cannot change during a run.
                                cbUpdateFrequency.Enabled = !bUpdateNow.Enabled;
                                bUpdateNow.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdatingButton);
                            }, null);
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException("UpdateType");
            }
        }
        #endregion

        #region On GUI Events
        /// <summary>
        /// Stores the selected timeout as its integer value in invariant culture and saves the user
        /// configuration at once; EditValue must hold a boxed int or the cast throws.
        /// </summary>
        private void PasswordExpired_EditValueChanged(object sender, EventArgs e)
        {
            if (_updatingControls)
                return;

            var config = GuiContext.Proxy.UserConfiguration;
            {
                config[EnterpriseUserConfigEntry.System.PasswordExpireTimeout].Value = ((int)cbPasswordExpired.EditValue).ToString(CultureInfo.InvariantCulture);
            }
            GuiContext.Proxy.SaveUserConfiguration();
        }
        private void ChangeConsolePassword_Click(object sender, EventArgs e)
        {
            // Opens the password dialog modally over this screen; nothing is saved by this
            // handler.
            var view = new ChangePasswordDialog(GuiContext);
            view.ShowDialog(this);
        }

        /// <summary>
        /// Selects the combo item whose text equals the current culture's DisplayName; if no item
        /// matches, the selection is left unchanged.
        /// </summary>
        private void UpdateLanguageComboValue()
        {
            int i = 0;
            foreach (string item in cbLanguages.Properties.Items)
            {
                if (item == GuiContext.Tools.Culture.DisplayName)
                {
                    cbLanguages.SelectedIndex = i;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// The selected index is used to pick from the localization service's language list, so the
        /// combo items must be in that list's order. The culture is switched, saved by its Name
        /// (e.g. 'de-DE'), and then every screen is asked to re-localize.
        /// </summary>
        private void LanguagesSelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 means no item is selected, so there is no language to pick.
            if (_updatingControls || cbLanguages.SelectedIndex <= -1)
                return;

            var languages = ServiceContainer.Default.GetService<BranoMex.Localization.ILocalizationService>().GetLanguages();
            GuiContext.Tools.Culture = languages[cbLanguages.SelectedIndex];
            SaveUserConfiguration(EnterpriseUserConfigEntry.System.Language, GuiContext.Tools.Culture.Name);
            ScreenDispatcher.GetInstance().UpdateScreensLanguage();
        }

        /// <summary>
        /// Setting Handled drops the key; control characters pass so Backspace still works. Pasted
        /// text is not filtered by this handler.
        /// </summary>
        private void Port_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Allow numbers only for numeric field
            if (!char.IsDigit(e.KeyChar) && !char.IsControl(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Each Leave handler saves one SMTP field as the raw control text when focus moves away;
        /// no validation is done here.
        /// </summary>
        private void Server_Leave(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.ServerAddress, teServer.Text);
        }
        private void Port_Leave(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.Port, tePort.Text);
        }
        private void Username_Leave(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.UserName, teUserName.Text);
        }
        private void Password_Leave(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.Password, tePassword.Text);
        }
        private void SenderName_Leave(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.FromDisplayName, teSenderName.Text);
        }
        private void SenderEmail_Leave(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.FromEmailAddress, teSenderEmail.Text);
        }
        /// <summary>
        /// The recipient goes to the user configuration, unlike the other SMTP fields, and
        /// SendTestEMailThreadAction reads it from there.
        /// </summary>
        private void SendNotificationsTo_Leave(object sender, EventArgs e)
        {
            SaveUserConfiguration(EnterpriseUserConfigEntry.System.EMail, teRecipientMail.Text);
        }

        /// <summary>
        /// Runs the send behind a wait dialog; EmailHelper.GetEmailSendingErrorMessage is passed to
        /// turn a failure into a message.
        /// </summary>
        private void SendTestEmail_Click(object sender, EventArgs e)
        {
            WaitDialog.Show(Localization.Common.PleaseWait, SendTestEMailThreadAction, GuiContext, true, EmailHelper.GetEmailSendingErrorMessage);
        }

        /// <summary>
        /// Sends with the current application configuration to the recipient stored in user
        /// configuration, so the recipient must already be saved (by leaving its field) before the
        /// test. The handle parameter is not used here.
        /// </summary>
        private void SendTestEMailThreadAction(System.Threading.ManualResetEvent handle)
        {
            var applicationConfiguration = GuiContext.Proxy.ApplicationConfiguration;
            var emailAddress = GuiContext.Proxy.UserConfiguration[EnterpriseUserConfigEntry.System.EMail].Value;
            GuiContext.Proxy.Executor.Execute(a => a.SendTestMail(applicationConfiguration, emailAddress));
            GuiContext.ShowInfo(Localization.Common.MessageSent);
        }

        /// <summary>
        /// Stores the flag as 'True' or 'False' (bool.ToString) and enables the user name and
        /// password rows only while authentication is on.
        /// </summary>
        private void Authentication_CheckedChanged(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.RequireAuthentication, chkAuthentication.Checked.ToString());
            lciUserName.Enabled = chkAuthentication.Checked;
            lciPassword.Enabled = chkAuthentication.Checked;
        }

        /// <summary>
        /// The TLS mode is stored as the combo index, so the item order must match the meaning the
        /// server gives those numbers.
        /// </summary>
        private void Modes_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveApplicationConfiguration(ApplicationConfigEntry.Smtp.TlsMode, cbTlsModes.SelectedIndex.ToString());
        }

        /// <summary>
        /// The three spin handlers write the value in invariant culture, e.g. 7 becomes '7', and
        /// save the application configuration on each change; unlike several other handlers they do
        /// not check _updatingControls.
        /// </summary>
        private void SpinEditDays_EditValueChanged(object sender, EventArgs e)
        {
            GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.DbBackupInterval].Value = spinEditDays.Value.ToString(CultureInfo.InvariantCulture);
            GuiContext.Proxy.SaveApplicationConfiguration();
        }

        private void SpinEditKeepBackups_EditValueChanged(object sender, EventArgs e)
        {
            GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.KeepDbBackupDays].Value = spinEditKeepBackups.Value.ToString(CultureInfo.InvariantCulture);
            GuiContext.Proxy.SaveApplicationConfiguration();
        }

        private void SpinEditLogSize_EditValueChanged(object sender, EventArgs e)
        {
            GuiContext.Proxy.ApplicationConfiguration[ApplicationConfigEntry.System.LogDbSize].Value = spinEditLogSize.Value.ToString(CultureInfo.InvariantCulture);
            GuiContext.Proxy.SaveApplicationConfiguration();
        }

        /// <summary>
        /// Maps combo positions 0, 1 and 2 to once a day, once a week and never; any other index,
        /// including -1 for no selection, falls back to once a day.
        /// </summary>
        private void UpdateFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CheckUpdatePeriodType checkPeriodDays;

                switch (cbUpdateFrequency.SelectedIndex)
                {
                    case 0:
                        checkPeriodDays = CheckUpdatePeriodType.OnceDay;
                        break;
                    case 1:
                        checkPeriodDays = CheckUpdatePeriodType.OnceWeek;
                        break;
                    case 2:
                        checkPeriodDays = CheckUpdatePeriodType.Never;
                        break;
                    default:
                        checkPeriodDays = CheckUpdatePeriodType.OnceDay;
                        break;
                }

                // The update manager is changed first, then the server configuration gets the
                // enum's integer value through a get-modify-set round trip; an exception is only
                // logged, so a failed save leaves the manager already changed.
                _updateManager.Settings.CheckPeriodDays = checkPeriodDays;
                var asc = GuiContext.Proxy.Executor.Execute(a => a.GetApplicationConfiguration());
                asc[ApplicationConfigEntry.Update.CheckPeriodDays].Value = ((int)checkPeriodDays).ToString();
                GuiContext.Proxy.Executor.Execute(a => a.SetApplicationConfiguration(asc));
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
        }

        /// <summary>
        /// Writes the feed name to the server configuration on every change, but sets the manager's
        /// FeedName only when it differs ignoring case, e.g. 'beta' against 'Beta' leaves the
        /// manager alone.
        /// </summary>
        private void FeedType_EditValueChanged(object sender, EventArgs e)
        {
            if (_updatingControls) return;
            string value = cbFeedType.EditValue.ToString();
            var applicationConfiguration = GuiContext.Proxy.Executor.Execute(a => a.GetApplicationConfiguration());
            applicationConfiguration[DefaultConfigs.ApplicationConfig.Update.Feed].Value = value;
            GuiContext.Proxy.Executor.Execute(a => a.SetApplicationConfiguration(applicationConfiguration));
            var feedName = _updateManager.Settings.FeedName;

            if (value.EqualsInvariantCultureIgnoreCase(feedName) == false)
            {
                // only update manager change on change
                _updateManager.Settings.FeedName = value;
            }
        }

        /// <summary>
        /// Clears the last error, disables the frequency combo (the button is enabled when clicked)
        /// and starts the update; UpdateManager_ProgressChanged re-enables the combo when it sees
        /// Finished.
        /// </summary>
        private void UpdateNow_Click(object sender, EventArgs e)
        {
            lblUpdateMessage.Text = string.Empty;
            cbUpdateFrequency.Enabled = !bUpdateNow.Enabled;
            _updateManager.InitiateUpdate();
        }

        /// <summary>
        /// Sends the new state to the server, then reloads the local copy of the application
        /// configuration so it reflects that change.
        /// </summary>
        private void EnableDebugLog_CheckedChanged(object sender, EventArgs e)
        {
            if (_updatingControls)
                return;

            GuiContext.Proxy.Executor.Execute(a => a.EnableDebugLogs(cheEnableDebugLog.Checked));
            GuiContext.Proxy.ReloadApplicationConfiguration();
        }

        #endregion

    }
}
