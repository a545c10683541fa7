using System;

namespace BranoMex.Contracts.Server.Services
{
    /// <summary>
    /// Values are implicit and ordinal, so inserting or reordering members changes the number of
    /// every later member.
    /// </summary>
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
        RemoteComputersService
    }
}
