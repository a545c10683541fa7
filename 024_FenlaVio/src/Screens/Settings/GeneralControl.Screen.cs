/*
 * Fills the general settings screen: proxy, scan and update-proxy fields are bound to
 * _generalSettingsViewModel, while update frequency, language, password expiry, SMTP and database
 * fields are written directly from the application and user configuration on GuiContext.Proxy.
 * LoadLanguage supplies the localized captions and the item lists and dictionaries that LoadData's
 * values index into, so the item order in LoadLanguage and the indices in LoadData must stay in
 * step. OnActivate and OnDeactivate attach and detach the update progress handler and start and
 * stop update-proxy status refreshing as a pair.
 */
using FenlaVio.Controls;
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Text;
using DevExpress.XtraEditors.Controls;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.Settings.ViewModel;
using FenlaVio.Screens.Settings.Interface;
using System.ComponentModel;
using DevExpress.Mvvm.Native;
using System.Globalization;
using FenlaVio.Extensions;
using BranoMex.Entities;
using BranoMex.Entities.Communication;
using System.Windows.Forms;
using BranoMex.Entities.Db.Config;
using BranoMex.Autoupdate.Manager;
using BranoMex.Autoupdate.Service;
using BranoMex.Contracts.Server;
using FenlaVio.Screens.Model;
using BranoMex.Client;


namespace FenlaVio.Screens.Settings {
    public partial class GeneralControl : Screen {

        /// <summary>
        /// Binds the view-model-backed controls first, then copies stored configuration values into
        /// the remaining controls. Those direct writes are not bound, so they reflect the
        /// configuration only as of this call.
        /// </summary>
        protected override void LoadData() {
            // OnPropertyChanged pushes the check state to UseProxy as soon as it toggles, unlike
            // the text fields below, which go through the OnValidation helper.
            this.cheUseProxy.AddDataBindings("Checked", _generalSettingsViewModel, "UseProxy", false, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            AddDataBindingToTextOnValidation(teProxyAddress, "ProxyAddress");
            AddDataBindingToTextOnValidation(teProxyUserName, "ProxyUserName");
            AddDataBindingToTextOnValidation(teProxyPassword, "ProxyPassword");
            AddDataBindingToEditValue(this.cePUPs, "DetectPUPs");
            AddDataBindingToEditValue(luePerformance, "Performance");
            AddDataBindingToEditValue(lueOnScanCompletion, "OnScanCompletion");
            AddDataBindingToText(lblServerNameStatus, "UpdateProxyServerTitle");
            AddDataBindingToText(bChangeUpdateProxyStatus, "UpdateProxyActionTitle");
            AddDataBindingToTextOnValidation(teBindAddressUpdateProxy, "UpdateProxyBindAddress");
            AddDataBindingToTextOnValidation(tePortUpdateProxy, "UpdateProxyPort");
            // The action button, bind address, port and the auto-start check box below all take
            // Enabled from UpdateProxyActionCanBeExecuted, so they are enabled and disabled
            // together.
            AddDataBindingToEnabled(bChangeUpdateProxyStatus, "UpdateProxyActionCanBeExecuted");
            AddDataBindingToEnabled(teBindAddressUpdateProxy, "UpdateProxyActionCanBeExecuted");
            AddDataBindingToEnabled(tePortUpdateProxy, "UpdateProxyActionCanBeExecuted");
            // This check box gets two bindings, Enabled and Checked, and the second is added with
            // the WithoutClear variant.
            this.chbStartUpdateProxyAutomatically.AddDataBindings("Enabled", _generalSettingsViewModel, "UpdateProxyActionCanBeExecuted", false, DataSourceUpdateMode.OnPropertyChanged);
            this.chbStartUpdateProxyAutomatically.AddDataBindingsWithoutClear("Checked", _generalSettingsViewModel, "UpdateProxyStartAutomatically", false, DataSourceUpdateMode.OnPropertyChanged);
            // Stays raised while controls are written from configuration; the finally resets it
            // even when a Convert call below throws on a malformed stored value.
            _updatingControls = true;
            try {
                var applicationConfiguration = GuiContext.Proxy.ApplicationConfiguration;
                var userConfiguration = GuiContext.Proxy.UserConfiguration;
                this.lblUpdateMessage.Text = string.Empty;
                // Copies the button's enabled state once, at load time; later changes to
                // bUpdateNow are not mirrored here.
                this.cbUpdateFrequency.Enabled = this.bUpdateNow.Enabled;
                // The indices follow the item order added in LoadLanguage: 0 once a day, 1 once a
                // week, 2 never. Any period other than Never or OnceDay falls to the default and
                // shows index 1.
                switch (_updateManager.Settings.CheckPeriodDays) {
                    case CheckUpdatePeriodType.Never:
                        cbUpdateFrequency.SelectedIndex = 2;
                        break;
                    case CheckUpdatePeriodType.OnceDay:
                        cbUpdateFrequency.SelectedIndex = 0;
                        break;
                    default:
                        cbUpdateFrequency.SelectedIndex = 1;
                        break;
                }
                // Clears before refilling so repeated loads do not duplicate the language entries;
                // UpdateLanguageComboValue then sets the current choice.
                this.cbLanguages.Properties.Items.Clear();
                foreach (var locale in ServiceContainer.Default.GetService<BranoMex.Localization.ILocalizationService>().GetLanguages())
                    cbLanguages.Properties.Items.Add(locale.DisplayName);
                UpdateLanguageComboValue();
                // The stored string is converted to an int and cast to the enum; Convert.ToInt32
                // returns 0 for a null string and throws on non-numeric text. The combo's data
                // source is the dictionary keyed by this enum that LoadLanguage builds.
                PasswordExpiredTimeoutType timeout = (PasswordExpiredTimeoutType)Convert.ToInt32(userConfiguration[EnterpriseUserConfigEntry.System.PasswordExpireTimeout].Value);
                this.cbPasswordExpired.EditValue = timeout;
                //email configuration loading--------------------------------------------------------
                this.teServer.Text = applicationConfiguration[ApplicationConfigEntry.Smtp.ServerAddress].Value;
                this.tePort.Text = applicationConfiguration[ApplicationConfigEntry.Smtp.Port].Value;
                this.teUserName.Text = applicationConfiguration[ApplicationConfigEntry.Smtp.UserName].Value;
                this.tePassword.Text = applicationConfiguration[ApplicationConfigEntry.Smtp.Password].Value;
                this.chkAuthentication.Checked = Convert.ToBoolean(applicationConfiguration[ApplicationConfigEntry.Smtp.RequireAuthentication].Value);
                // The stored TLS mode is used directly as an item index, matching the order added
                // in LoadLanguage: 0 Require, 1 Implicit, 2 Explicit, 3 Without.
                this.cbTlsModes.SelectedIndex = Convert.ToInt32(applicationConfiguration[ApplicationConfigEntry.Smtp.TlsMode].Value);
                this.teSenderEmail.Text = applicationConfiguration[ApplicationConfigEntry.Smtp.FromEmailAddress].Value;
                this.teSenderName.Text = applicationConfiguration[ApplicationConfigEntry.Smtp.FromDisplayName].Value;
                teRecipientMail.Text = userConfiguration[EnterpriseUserConfigEntry.System.EMail].Value;

                // Spin values come straight from stored strings; Convert.ToDecimal returns 0 for
                // null and throws on non-numeric text.
                this.spinEditLogSize.Value = Convert.ToDecimal(applicationConfiguration[ApplicationConfigEntry.System.LogDbSize].Value);
                this.spinEditDays.Value = Convert.ToDecimal(applicationConfiguration[ApplicationConfigEntry.System.DbBackupInterval].Value);
                this.spinEditKeepBackups.Value = Convert.ToDecimal(applicationConfiguration[ApplicationConfigEntry.System.KeepDbBackupDays].Value);
                this.cheEnableDebugLog.Checked = Convert.ToBoolean(applicationConfiguration[ApplicationConfigEntry.System.EnableDebugOutput].Value);
            } finally {
                _updatingControls = false;
            }
        }

        /// <summary>
        /// Sets every caption and tooltip, and rebuilds the combo items and lookup dictionaries
        /// that LoadData relies on, so it can be run again after a language switch.
        /// </summary>
        protected override void LoadLanguage() {
            //OnlineUpdate
            lcUpdateSettingsHeader.Text = GuiContext.Tools.GetString(Localization.GeneralControl.OnlineUpdateHeader);
            lciUpdateFrequency.Text = GuiContext.Tools.GetString(Localization.GeneralControl.CheckOnlineUpdate);
            pbOnlineUpdateHelp.ToolTip = GuiContext.Tools.GetString(Localization.GeneralControl.OnlineUpdateTooltip, GuiContext.LORDEMEXName);
            lcUpdateSettings.Text = GuiContext.Tools.GetString(Localization.GeneralControl.OnlineUpdateFrequencyLabel);
            lciFeed.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateFeed);
            bUpdateNow.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateNowButton);
            // BeginUpdate and EndUpdate batch the clear and three adds into one refresh; the
            // finally ensures EndUpdate runs if a string lookup throws.
            ComboBoxItemCollection frequencyItems = cbUpdateFrequency.Properties.Items;
            frequencyItems.BeginUpdate();
            try {
                frequencyItems.Clear();
                frequencyItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.OnceDayUpdate));
                frequencyItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.OnceWeekUpdate));
                frequencyItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.NeverUpdate));
            } finally {
                frequencyItems.EndUpdate();
            }

            // Removes any existing bindings on the feed lookup before its data source and
            // EditValue are set directly below.
            this.cbFeedType.DataBindings.Clear();

            // Keys are lower-case enum names such as "stable", and values are localized display
            // texts.
            Dictionary<string, string> updateFeeds = new Dictionary<string,string> {
                {UpdateFeedType.Stable.ToString().ToLower(), GuiContext.Tools.GetString(Localization.GeneralControl.StableFeed)},
                {UpdateFeedType.Beta.ToString().ToLower(), GuiContext.Tools.GetString(Localization.GeneralControl.BetaFeed)}
            };

            // Reads the configured feed from the application configuration returned by the
            // executor call.
            var selected = GuiContext.Proxy.Executor.Execute(a => a.GetApplicationConfiguration())[DefaultConfigs.ApplicationConfig.Update.Feed].Value;
            // A non-empty stored feed that is not a known key is added so the lookup can still
            // show it. For example, a stored "nightly" gets the entry "nightly" → "Nightly" via
            // ToTitleCase.
            if (!String.IsNullOrEmpty(selected) && !updateFeeds.ContainsKey(selected.ToLower()))
                updateFeeds.Add(selected, CultureInfo.CurrentCulture.TextInfo.ToTitleCase(selected));

            _updateFeedLocalizeDictionary = updateFeeds;
            this.cbFeedType.Properties.DataSource = _updateFeedLocalizeDictionary;
            // Matching the row count to the entry count shows every feed without scrolling; the
            // password and other lookups below do the same.
            this.cbFeedType.Properties.DropDownRows = _updateFeedLocalizeDictionary.Count;
            this.cbFeedType.EditValue = selected;

            this.lAppearenceHeader.Text = GuiContext.Tools.GetString(Localization.GeneralControl.AppearanceHeader);
            this.lciUserInterface.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UserInterface);

            //Password
            this.lciPasswordHeader.Text = GuiContext.Tools.GetString(Localization.GeneralControl.PasswordHeader);
            this.bChangeConsolePassword.Text = GuiContext.Tools.GetString(Localization.GeneralControl.ChangePasswordButton);
            this.lciPasswordTimeout.Text = GuiContext.Tools.GetString(Localization.GeneralControl.PasswordTimeout);
            this.pbPasswordTimeout.ToolTip = GuiContext.Tools.GetString(Localization.GeneralControl.PasswordTimeoutDescription);

            //PasswordExpired ComboBox
            _expiredTimeoutLocalizeDictionary = new Dictionary<PasswordExpiredTimeoutType, string>();
            _expiredTimeoutLocalizeDictionary.Add(PasswordExpiredTimeoutType.Never, GuiContext.Tools.GetString(Localization.GeneralControl.NeverExpired));
            _expiredTimeoutLocalizeDictionary.Add(PasswordExpiredTimeoutType.Week, GuiContext.Tools.GetString(Localization.GeneralControl.OnceWeekExpired));
            _expiredTimeoutLocalizeDictionary.Add(PasswordExpiredTimeoutType.Month, GuiContext.Tools.GetString(Localization.GeneralControl.OnceMonthExpired));
            _expiredTimeoutLocalizeDictionary.Add(PasswordExpiredTimeoutType.Year, GuiContext.Tools.GetString(Localization.GeneralControl.OnceYearExpired));
            this.cbPasswordExpired.Properties.DataSource = _expiredTimeoutLocalizeDictionary;
            this.cbPasswordExpired.Properties.DropDownRows = _expiredTimeoutLocalizeDictionary.Count;

            //Email Notifications
            this.lcEmailNotificationHeader.Text = GuiContext.Tools.GetString(Localization.GeneralControl.EmailNotificationsHeader);
            this.lciServer.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Server);
            this.lciPort.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Port);
            this.chkAuthentication.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Authentication);
            this.lciUserName.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Username);
            this.lciPassword.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Password);
            this.lciSenderName.Text = GuiContext.Tools.GetString(Localization.GeneralControl.SenderName);
            this.lciSenderEmail.Text = GuiContext.Tools.GetString(Localization.GeneralControl.SenderEmail);
            this.lciRecipientMail.Text = GuiContext.Tools.GetString(Localization.GeneralControl.SendNotificationsTo);
            this.sbSendTestEmail.Text = GuiContext.Tools.GetString(Localization.GeneralControl.SendTestEmail);
            this.lciTlsModes.Text = GuiContext.Tools.GetString(Localization.GeneralControl.SSLMode);
            // This item order defines the TlsMode index scheme that LoadData uses with
            // SelectedIndex, so reordering these adds changes which stored value selects which
            // mode.
            ComboBoxItemCollection tlsItems = this.cbTlsModes.Properties.Items;
            tlsItems.BeginUpdate();
            try {
                tlsItems.Clear();
                tlsItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.TlsRequire));
                tlsItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.TlsImplicit));
                tlsItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.TlsExplicit));
                tlsItems.Add(GuiContext.Tools.GetString(Localization.GeneralControl.TlsWithout));
            } finally {
                tlsItems.EndUpdate();
            }

            //Update Proxy
            this.cheUseProxy.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyUseProxy);
            this.lciProxyAddress.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyProxyAddress);
            this.lciProxyUser.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyProxyUsername);
            this.lciProxyPassword.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyProxyPassword);
            this.peProxyAddressHelp.ToolTip = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyProxyAddressTooltip);

            this.lcUpdateProxyServerHeader.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyServer);
            // The description takes two format arguments, the product name and the company short
            // name.
            this.lcUpdateProxyDescription.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyDescription, GuiContext.LORDEMEXName, GuiContext.CompanyShortName);
            this.lciLabelServerName.Text = GuiContext.Tools.GetString(Localization.GeneralControl.ServerName);
            this.lciBindAddress.Text = GuiContext.Tools.GetString(Localization.GeneralControl.BindAddress);
            this.lciProxyPort.Text = GuiContext.Tools.GetString(Localization.GeneralControl.UpdateProxyPort);
            this.chbStartUpdateProxyAutomatically.Text = GuiContext.Tools.GetString(Localization.GeneralControl.CheckStartUpdateProxy);

            this.lcDatabaseHeader.Text = GuiContext.Tools.GetString(Localization.GeneralControl.DatabaseHeader);
            this.lciBackupPeriod.Text = GuiContext.Tools.GetString(Localization.GeneralControl.BackupPeriod);
            this.lciKeepBackup.Text = GuiContext.Tools.GetString(Localization.GeneralControl.KeepBackups);
            this.lblDays.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Days);
            this.lblKeepBackupDay.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Days);
            this.lciLogSize.Text = GuiContext.Tools.GetString(Localization.GeneralControl.LogSize);
            this.lblMB.Text = GuiContext.Tools.GetString(Localization.GeneralControl.Mb);
            this.lLogOptions.Text = GuiContext.Tools.GetString(Localization.GeneralControl.LogOptions);
            this.cheEnableDebugLog.Text = GuiContext.Tools.GetString(Localization.GeneralControl.EnableDebugLog);

            lciPerformance.Text = Tools.GetString(Localization.GeneralControl.PerformanceTitle);
            lciOnScanCompletion.Text = Tools.GetString(Localization.GeneralControl.OnScanCompletionTitle);

            pbPerformance.ToolTip = GuiContext.Tools.GetString(Localization.GeneralControl.PerformanceInfo);
            pbOnScanCompletion.ToolTip = GuiContext.Tools.GetString(Localization.GeneralControl.OnScanCompletionInfo);

            // These dictionaries are the data sources for the Performance and OnScanCompletion
            // bindings set up in LoadData.
            luePerformance.SetUpDataSourceAndDropDownRows(StaticListCreator.CreateOnScanPerformanceModeDictionary(Tools));
            lueOnScanCompletion.SetUpDataSourceAndDropDownRows(StaticListCreator.CreateOnScanCompletionModeDictionary(Tools));
        }

        /// <summary>
        /// Each += adds another invocation, so this must stay paired with the -= in OnDeactivate,
        /// or repeated activation would call UpdateManager_ProgressChanged several times per
        /// progress event.
        /// </summary>
        protected override void OnActivate() {
            _updateManager.ProgressChanged += UpdateManager_ProgressChanged;
            _generalSettingsService.StartUpdateUpdateProxyStatus();
        }

        /// <summary>
        /// Undoes OnActivate in the same order: detaches the progress handler and stops the
        /// update-proxy status refresh started there.
        /// </summary>
        protected override void OnDeactivate() {
            _updateManager.ProgressChanged -= UpdateManager_ProgressChanged;
            _generalSettingsService.StopUpdateUpdateProxyStatus();
        }

        /// <summary>
        /// Only forwards to the view model; the button's caption and Enabled state come from the
        /// UpdateProxyActionTitle and UpdateProxyActionCanBeExecuted bindings in LoadData.
        /// </summary>
        private void ChangeUpdateProxyStatus_Click(object sender, EventArgs e) {
            _generalSettingsViewModel.UpdateProxyExecuteAction();
        }

        /// <summary>
        /// Disposes the component container only on an explicit dispose, not from a finalizer, then
        /// always lets the base class release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
