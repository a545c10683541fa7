/*
 * Manages a separately installed Windows service and the INI file it is configured from. The
 * constructor makes sure the file exists and loads it into _config, which GetConfiguration hands
 * out; SetConfiguration writes the file, saves it and reloads _config from it. Static helpers find
 * the service by name and run its executable with -install or -uninstall. Instance methods start,
 * stop and restart the service and report its status, and they throw a server error when it is not
 * installed. OnStart starts the service when the configuration asks for automatic start.
 */
using BranoMex.Common;
using BranoMex.Common.Helper;
using BranoMex.Common.Tools;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Server.Localization;
using System;
using System.Diagnostics;
using System.ServiceProcess;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server
{
    [ServiceId(ServiceId.UpateProxyManager)]
    public sealed class A2UpateProxyManager : ServerService
    {
        private IniFile _configFile;
        private UpdateProxyServiceConfiguration _config;

        public A2UpateProxyManager(ServerTools tools) : base(tools)
        {
            // The default file has to be in place before the IniFile below reads it, or every key
            // would load as empty.
            Paths.CopyUPDefaultConfigurationFileIfNotExist();

            _configFile = new IniFile(Paths.UPConfigurationFullPath);
            _config = LoadConfiguration();
            // The loaded values become the accepted baseline, so a fresh manager does not report a
            // pending restart.
            _config.AcceptChanges();
        }

        protected override void OnStart()
        {
            try
            {
                var service = GetService();

                // OnStart does nothing when the service is missing or StartAutomatically is off.
                // Failures are logged as a warning rather than thrown, so they cannot stop the
                // host's own start.
                if (_config == null || service == null || !_config.StartAutomatically)
                    return;

                // The start mode is set to Automatic first, so the service also comes up after a
                // reboot, not only now.
                if (ServiceHelper.GetServiceStartMode(service) != ServiceStartMode.Automatic)
                    ServiceHelper.ChangeStartMode(service, ServiceStartMode.Automatic);

                if (service.Status == ServiceControllerStatus.Stopped)
                    service.Start();
            }
            catch (Exception exc)
            {
                Tools.LogWarning(Localization.Server.UpdateProxyServiceWasNotStarted);
                Tools.LogException(exc);
            }
        }

        private static ServiceController GetService()
        {
            try
            {
                // A null result means the service is not installed; IsServiceInstalled and
                // GetServiceStatus rely on that.
                return Extensions.GetService("LORDEMEXUpdateProxy");
            }
            catch (NotImplementedException)
            {
                // Mono has no Windows service manager (ServiceController.GetServices throws there), so
                // no Windows service is installed.
                return null;
            }
        }

        public static bool IsServiceInstalled()
        {
            return GetService() != null;
        }

        public static bool IsServiceRunning()
        {
            return IsServiceInstalled() && Extensions.IsServiceRunning("LORDEMEXUpdateProxy");
        }

        public static void Install()
        {
            if (IsServiceInstalled())
                return;

            // The executable is started without waiting for it, so IsServiceInstalled can still
            // return false straight after Install returns.
            var processStartInfo = new ProcessStartInfo
            {
                FileName = Paths.LORDEMEXUpdateProxyExeFullPath,
                Arguments = "-install",
                CreateNoWindow = true,
                UseShellExecute = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            Process.Start(processStartInfo);
        }

        public static void Uninstall()
        {
            if (!IsServiceInstalled())
                return;

            var processStartInfo = new ProcessStartInfo
            {
                FileName = Paths.LORDEMEXUpdateProxyExeFullPath,
                Arguments = "-uninstall",
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden
            };
            // Waits at most 15000 ms (15 s) for the uninstaller; after that the call returns even
            // if it is still running.
            Process.Start(processStartInfo)?.WaitForExit(15000);
        }

        public void StartService()
        {
            if (!IsServiceInstalled())
                throw Tools.BuildServerError(Localization.Server.UpdateProxyServiceIsNotInstalled);

            var service = GetService();

            // A Disabled service could not be started. It is re-enabled as Automatic or Manual to
            // match StartAutomatically, and Refresh updates the cached Status read below.
            if (ServiceHelper.GetServiceStartMode(service) == ServiceStartMode.Disabled)
            {
                ServiceHelper.ChangeStartMode(service, _config.StartAutomatically ? ServiceStartMode.Automatic : ServiceStartMode.Manual);
                service.Refresh();
            }

            // Only a Stopped service is started; pending, running or paused states return without
            // action.
            if (service.Status != ServiceControllerStatus.Stopped)
                return;

            _configFile = new IniFile(Paths.UPConfigurationFullPath); //reload configuration
            service.Start();
        }

        public void RestartService()
        {
            if (!IsServiceInstalled())
                throw Tools.BuildServerError(Localization.Server.UpdateProxyServiceIsNotInstalled);

            var service = GetService();
            // Stop is requested only from Running or StartPending. WaitForStatus has no timeout,
            // so the call blocks until the service reaches Stopped and then Running.
            if (service.Status.Equals(ServiceControllerStatus.Running) || service.Status.Equals(ServiceControllerStatus.StartPending))
            {
                service.Stop();
            }
            service.WaitForStatus(ServiceControllerStatus.Stopped);
            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running);
            // After the restart, the current settings are taken as the applied baseline that
            // IsNeedRestart is measured against.
            _config.AcceptChanges();
        }

        public void StopService()
        {
            if (!IsServiceInstalled())
                throw Tools.BuildServerError(Localization.Server.UpdateProxyServiceIsNotInstalled);

            var service = GetService();
            if (service.Status != ServiceControllerStatus.Running)
                return;

            service.Stop();
        }

        public ServiceStatus GetServiceStatus()
        {
            var service = GetService();

            if (service == null)
                return ServiceStatus.InstallRequired;

            // The cast maps by numeric value, so ServiceStatus members must share
            // ServiceControllerStatus numbers, e.g. Running is 4.
            var status = (ServiceStatus)service.Status;
            if (status == ServiceStatus.Running && _config.IsNeedRestart)
                status = ServiceStatus.NeedRestart;

            return status;
        }

        private UpdateProxyServiceConfiguration LoadConfiguration()
        {
            // Missing keys load as empty strings. The two flags are true only for the exact text
            // "1", so a missing value or "true" reads as false.
            return new UpdateProxyServiceConfiguration
            {
                Bind = _configFile.GetString("Config", "Bind") ?? string.Empty,
                Port = _configFile.GetString("Config", "Port") ?? string.Empty,
                ProxyAddress = _configFile.GetString("Config", "ProxyServer") ?? string.Empty,
                ProxyUsername = _configFile.GetString("Config", "UserName") ?? string.Empty,
                ProxyPassword = _configFile.GetEncryptValue("Config", "Password") ?? string.Empty,
                StartAutomatically = _configFile.GetString("Config", "StartAutomatically") == "1",
                UseProxy = _configFile.GetString("Config", "UseProxyServer") == "1",
            };
        }

        public UpdateProxyServiceConfiguration GetConfiguration()
        {
            return _config;
        }

        public void SetConfiguration(UpdateProxyServiceConfiguration configuration)
        {
            _configFile.SetValue("Config", "Bind", configuration.Bind);
            _configFile.SetValue("Config", "Port", configuration.Port);
            _configFile.SetValue("Config", "ProxyServer", configuration.ProxyAddress);
            _configFile.SetValue("Config", "UserName", configuration.ProxyUsername);
            _configFile.SetEncryptValue("Config", "Password", configuration.ProxyPassword);
            _configFile.SetValue("Config", "StartAutomatically", configuration.StartAutomatically ? "1" : "0");
            _configFile.SetValue("Config", "UseProxyServer", configuration.UseProxy ? "1" : "0");

            // Reloading from the saved file makes _config show what was actually stored, not the
            // caller's object.
            _configFile.Save();
            _config = LoadConfiguration();

            var service = GetService();
            if (service != null)
            {
                var startMode = ServiceHelper.GetServiceStartMode(service);

                // Only Automatic and Manual are swapped here; a Disabled service keeps its mode
                // until StartService re-enables it.
                if (startMode == ServiceStartMode.Automatic && !configuration.StartAutomatically)
                    ServiceHelper.ChangeStartMode(service, ServiceStartMode.Manual);
                else if (startMode == ServiceStartMode.Manual && configuration.StartAutomatically)
                    ServiceHelper.ChangeStartMode(service, ServiceStartMode.Automatic);
            }

            Tools.LogInfo(Localization.Server.UpdateProxyServiceConfigurationChanged);
        }
    }
}
