/*
 * Display names for the server's services, one localizable string per service. Each Key repeats
 * its field name, and every Section is "ServiceNames", taken from typeof(ServiceNames).Name, so
 * renaming the class moves all of them to a new section. DefaultValue holds the English text,
 * which often differs from the key, as with DalManager shown as "Data access service".
 */
using BranoMex.Localization;

namespace BranoMex.Contracts.Server.Localization
{
    public static class ServiceNames
    {
        /// <summary>
        /// Context and Environment use their key unchanged as default text; the other entries add
        /// wording.
        /// </summary>
        public static readonly LocalString Context = new LocalString
        {
            Key = "Context",
            DefaultValue = "Context",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString TaskManager = new LocalString
        {
            Key = "TaskManager",
            DefaultValue = "Task manager",
            Section = typeof(ServiceNames).Name
        };

        /// <summary>
        /// Key and text differ here: the key keeps "FileSynchronization" while the text reads
        /// "Synchronization service", so search for the key, not the text.
        /// </summary>
        public static readonly LocalString FileSynchronizationService = new LocalString
        {
            Key = "FileSynchronizationService",
            DefaultValue = "Synchronization service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString CheckNewVersionService = new LocalString
        {
            Key = "CheckNewVersionService",
            DefaultValue = "New version service",
            Section = typeof(ServiceNames).Name
        };

        /// <summary>
        /// JobManager and TaskManager are separate keys with different texts, "Job management
        /// service" and "Task manager".
        /// </summary>
        public static readonly LocalString JobManager = new LocalString
        {
            Key = "JobManager",
            DefaultValue = "Job management service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString Environment = new LocalString
        {
            Key = "Environment",
            DefaultValue = "Environment",
            Section = typeof(ServiceNames).Name
        };

        /// <summary>
        /// The short key "Enterprise" is shown as "Enterprise service".
        /// </summary>
        public static readonly LocalString Enterprise = new LocalString
        {
            Key = "Enterprise",
            DefaultValue = "Enterprise service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString StreamService = new LocalString
        {
            Key = "StreamService",
            DefaultValue = "Stream service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString Reporting = new LocalString
        {
            Key = "Reporting",
            DefaultValue = "Reporting service",
            Section = typeof(ServiceNames).Name
        };

        /// <summary>
        /// Key copies the field name exactly as spelled, so lookups use "A2UpateProxyManager";
        /// renaming the field does not change the key.
        /// </summary>
        public static readonly LocalString A2UpateProxyManager = new LocalString
        {
                Key = "A2UpateProxyManager",
                DefaultValue = "Update proxy service",
                Section = typeof(ServiceNames).Name
        };

        /// <summary>
        /// MailSender and PostSender are shown as the mailing and HTTP post services. The trailing
        /// comma after Section is allowed in a C# object initializer.
        /// </summary>
        public static readonly LocalString MailSender = new LocalString
        {
            Key = "MailSender",
            DefaultValue = "Mailing service",
            Section = typeof(ServiceNames).Name,
        };

        public static readonly LocalString PostSender =   new LocalString
        {
            Key = "PostSender",
            DefaultValue = "HTTP post service",
            Section = typeof(ServiceNames).Name,
        };

        public static readonly LocalString ConnectionPool = new LocalString
        {
            Key = "ConnectionPool",
            DefaultValue = "Connection pool",
            Section = typeof(ServiceNames).Name,
        };

        /// <summary>
        /// Same name as ServiceId.DalManager, which ServerService lists as a dependency, but the
        /// two are separate values; this one is only display text.
        /// </summary>
        public static readonly LocalString DalManager = new LocalString
        {
            Key = "DalManager",
            DefaultValue = "Data access service",
            Section = typeof(ServiceNames).Name,
        };

        public static readonly LocalString DbBackupManagement = new LocalString
        {
            Key = "DbBackupManagement",
            DefaultValue = "DB backup service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString ConfigurationProvider = new LocalString
        {
            Key = "ConfigurationProvider",
            DefaultValue = "Configuration service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString ComputerInfoProvider = new LocalString
        {
            Key = "ComputerInfoProvider",
            DefaultValue = "Computer info service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString UserInfoProvider = new LocalString
        {
            Key = "UserInfoProvider",
            DefaultValue = "User info service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString PackageProvider = new LocalString
        {
            Key = "PackageProvider",
            DefaultValue = "Package info service",
            Section = typeof(ServiceNames).Name
        };

        /// <summary>
        /// The default text keeps the "SSL" abbreviation from the key.
        /// </summary>
        public static readonly LocalString SSLDaemon = new LocalString
        {
            Key = "SSLDaemon",
            DefaultValue = "SSL daemon service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString LicenseProvider = new LocalString
        {
                Key = "LicenseProvider",
                DefaultValue = "License info service",
                Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString NotificationProvider = new LocalString
        {
            Key = "NotificationProvider",
            DefaultValue = "Notifications service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString UpdateProvider = new LocalString
        {
            Key = "UpdateProvider",
            DefaultValue = "Update service",
            Section = typeof(ServiceNames).Name
        };

        public static readonly LocalString CertificateProvider = new LocalString
        {
            Key = "CertificateProvider",
            DefaultValue = "Certificates service",
            Section = typeof(ServiceNames).Name,
        };

        public static readonly LocalString QuickCommandService = new LocalString
        {
            Key = "QuickCommandService",
            DefaultValue = "Quick commands service",
            Section = typeof(ServiceNames).Name,
        };

        public static readonly LocalString ClientProvider = new LocalString
        {
            Key = "ClientProvider",
            DefaultValue = "Clients settings service",
            Section = typeof(ServiceNames).Name,
        };

        public static readonly LocalString QuarantineService = new LocalString
        {
            Key = "QuarantineService",
            DefaultValue = "Quarantine service",
            Section = typeof(ServiceNames).Name,
        };

        /// <summary>
        /// ComputersManager and RemoteAccesibleService are shown with different texts, "Connected
        /// computers service" and "Remote computers service".
        /// </summary>
        public static readonly LocalString ComputersManager = new LocalString
        {
            Key = "ComputersManager",
            DefaultValue = "Connected computers service",
            Section = typeof(ServiceNames).Name,
        };

        /// <summary>
        /// Key copies the field name as spelled, so lookups use "RemoteAccesibleService".
        /// </summary>
        public static readonly LocalString RemoteAccesibleService = new LocalString
        {
                Key = "RemoteAccesibleService",
                DefaultValue = "Remote computers service",
                Section = typeof(ServiceNames).Name
        };
    }
}
