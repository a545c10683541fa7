/*
 * Backs the general settings screen: proxy, update-proxy service and scanner options are exposed
 * as bindable properties, loaded from the application configuration and the settings service, and
 * written back when they change. Each setter passes a callback to SetProperty, so a changed value
 * triggers the matching save method, while _loadingSettings suppresses those saves until the
 * constructor has finished loading. The update-proxy service status is mirrored from
 * _updateProxyModel's PropertyChanged events into a title and an action button, and
 * UpdateProxyExecuteAction changes the service state on a queued worker thread. The application
 * proxy fields are also copied into the update-proxy configuration, so both carry the same proxy
 * values.
 */
using System;
using System.Collections.Generic;
using FenlaVio.Context;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.Screens.Settings.Interface;
using FenlaVio.Screens.Settings.Model;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.FriendlyProperties;
using DevExpress.Mvvm;
using System.Text;

namespace FenlaVio.Screens.Settings.ViewModel
{
    public class GeneralSettingsViewModel : ViewModelBase
    {
        private readonly IGuiContext _context;
        private readonly IGeneralSettingsService _settingsManager;
        /// <summary>
        /// Model obtained from the settings service; its ProxyServiceConfiguration is both the
        /// source read at startup and the object overwritten in place by
        /// SaveUpdateProxyConfiguration.
        /// </summary>
        private readonly UpdateProxyModel _updateProxyModel;
        /// <summary>
        /// Set while a status change runs on the worker thread; it keeps UpdateUpdateProxyStatus
        /// from re-enabling the action button before that change returns.
        /// </summary>
        private bool _operationInProgress;
        #region Properties

        /// <summary>
        /// Shown as "name (status)" by UpdateUpdateProxyStatus, or as "name (last result)" after a
        /// LastResult change.
        /// </summary>
        public String UpdateProxyServerTitle
        {
            get { return GetProperty(() => UpdateProxyServerTitle); }
            set { SetProperty(() => UpdateProxyServerTitle, value); }
        }

        public string UpdateProxyActionTitle
        {
            get { return GetProperty(() => UpdateProxyActionTitle); }
            set { SetProperty(() => UpdateProxyActionTitle, value); }
        }

        /// <summary>
        /// The three update-proxy properties save through SaveUpdateProxySettings, which pushes the
        /// whole set, including the application proxy fields, into the update-proxy configuration.
        /// </summary>
        public string UpdateProxyBindAddress
        {
            set { SetProperty(() => UpdateProxyBindAddress, value, SaveUpdateProxySettings); }
            get { return GetProperty(() => UpdateProxyBindAddress); }
        }

        public string UpdateProxyPort
        {
            set { SetProperty(() => UpdateProxyPort, value, SaveUpdateProxySettings); }
            get { return GetProperty(() => UpdateProxyPort); }
        }

        public bool UpdateProxyStartAutomatically
        {
            set { SetProperty(() => UpdateProxyStartAutomatically, value, SaveUpdateProxySettings); }
            get { return GetProperty(() => UpdateProxyStartAutomatically); }
        }

        public bool UpdateProxyActionCanBeExecuted
        {
            get { return GetProperty(() => UpdateProxyActionCanBeExecuted); }
            set { SetProperty(() => UpdateProxyActionCanBeExecuted, value); }
        }

        /// <summary>
        /// The four application proxy properties save through SaveProxySettings, which updates both
        /// the update-proxy configuration and the application configuration entries.
        /// </summary>
        public bool UseProxy
        {
            set { SetProperty(() => UseProxy, value, SaveProxySettings); }
            get { return GetProperty(() => UseProxy); }
        }

        public String ProxyAddress
        {
            set { SetProperty(() => ProxyAddress, value, SaveProxySettings); }
            get { return GetProperty(() => ProxyAddress); }
        }

        public String ProxyUserName
        {
            set { SetProperty(() => ProxyUserName, value, SaveProxySettings); }
            get { return GetProperty(() => ProxyUserName); }
        }

        public String ProxyPassword
        {
            set { SetProperty(() => ProxyPassword, value, SaveProxySettings); }
            get { return GetProperty(() => ProxyPassword); }
        }

        /// <summary>
        /// The scanner options are saved together as one dictionary by SaveScannerSettings,
        /// whichever of them changed.
        /// </summary>
        public bool DetectPUPs
        {
            set { SetProperty(() => DetectPUPs, value, SaveScannerSettings); }
            get { return GetProperty(() => DetectPUPs); }
        }

        public ScanPerformanceMode Performance
        {
            set { SetProperty(() => Performance, value, SaveScannerSettings); }
            get { return GetProperty(() => Performance); }
        }

        public OnScanCompletionMode OnScanCompletion
        {
            set { SetProperty(() => OnScanCompletion, value, SaveScannerSettings); }
            get { return GetProperty(() => OnScanCompletion); }
        }
        #endregion

        /// <summary>
        /// True during construction, so the load methods can assign properties without their setter
        /// callbacks writing the just-loaded values back; it is cleared once, at the end of the
        /// constructor.
        /// </summary>
        private readonly bool _loadingSettings = true;

        /// <summary>
        /// Subscribes to model changes first, then fills the status title and button, then loads
        /// the proxy, scanner and update-proxy values while saving is suppressed. The final sync
        /// runs only after _loadingSettings is cleared, so that it can actually save.
        /// </summary>
        public GeneralSettingsViewModel(IGuiContext context, IGeneralSettingsService settingsService)
        {
            _context = context;
            _settingsManager = settingsService;
            _updateProxyModel = _settingsManager.GetUpdateProxyModel();
            _updateProxyModel.PropertyChanged += _updateProxyModel_PropertyChanged;

            UpdateUpdateProxyStatus();

            LoadProxySettings(_settingsManager.GetApplicationConfiguration());
            LoadScannerSettings();

            LoadUpdateProxySettings(_updateProxyModel.ProxyServiceConfiguration);

            _loadingSettings = false;

            // Ensure update proxy configuration is equals to database configuration
            UpdateUpdateProxySettings(_updateProxyModel.ProxyServiceConfiguration);
        }

        /// <summary>
        /// Picks the requested status from the current one: Running becomes Stopped and Stopped
        /// becomes Running, while InstallRequired and NeedRestart are passed on unchanged as the
        /// request; any other status falls back to Stopped. The button is disabled and
        /// _operationInProgress is set before queuing, so that a status refresh in the meantime
        /// cannot enable a second click.
        /// </summary>
        public void UpdateProxyExecuteAction()
        {
            UpdateProxyActionCanBeExecuted = false;
            _operationInProgress = true;

            ServiceStatus newStatus = ServiceStatus.Stopped;

            if (_updateProxyModel.Status == ServiceStatus.Running)
            {
                newStatus = ServiceStatus.Stopped;
            }
            else if (_updateProxyModel.Status == ServiceStatus.Stopped)
            {
                newStatus = ServiceStatus.Running;
            }
            else if (_updateProxyModel.Status == ServiceStatus.InstallRequired)
            {
                newStatus = ServiceStatus.InstallRequired;
            }
            else if (_updateProxyModel.Status == ServiceStatus.NeedRestart)
            {
                newStatus = ServiceStatus.NeedRestart;
            }

            // The service call runs on the queued thread; the flag is cleared there, and the
            // button is re-enabled through ChangeGuiControls.
            _context.Tools.QueueThread(state =>
                {
                    _settingsManager.UpdateProxyServiceChangeStatus(newStatus);
                   
                    _operationInProgress = false;
                    _context.ChangeGuiControls(___ => UpdateProxyActionCanBeExecuted = true, null);
                },null);
        }


        /// <summary>
        /// Only Status and LastResult are handled; each refresh goes through ChangeGuiControls, the
        /// same path the worker thread uses to set bound properties.
        /// </summary>
        void _updateProxyModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "Status":
                    _context.ChangeGuiControls(___ => UpdateUpdateProxyStatus(), null);
                    break;
                case "LastResult":
                    _context.ChangeGuiControls(___ => SetLastFailedOperationUpdateProxyError(), null);
                    break;
            }
        }

        /// <summary>
        /// Replaces the status part of the title with LastResult, giving "name (result)"; the next
        /// Status change overwrites it again.
        /// </summary>
        private void SetLastFailedOperationUpdateProxyError()
        {
            UpdateProxyServerTitle = String.Format("{0} ({1})", _settingsManager.GetUpateProxyName(),
                _updateProxyModel.LastResult);
        }

        /// <summary>
        /// Maps each known status to a button caption and a status text. Any other status shows the
        /// Wait and Updating strings and leaves the button disabled, because only the four listed
        /// statuses count as actionable. Example: Running gives the caption Stop and, with no
        /// operation in progress, an enabled button.
        /// </summary>
        private void UpdateUpdateProxyStatus()
        {
            string title = _settingsManager.GetUpateProxyName();
            string status;
            switch (_updateProxyModel.Status)
            {
                case ServiceStatus.NeedRestart:
                    UpdateProxyActionTitle = _context.Tools.GetString(A2UpdateProxySettingsScreen.Restart);
                    status = _context.Tools.GetString(A2UpdateProxySettingsScreen.RestartRequired);
                    break;
                case ServiceStatus.InstallRequired:
                    UpdateProxyActionTitle = _context.Tools.GetString(A2UpdateProxySettingsScreen.Install);
                    status = _context.Tools.GetString(A2UpdateProxySettingsScreen.NotInstalled);
                    break;
                case ServiceStatus.Running:
                    UpdateProxyActionTitle = _context.Tools.GetString(A2UpdateProxySettingsScreen.Stop);
                    status = _context.Tools.GetString(A2UpdateProxySettingsScreen.Running);
                    break;
                case ServiceStatus.Stopped:
                    UpdateProxyActionTitle = _context.Tools.GetString(A2UpdateProxySettingsScreen.Start);
                    status = _context.Tools.GetString(A2UpdateProxySettingsScreen.Stopped);
                    break;
                default:
                    UpdateProxyActionTitle = _context.Tools.GetString(A2UpdateProxySettingsScreen.Wait);
                    status = _context.Tools.GetString(A2UpdateProxySettingsScreen.Updating);
                    break;
            }

            UpdateProxyServerTitle = string.Format("{0} ({1})", title, status);
            UpdateProxyActionCanBeExecuted = !_operationInProgress
                                             && (_updateProxyModel.Status == ServiceStatus.InstallRequired
                                                 ||
                                                 _updateProxyModel.Status == ServiceStatus.Running
                                                 || _updateProxyModel.Status == ServiceStatus.Stopped
                                                 ||
                                                 _updateProxyModel.Status == ServiceStatus.NeedRestart);
        }

        /// <summary>
        /// Assigns straight from the configuration; this runs while _loadingSettings is true, so
        /// these setters do not save.
        /// </summary>
        private void LoadUpdateProxySettings(UpdateProxyServiceConfiguration proxyServiceConfiguration)
        {
            UpdateProxyBindAddress = proxyServiceConfiguration.Bind;
            UpdateProxyPort = proxyServiceConfiguration.Port;
            UpdateProxyStartAutomatically = proxyServiceConfiguration.StartAutomatically;
        }

        /// <summary>
        /// Compares the proxy values held in the update-proxy configuration with the loaded
        /// application values and saves when UseProxy, address, user name or password differ. Bind
        /// address, port and the start flag are not checked here, but SaveUpdateProxyConfiguration
        /// compares them again anyway.
        /// </summary>
        private void UpdateUpdateProxySettings(UpdateProxyServiceConfiguration proxyServiceConfiguration)
        {
            if (!(proxyServiceConfiguration.UseProxy == UseProxy
                  && proxyServiceConfiguration.ProxyAddress == ProxyAddress
                  && proxyServiceConfiguration.ProxyUsername == ProxyUserName) ||
                proxyServiceConfiguration.ProxyPassword != ProxyPassword)
            {
                SaveUpdateProxySettings();
            }
        }

        /// <summary>
        /// Updates the update-proxy configuration first, then writes each of the four application
        /// entries separately. Booleans are stored through Convert.ToString as "True" or "False",
        /// which Convert.ToBoolean in LoadProxySettings reads back.
        /// </summary>
        private void SaveProxySettings()
        {
            if (!_loadingSettings)
            {
                SaveUpdateProxySettings();
                SaveProxySettings(ApplicationConfigEntry.Proxy.IsUsed, Convert.ToString(UseProxy));
                SaveProxySettings(ApplicationConfigEntry.Proxy.Address, Convert.ToString(ProxyAddress));
                SaveProxySettings(ApplicationConfigEntry.Proxy.Username, Convert.ToString(ProxyUserName));
                SaveProxySettings(ApplicationConfigEntry.Proxy.Password, Convert.ToString(ProxyPassword));
            }
        }

        private void SaveScannerSettings()
        {
            if (_loadingSettings)
                return;

            // Values are stored as their ToString text, so the enums are saved by name, which is
            // what GetEnumValue reads in LoadScannerSettings.
            _settingsManager.SaveApplicationConfigurations(new Dictionary<ApplicationConfigEntry, string> {
                { ApplicationConfigEntry.ScannerSettings.DetectPUPs, DetectPUPs.ToString() },
                { ApplicationConfigEntry.ScannerSettings.Performance, Performance.ToString()},
                { ApplicationConfigEntry.ScannerSettings.OnScanCompletion, OnScanCompletion.ToString()}
            });
        }

        /// <summary>
        /// Reads every update-proxy and application proxy property and hands them to
        /// SaveUpdateProxyConfiguration, which decides whether anything changed.
        /// </summary>
        private void SaveUpdateProxySettings()
        {
            if (!_loadingSettings)
            {
                SaveUpdateProxyConfiguration(UpdateProxyPort, UpdateProxyBindAddress, UseProxy, ProxyAddress,
                                             ProxyUserName, ProxyPassword, UpdateProxyStartAutomatically);
            }
        }

        /// <summary>
        /// Compares each argument with the current ProxyServiceConfiguration and appends the name
        /// of each differing field to the debug text; with no difference, it returns without
        /// saving. Otherwise every field is overwritten, AcceptChanges is called on the
        /// configuration, the message is logged and the whole model is passed to the settings
        /// service.
        /// </summary>
        public void SaveUpdateProxyConfiguration(string port, string bind, bool useProxy, string proxyServer, string userName, String password, bool startAutomatically)
        {
            bool changes = false;
            StringBuilder debugString =
                new StringBuilder(
                    "[ProxyControl -> SaveProxyConfiguration] Try to save changes of UP: ");
            var proxyServiceConfiguration = _updateProxyModel.ProxyServiceConfiguration;
            if (proxyServiceConfiguration.Port != port)
            {
                changes = true;
                debugString.Append("port, ");
            }

            if (proxyServiceConfiguration.Bind != bind)
            {
                changes = true;
                debugString.Append("bind, ");
            }

            if (proxyServiceConfiguration.UseProxy != useProxy)
            {
                changes = true;
                debugString.Append("use proxy, ");
            }

            if (proxyServiceConfiguration.ProxyAddress != proxyServer)
            {
                changes = true;
                debugString.Append("address, ");
            }

            if (proxyServiceConfiguration.ProxyUsername != userName)
            {
                changes = true;
                debugString.Append("user, ");
            }

            if (proxyServiceConfiguration.ProxyPassword != password)
            {
                changes = true;
                debugString.Append("password, ");
            }

            if (proxyServiceConfiguration.StartAutomatically != startAutomatically)
            {
                changes = true;
                debugString.Append("start automatically, ");
            }

            if (!changes)
            {
                return;
            }

            // Drops the comma of the trailing ", ": "UP: port, bind, " becomes "UP: port, bind "
            // with one space left.
            debugString.Remove(debugString.Length - 2, 1);
            proxyServiceConfiguration.Port = port;
            proxyServiceConfiguration.Bind = bind;
            proxyServiceConfiguration.UseProxy = useProxy;
            proxyServiceConfiguration.ProxyAddress = proxyServer;
            proxyServiceConfiguration.ProxyUsername = userName;
            proxyServiceConfiguration.ProxyPassword = password;
            proxyServiceConfiguration.StartAutomatically = startAutomatically;

            proxyServiceConfiguration.AcceptChanges();

            _context.Tools.LogDebug(debugString.ToString());

            _settingsManager.UpdateProxySaveConfiguration(_updateProxyModel);
        }

        /// <summary>
        /// Writes a single application entry, guarded by the same loading flag as its caller.
        /// </summary>
        private void SaveProxySettings(ApplicationConfigEntry entry, String value)
        {
            if (!_loadingSettings)
            {
                _settingsManager.SaveApplicationConfiguration(entry, value);
            }
        }

        /// <summary>
        /// Reads each proxy entry through the indexer and takes its Value; Convert.ToBoolean turns
        /// a null string into false.
        /// </summary>
        private void LoadProxySettings(Configuration<ApplicationConfigEntry> applicationConfiguration)
        {
            UseProxy = Convert.ToBoolean(applicationConfiguration[ApplicationConfigEntry.Proxy.IsUsed].Value);
            ProxyAddress = applicationConfiguration[ApplicationConfigEntry.Proxy.Address].Value;
            ProxyUserName = applicationConfiguration[ApplicationConfigEntry.Proxy.Username].Value;
            ProxyPassword = applicationConfiguration[ApplicationConfigEntry.Proxy.Password].Value;
        }

        /// <summary>
        /// Reads through ConfigurationHelper rather than the settings service, passing true,
        /// HighestPriority and ReportOnly as the fallback values.
        /// </summary>
        private void LoadScannerSettings()
        {
            DetectPUPs = ConfigurationHelper.ApplicationConfiguration.GetValue(ApplicationConfigEntry.ScannerSettings.DetectPUPs, true);
            Performance = ConfigurationHelper.ApplicationConfiguration.GetEnumValue(ApplicationConfigEntry.ScannerSettings.Performance, ScanPerformanceMode.HighestPriority);
            OnScanCompletion = ConfigurationHelper.ApplicationConfiguration.GetEnumValue(ApplicationConfigEntry.ScannerSettings.OnScanCompletion, OnScanCompletionMode.ReportOnly);
        }
    }
}
