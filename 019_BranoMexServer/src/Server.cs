/*
 * Runs the server's lifetime. The constructor builds the shared tools, the shutdown event, a
 * five-minute garbage-collection timer and the service host provider. Start registers the tools
 * and a localizer in the default service container and creates every service through
 * ServiceDispatcher, then signals a handle even if creation fails. Open opens the hosts, logs
 * environment and endpoint details, starts the services and marks the server Started. Dispose, or
 * the finalizer, runs Stop, which sets the status to Stopped, closes the hosts, waits for Start to
 * finish if it ran, stops the services and disposes the tools.
 */
using System;
using System.Globalization;
using System.Threading;
using BranoMex.Common;
using BranoMex.Common.Helper;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Dal.Service;
using BranoMex.Entities;
using BranoMex.Server.CertificateManagement;
using BranoMex.Server.Communications;
using BranoMex.Server.EAMSettingsManagement;
using BranoMex.Server.InstallationPackages;
using BranoMex.Server.Localization;
using BranoMex.Server.LicenseManagement;
using BranoMex.Server.NotificationManagement;
using BranoMex.Server.QuickCommands;
using BranoMex.Server.Sessions;
using BranoMex.Server.Tasks;
using BranoMex.Server.Update;
using DevExpress.Mvvm;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Server
{
    /// <summary>
    /// Deriving from MarshalByRefObject lets other application domains call this instance by
    /// reference through a proxy instead of receiving a copy.
    /// </summary>
    [Serializable]
    public sealed class Server : MarshalByRefObject, IDisposable
    {
        /// <summary>
        /// Serialises the check-and-set of _started in Start with the whole Stop sequence, so the
        /// two cannot interleave their state changes.
        /// </summary>
        private readonly object _syncRoot = new object();

        public ServerTools Tools { get; }
        /// <summary>
        /// Created unsignalled and handed to ServerTools; this class never signals it itself.
        /// </summary>
        public ManualResetEvent ShutdownEvent { get; }

        private readonly ServiceHostProvider _provider;
        /// <summary>
        /// Set at the end of Start even when a service factory throws; Stop blocks on it so
        /// services are never stopped while still being created.
        /// </summary>
        private readonly ManualResetEvent _servicesStartedHandle;
        private readonly Timer _timer;

        /// <summary>
        /// null means Start was never called, true means Start was entered, and false means stopped
        /// after a start; because Start returns on any non-null value, a stopped server cannot be
        /// started again.
        /// </summary>
        private bool? _started;

        public Server(string applicationName)
        {
            ShutdownEvent = new ManualResetEvent(false);
            Tools = new ServerTools(ShutdownEvent, applicationName);

            _servicesStartedHandle = new ManualResetEvent(false);
            _started = null;
            // The first forced collection comes five minutes after construction, then one every
            // five minutes until the timer is disposed.
            _timer = new Timer(_ =>
            {
                GC.Collect();
            }, null, new TimeSpan(0, 5, 0), new TimeSpan(0, 5, 0));
            _provider = new ServiceHostProvider(Tools, AppDomain.CurrentDomain.BaseDirectory);
        }

        public void Start()
        {
            lock (_syncRoot)
            {
                // Only the first caller gets past here; a second concurrent call returns at once,
                // possibly before any service exists.
                if (_started.HasValue)
                {
                    return;
                }
                _started = true;
            }

            // The finally block below guarantees the handle is set, otherwise a throwing factory
            // would leave Stop waiting forever in WaitAll.
            try
            {
                Paths.GrantAccessToFolders();

                // The tools and localizer go into the shared default container before the
                // dispatcher creates any service.
                ServiceContainer.Default.RegisterService(Tools, false);
                ServiceContainer.Default.RegisterService(new GeneralLocalizer(Tools), false);

                // services created
                ServiceDispatcher.CreateService(Tools, tools => new DalManager(tools, () => Paths.DbFolder, false, false));
                ServiceDispatcher.CreateService(Tools, tools => new CertificateProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new A2UpateProxyManager(tools));
                ServiceDispatcher.CreateService(Tools, tools => new MailSender(tools));
                ServiceDispatcher.CreateService(Tools, tools => new Sessions.ClientConnectionPool(tools));
                ServiceDispatcher.CreateService(Tools, tools => new EnterpriseService(tools));
                ServiceDispatcher.CreateService(Tools, tools => new EnterpriseStreamService(tools));
                ServiceDispatcher.CreateService(Tools, tools => new ServerEnvironment(tools));
                ServiceDispatcher.CreateService(Tools, tools => new Context(tools));
                ServiceDispatcher.CreateService(Tools, tools => new JobDispatcher(tools));
                ServiceDispatcher.CreateService(Tools, tools => new TaskDispatcher(tools));
                ServiceDispatcher.CreateService(Tools, tools => new ReportService(tools));
                ServiceDispatcher.CreateService(Tools, tools => new ConfigurationProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new LORDEMEXSynchronizationManager(tools));
                ServiceDispatcher.CreateService(Tools, tools => new CheckNewEntrerpriseVersionService(tools));
                // Like DalManager, this receives a delegate rather than a string, so
                // Paths.DbFolder is read whenever the service calls it, not fixed at creation.
                ServiceDispatcher.CreateService(Tools, tools => new DbBackupManagementService(tools, () => Paths.DbFolder));
                //computer and user provider
                ServiceDispatcher.CreateService(Tools, tools => new ComputerInfoProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new UserInfoProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new QuickCommandsProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new QuarantineProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new EAMSettingsManagement.ClientProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new PackageProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new LicenseManagement.LicenseProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new PostService(tools));
                ServiceDispatcher.CreateService(Tools, tools => new NotificationManagement.NotificationProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new UpdateProvider(tools));
                ServiceDispatcher.CreateService(Tools, tools => new Communications.RemoteComputersService(tools));
                ServiceDispatcher.CreateService(Tools, tools => new ComputersManager(tools));
                ServiceDispatcher.CreateService(Tools, tools => new Communications.SSLDaemonProvider(tools));

            }
            finally
            {
                _servicesStartedHandle.Set();
            }
        }

        /// <summary>
        /// Must follow Start. Endpoint addresses are logged only after the hosts are opened, and
        /// the status becomes Started only after all services have started.
        /// </summary>
        public void Open()
        {
            _provider.Open();
            // Each line is built by fetching a localized format string from Tools and filling it
            // with the current value.
            Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.ServersName), Environment.MachineName));
            Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.OperationSystem), EnvironmentInfo.GetOsFullName()));
            Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.ServicePack), EnvironmentInfo.GetOsServicePack()));
            Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.X64), EnvironmentInfo.Is64OsVersion()));
            Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.DotNetVersion), GetNetVersion()));
            Tools.LogDebug(string.Format(Tools.GetString(LogDebugString.LORDEMEXVersion, Tools.SkinProvider.LORDEMEXName, EnvironmentInfo.GetServerVersion())));
            Tools.LogDebug(LogDebugString.MaxThreads, EnvironmentInfo.GetMaxThreads());
            Tools.LogDebug($"UI culture: {CultureInfo.CurrentUICulture.EnglishName}");
            Tools.LogDebug($"Regional settings: {CultureInfo.CurrentCulture.EnglishName}");
            Tools.LogDebug($"DateTime format: {CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern}");

            Tools.LogTrace(Localization.Server.ServerStarted, Tools.SkinProvider.LORDEMEXName);
            // The endpoint addresses are read after _provider.Open, once both the regular and the
            // stream hosts exist.
            Tools.LogTrace(Localization.Server.ServiceListening, Tools.SkinProvider.LORDEMEXName, _provider.EnterpriseServiceHost.EndpointAddress);
            Tools.LogTrace(Localization.Server.ServiceListening, Tools.SkinProvider.LORDEMEXName, _provider.EnterpriseStreamServiceHost.EndpointAddress);

            // Services start only after the hosts are open; if StartServices throws, the status
            // below is never set to Started.
            ServiceDispatcher.StartServices(Tools);

            Tools.ServerStatus = ServerStatus.Started;
        }

        /// <summary>
        /// The .NET versions the Windows registry lists; where that registry cannot be opened
        /// (Mono has no remote registry), the running runtime's version.
        /// </summary>
        private static string GetNetVersion()
        {
            try
            {
                return EnvironmentInfo.GetNetVersion();
            }
            catch (NotImplementedException)
            {
                return Environment.Version.ToString();
            }
        }

        private void Stop()
        {
            lock (_syncRoot)
            {
                // The status turns Stopped and the hosts close before the services are stopped, so
                // no new calls arrive while they shut down.
                if (Tools != null) Tools.ServerStatus = ServerStatus.Stopped;
                if (_provider != null) _provider.Close();

                //если сервисы не были еще стартанты то можно не ждать их завершения
                if (_started.HasValue && _servicesStartedHandle != null && _started.Value)
                {
                    //здесь мы ждем когда через Start окончится создание и запуск всех сервисов, чтобы потом их можно было спокойно остановить
                    WaitHandle.WaitAll(new WaitHandle[] { _servicesStartedHandle });
                }

                // Tools is disposed right after the services stop, so this instance cannot be
                // reused afterwards.
                if (Tools != null)
                {
                    // services stopped
                    ServiceDispatcher.StopServices(Tools);
                    Tools.Dispose();
                }

                // Only a started server moves from true to false; a server that was never started
                // keeps the null state.
                if (_started.HasValue)
                {
                    _started = false;
                }
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// disposing is true from Dispose and false from the finalizer; the timer is disposed only
        /// on the explicit path, but Stop runs on both, so finalization also closes hosts and stops
        /// services.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (_disposed)
            {
                return;
            }

            if (disposing)
            {
                _timer?.Dispose();
            }

            Stop();

            // Set after Stop returns, so if Stop throws, a later Dispose call runs Stop again.
            _disposed = true;
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization.
        /// </summary>
        ~Server()
        {
            Dispose(false);
        }

        /// <summary>
        /// False until Dispose(bool) completes its Stop call once.
        /// </summary>
        private bool _disposed;
    }
}
