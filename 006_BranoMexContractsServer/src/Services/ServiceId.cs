/*
 * Identifies server services by number, for the ServiceId attribute on contracts such as
 * IMailService and IPostService and for the Id property of IService. The members up to
 * RemoteComputersService get implicit consecutive values from 0, so Context is 0, MailSender 8 and
 * DalManager 11. Inserting a member among them renumbers every later one. Every name after that
 * block is an alias that shares an earlier member's value.
 */
using System;

namespace BranoMex.Contracts.Server.Services
{
    public enum ServiceId
    {                
        //ApplicationLayerServices
        Context,    
        TaskManager,
        FileSynchronizationService,
        JobDispatcher,        
        Environment,
        Enterprise,
        Reporting,
        A2UpateProxyManager,        
        //UserLayerServices
        MailSender,
        PostSender,
        ConnectionPool,
        DalManager,
        DbBackupManagement,
        ConfigurationProvider,
        ComputerInfoProvider,
        UserInfoProvider,
        SSLDaemon,
        CheckNewEnterpriseVersion,
        PackageProvider,
        LicenseProvider,
        NotificationProvider,
        UpdateProvider,
        StreamService,
        CertificateProvider,
        QuickCommandService,
        ClientProvider,
        QuarantineService,
        ComputersManager,
        RemoteComputersService,

        // Other names the [ServiceId] and [Dependency] attributes use for the services above.
        Mail = MailSender,
        /// <summary>
        /// An alias is the same value, not a separate id: ServiceId.SmtpService ==
        /// ServiceId.MailSender is true. Formatting a shared value as text may give any of its
        /// names, so comparing names as strings instead of values can miss a match.
        /// </summary>
        SmtpService = MailSender,
        UpateProxyManager = A2UpateProxyManager,
        ClientConnectionPool = ConnectionPool,
        EnterpriseStreamService = StreamService,
        TaskDispatcher = TaskManager,
        /// <summary>
        /// Task takes JobDispatcher's value 3, while TaskDispatcher above takes TaskManager's value
        /// 1.
        /// </summary>
        Task = JobDispatcher,
        Report = Reporting,
        LORDEMEXSynchronizationManager = FileSynchronizationService,
        Synchronization = FileSynchronizationService,
        CheckNewEntrerpriseVersionService = CheckNewEnterpriseVersion,
        DbBackupManagementService = DbBackupManagement,
        QuickCommandProvider = QuickCommandService,
        EAMSettingsManageService = ClientProvider,
        PostService = PostSender,
        SSLDaemonProvider = SSLDaemon,
        SslDaemonProvider = SSLDaemon,
        SSLDaemonService = SSLDaemon,
        Main = Context,
        ClientService = ConnectionPool,
        PackageService = PackageProvider,
        NotificationService = NotificationProvider,
        ConfigurationManager = ConfigurationProvider,
        CustomerConfigurationService = ConfigurationProvider,
        Database = DalManager,
        DatabaseProviderService = DalManager,
        /// <summary>
        /// Forensics through LogProvider all share DalManager's value 11, as Database and
        /// DatabaseProviderService above do.
        /// </summary>
        Forensics = DalManager,
        LogCollector = DalManager,
        LogManager = DalManager,
        LogProvider = DalManager,

        // Dependencies on services this server does not have. Every ServerService already depends
        // on DalManager, so these add no order. (QuickCommands cannot be QuickCommandService: that
        // service is a PublicService and starts after Context, which names it.)
        QuickCommands = DalManager,
        LORDEMEX = DalManager,
        CrashDump = DalManager,
        BackgroundEngine = DalManager,
        OSSensorService = DalManager,
        ClientMessageProcessor = DalManager,
        LastRequestInfoManager = DalManager,
        ServerQueue = DalManager
    }
}
