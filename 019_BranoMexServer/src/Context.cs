/*
 * Gives server code one static place to reach shared services. Each property resolves its service
 * from ServiceDispatcher on first read, keeps it in a static field, and returns that same
 * reference on later reads. The firewall manager is the one exception: it is built directly
 * instead of resolved. Because the cache is static, it is shared by all callers and all Context
 * instances. Validate uses the connection pool accessor to ask for the current client session.
 */
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Dal.Service;
using BranoMex.Server.CertificateManagement;
using BranoMex.Server.EAMSettingsManagement;
using BranoMex.Server.QuickCommands;
using System.ServiceModel;

namespace BranoMex.Server
{
    /// <summary>
    /// Registers the class under the Context service id, and the Dependency attributes name the
    /// other service ids it declares it relies on.
    /// </summary>
    [ServiceId(BranoMex.Contracts.Server.Services.ServiceId.Context)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.CertificateProvider)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.QuickCommands)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.ClientService)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.PackageService)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.NotificationService)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.NotificationProvider)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.LORDEMEX)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.LogCollector)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.LogManager)]
    [Dependency(BranoMex.Contracts.Server.Services.ServiceId.LogProvider)]
    public sealed class Context: ServerService
    {
        /// <summary>
        /// Static backing fields for the lazy accessors below; a null field means "not resolved
        /// yet", and every getter tests this with ??.
        /// </summary>
        private static DalManager _dalManager;
        private static ConfigurationProvider _configurationProvider;
        private static Sessions.ClientConnectionPool _clientConnectionPool;
        private static MailSender _mailSender;
        private static Tasks.JobDispatcher _jobDispatcher;
        private static A2UpateProxyManager _upateProxyManager;
        private static ComputerInfoProvider _computerInfoProvider;
        private static UserInfoProvider _userInfoProvider;
        private static Contracts.ILicenseProvider _licenseProvider;
        private static NotificationManagement.INotifications _notificationProvider;
        private static Contracts.IPackageProvider _packageProvider;
        private static Communications.ISSLDaemonProvider _sslDaemonProvider;
        private static QuickCommands.IQuickCommandProvider _quickCommandProvider;
        private static QuarantineProvider _quarantineProvider;
        private static EAMSettingsManagement.IClientProvider _clientProvider;
        private static CertificateManagement.ICertificateProvider _certificateProvider;
        private static Update.LORDEMEXSynchronizationManager _synchronizationManager;
        private static ComputersManager _computersManager;
        private static Firewall.FirewallManager _firewallManager;

        public static DalManager DalManagerService
        {
            get
            {
                // The first read finds _dalManager null, calls GetService, stores the result and
                // returns it; the second read finds it set and skips the dispatcher. If GetService
                // returns null, the field stays null and the next read asks the dispatcher again.
                return _dalManager ?? (_dalManager = ServiceDispatcher.GetService<DalManager>());
            }
        }

        public static ConfigurationProvider ConfigurationProviderService
        {
            get
            {
                return _configurationProvider ?? (_configurationProvider = ServiceDispatcher.GetService<ConfigurationProvider>());
            }
        }

        /// <summary>
        /// Internal, unlike most accessors here, so the pool is reachable only within this
        /// assembly; Validate depends on it.
        /// </summary>
        internal static Sessions.ClientConnectionPool ClientConnectionPoolService
        {
            get
            {
                return _clientConnectionPool ?? (_clientConnectionPool = ServiceDispatcher.GetService<Sessions.ClientConnectionPool>());
            }
        }

        public static MailSender MailSenderService
        {
            get
            {
                return _mailSender ?? (_mailSender = ServiceDispatcher.GetService<MailSender>());
            }
        }

        public static Tasks.JobDispatcher JobDispatcherService
        {
            get
            {
                return _jobDispatcher ?? (_jobDispatcher = ServiceDispatcher.GetService<Tasks.JobDispatcher>());
            }
        }

        public static A2UpateProxyManager A2UpateProxyManagerService
        {
            get
            {
                // The field name and property name differ from the type name, but the getter
                // follows the same resolve-once pattern as the others.
                return _upateProxyManager ?? (_upateProxyManager = ServiceDispatcher.GetService<A2UpateProxyManager>());
            }
        }

        public static ComputerInfoProvider ComputerInfoProviderService
        {
            get
            {
                return _computerInfoProvider ?? (_computerInfoProvider = ServiceDispatcher.GetService<ComputerInfoProvider>());
            }
        }

        public static UserInfoProvider UserInfoProviderService
        {
            get
            {
                return _userInfoProvider ?? (_userInfoProvider = ServiceDispatcher.GetService<UserInfoProvider>());
            }
        }

        public static Contracts.ILicenseProvider LicenseProviderService
        {
            get
            {
                // The field is typed by the ILicenseProvider contract, but the dispatcher lookup
                // uses the concrete LicenseManagement.LicenseProvider type as its key.
                return _licenseProvider ?? (_licenseProvider = ServiceDispatcher.GetService<LicenseManagement.LicenseProvider>());
            }
        }

        public static NotificationManagement.INotifications NotificationProviderService
        {
            get
            {
                // As with the license provider, the lookup key is the concrete
                // NotificationProvider while callers see only the INotifications interface.
                return _notificationProvider ?? (_notificationProvider = ServiceDispatcher.GetService<NotificationManagement.NotificationProvider>());
            }
        }

        public static Contracts.IPackageProvider PackageProviderService
        {
            get
            {
                // The lookup key is the concrete InstallationPackages.PackageProvider, and the
                // result is exposed as IPackageProvider.
                return _packageProvider ?? (_packageProvider = ServiceDispatcher.GetService<InstallationPackages.PackageProvider>());
            }
        }

        public static Communications.ISSLDaemonProvider SSLDaemonProviderService
        {
            get
            {
                // Unlike the license, notification and package accessors, this one looks the
                // service up by its interface type.
                return _sslDaemonProvider ?? (_sslDaemonProvider = ServiceDispatcher.GetService<Communications.ISSLDaemonProvider>());
            }
        }

        public static QuickCommands.IQuickCommandProvider QuickCommandsProviderService
        {
            get
            {
                return _quickCommandProvider ?? (_quickCommandProvider = ServiceDispatcher.GetService<QuickCommands.IQuickCommandProvider>());
            }
        }

        public static QuarantineProvider QuarantineProviderService
        {
            get
            {
                return _quarantineProvider ?? (_quarantineProvider = ServiceDispatcher.GetService<QuarantineProvider>());
            }
        }
        
        public static EAMSettingsManagement.IClientProvider ClientProviderService
        {
            get
            {
                // Looked up by the IClientProvider interface, in the same way as the SSL daemon,
                // quick command and certificate providers.
                return _clientProvider ?? (_clientProvider = ServiceDispatcher.GetService<EAMSettingsManagement.IClientProvider>());
            }
        }

        public static CertificateManagement.ICertificateProvider CertificateProviderService
        {
            get
            {
                return _certificateProvider ?? (_certificateProvider = ServiceDispatcher.GetService<CertificateManagement.ICertificateProvider>());
            }
        }

        public static Update.LORDEMEXSynchronizationManager LORDEMEXSynchronizationManagerService
        {
            get
            {
                return _synchronizationManager ?? (_synchronizationManager = ServiceDispatcher.GetService<Update.LORDEMEXSynchronizationManager>());
            }
        }

        public static ComputersManager ComputersManagerService
        {
            get
            {
                return _computersManager ?? (_computersManager = ServiceDispatcher.GetService<ComputersManager>());
            }
        }

        /// <summary>
        /// Not a dispatcher service: made on first use.
        /// </summary>
        public static Firewall.FirewallManager FirewallManagerService
        {
            get
            {
                // The dispatcher is never consulted here; after the first read the new instance
                // sits in the static field, and every later caller shares it.
                return _firewallManager ?? (_firewallManager = new Firewall.FirewallManager());
            }
        }

        public static void Validate()
        {
            // The returned session is discarded, so the call is made only for its effect; it also
            // forces the connection pool to be resolved and cached if no earlier read has done so.
            ClientConnectionPoolService.GetCurrentClientSession();
        }

        /// <summary>
        /// The constructor only passes tools to the base service and sets no state of its own,
        /// since all cached references live in static fields.
        /// </summary>
        public Context(ServerTools tools)
            : base(tools)
        {
        }
    }
}
