/*
 * Wraps remote calls made through _context.Proxy.Executor that read and change the update proxy
 * service and the application configuration. The constructor fetches the service status and
 * configuration once and keeps them in a single UpdateProxyModel that callers bind to.
 * StartUpdateUpdateProxyStatus queues a background loop that refreshes that model's Status every
 * ten seconds, or sooner when _immediateUpdateEvent is set, until StopUpdateUpdateProxyStatus sets
 * _stopEvent. Status changes and configuration saves set the immediate event so the loop refreshes
 * promptly. Saving one application setting also copies the proxy entries into the update manager's
 * ProxySettings.
 */
namespace FenlaVio.Screens.Settings.Interface {
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Threading;

    using FenlaVio.Context;
    using FenlaVio.Localization;
    using FenlaVio.Screens.Settings.Model;

    using BranoMex.Autoupdate.Manager;
    using BranoMex.Client;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.Config;
    using BranoMex.Entities.FriendlyProperties;
    using BranoMex.Localization;

    public class GeneralSettingsService : IGeneralSettingsService {
        private readonly IGuiContext _context;
        private readonly IUpdateManager _updateManager;

        private readonly UpdateProxyModel _updateProxyModel;
        /// <summary>
        /// A manual reset event stays signalled until it is reset, so the polling loop resets it
        /// after each refresh it triggers.
        /// </summary>
        private readonly ManualResetEvent _immediateUpdateEvent = new ManualResetEvent(false);
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);
        private readonly TimeSpan _checkUpdateTimeout = new TimeSpan(0, 0, 10);

        public GeneralSettingsService(IGuiContext context, IUpdateManager updateManager) {
            _context = context;
            _updateManager = updateManager;
            // Both remote calls run synchronously in the constructor, and no exception from them
            // is caught here.
            var status = _context.Proxy.Executor.Execute(a => a.GetUpdateProxyServiceStatus());
            var proxyServiceConfiguration = _context.Proxy.Executor.Execute(a => a.GetUpdateProxyServiceConfiguration());
            _updateProxyModel = new UpdateProxyModel {Status = status, ProxyServiceConfiguration = proxyServiceConfiguration};
        }

        private void PulseUpdateUpdateProxyStatus() {
            _immediateUpdateEvent.Set();
        }

        /// <summary>
        /// WaitAny returns the index of the first signalled handle in array order, or
        /// WaitHandle.WaitTimeout after ten seconds. The loop ends only when that index is 0,
        /// meaning _stopEvent. Because _stopEvent comes first in the array, it wins when both
        /// events are set. For example, a plain timeout returns WaitTimeout, which is not 0, so
        /// Status is refreshed.
        /// </summary>
        private void UpdateProxyStatus() {
            WaitHandle[] waitHandles = {_stopEvent, _immediateUpdateEvent};
            while (WaitHandle.WaitAny(waitHandles, _checkUpdateTimeout) != Array.IndexOf(waitHandles, _stopEvent)) {
                _updateProxyModel.Status = _context.Proxy.Executor.Execute(a => a.GetUpdateProxyServiceStatus());
                // Without this reset, the still-set manual event would make every later WaitAny
                // return at once, and the loop would poll without pause.
                if (_immediateUpdateEvent.WaitOne(0)) {
                    _immediateUpdateEvent.Reset();
                }
            }
        }

        /// <summary>
        /// Returns the same instance the polling loop writes to, so bindings on it see later Status
        /// changes.
        /// </summary>
        public UpdateProxyModel GetUpdateProxyModel() {
            return _updateProxyModel;
        }
        
        /// <summary>
        /// Only a ConnectionException is logged and turned into a null result; any other exception
        /// reaches the caller.
        /// </summary>
        public string GetUpateProxyName() {
            try {
                return _context.Proxy.Executor.Execute(a => a.GetServerComputerName());
            } catch (ConnectionException e) {
                _context.Tools.LogException(e);
            }
            return null;
        }

        /// <summary>
        /// Status values not listed here send no command but still trigger an immediate refresh.
        /// </summary>
        public void UpdateProxyServiceChangeStatus(ServiceStatus newStatus) {
            try {
                if (newStatus == ServiceStatus.Running) {
                    _context.Proxy.Executor.Execute(a => a.StartUpdateProxyService());
                } else if (newStatus == ServiceStatus.Stopped) {
                    _context.Proxy.Executor.Execute(a => a.StopUpdateProxyService());
                } else if (newStatus == ServiceStatus.InstallRequired) {
                    _context.Proxy.Executor.Execute(a => a.InstallUpdateProxyService());
                } else if (newStatus == ServiceStatus.NeedRestart) {
                    _context.Proxy.Executor.Execute(a => a.RestartUpdateProxyService());
                }
                PulseUpdateUpdateProxyStatus();
            } catch (Exception e) {
                _context.Tools.LogException(e);
                // For a status with no matching branch, message stays null when the error is
                // shown.
                LocalString message = null;
                if (newStatus == ServiceStatus.Running) {
                    message = GeneralControl.UpdateServiceWasNotStarted;
                } else if (newStatus == ServiceStatus.Stopped) {
                    message = GeneralControl.UpdateServiceWasNotStarted;
                } else if (newStatus == ServiceStatus.InstallRequired) {
                    message = GeneralControl.UpdateServiceConfigurationFailed;
                }
                _context.LogAndShowError(e, message, e.Message);
            }
        }

        /// <summary>
        /// Resetting _stopEvent first keeps an earlier Stop from ending the new loop at once.
        /// Setting the immediate event makes the first refresh happen without a ten-second wait.
        /// Each call queues another loop.
        /// </summary>
        public void StartUpdateUpdateProxyStatus() {
            _stopEvent.Reset();
            _context.Tools.QueueThread(_ => UpdateProxyStatus(), null);
            _immediateUpdateEvent.Set();
        }

        /// <summary>
        /// A remote status call already in progress finishes before the loop sees the stop.
        /// </summary>
        public void StopUpdateUpdateProxyStatus() {
            _stopEvent.Set();
        }

        /// <summary>
        /// The method returns before the save finishes, and exceptions on the queued thread are not
        /// caught here.
        /// </summary>
        public void UpdateProxySaveConfiguration(UpdateProxyModel model) {
            _context.Tools.QueueThread(_ => {
                _context.Proxy.Executor.Execute(__ => __.SetUpdateProxyServiceConfiguration(model.ProxyServiceConfiguration));
                PulseUpdateUpdateProxyStatus();
            }, null);
        }

        public Configuration<ApplicationConfigEntry> GetApplicationConfiguration() {
            return _context.Proxy.Executor.Execute(a => a.GetApplicationConfiguration());
        }

        /// <summary>
        /// The value is written into the cached configuration, and the whole configuration is then
        /// saved. Proxy entries, matched by Name, are also pushed to the update manager so the new
        /// setting applies without a reload. Convert.ToBoolean accepts "True" or "False" in any
        /// case, so "true" becomes true.
        /// </summary>
        public void SaveApplicationConfiguration(ApplicationConfigEntry entry, string value) {
            var applicationConfiguration = _context.Proxy.ApplicationConfiguration;
            applicationConfiguration[entry].Value = value;

            _context.Proxy.SaveApplicationConfiguration();

            if (entry.Name == ApplicationConfigEntry.Proxy.IsUsed.Name) {
                _updateManager.ProxySettings.UseProxy = Convert.ToBoolean(value);
            } else if (entry.Name == ApplicationConfigEntry.Proxy.Address.Name) {
                _updateManager.ProxySettings.ProxyAddress = value;
            } else if (entry.Name == ApplicationConfigEntry.Proxy.Username.Name) {
                _updateManager.ProxySettings.UserName = value;
            } else if (entry.Name == ApplicationConfigEntry.Proxy.Password.Name) {
                _updateManager.ProxySettings.Password = value;
            }
        }

        /// <summary>
        /// All values are written first and saved once. Unlike SaveApplicationConfiguration, this
        /// does not update the update manager's ProxySettings.
        /// </summary>
        public void SaveApplicationConfigurations(Dictionary<ApplicationConfigEntry, string > configurations) {
            var applicationConfiguration = _context.Proxy.ApplicationConfiguration;
            foreach (var keyValuePair in configurations) {
                applicationConfiguration[keyValuePair.Key].Value = keyValuePair.Value;
            }

            _context.Proxy.SaveApplicationConfiguration();
        }
    }
}
