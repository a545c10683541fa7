/*
 * Defines the WCF endpoint contract of the enterprise server. It inherits ten service contracts,
 * which merges their operations into this one, and adds its own operations for connecting and
 * passwords, tile layouts, the update proxy service, configuration, reports, job and log queries,
 * network discovery, firewall rules and client installation packages. SessionMode.Required makes
 * WCF refuse any binding without sessions, so one client proxy keeps one server session across all
 * its calls.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Common;
using BranoMex.Common.Tasks;
using BranoMex.Contracts.EAMSettings;
using BranoMex.Contracts.Quarantine;
using BranoMex.Entities;
using BranoMex.Entities.Communication;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Reports;
using BranoMex.Firewall;
using BranoMex.Localization;
using BranoMex.Log;
using BranoMex.Entities.Db.Log;
using Task = BranoMex.Entities.Db.System.Task;

namespace BranoMex.Contracts
{
    /// <summary>
    /// Because the base contracts are merged into this one, operation names across all of them and
    /// this interface must stay unique: WCF rejects a contract with two operations of the same
    /// name. The Namespace value becomes the XML namespace of this contract's messages, so clients
    /// built against another value stop matching.
    /// </summary>
    [ServiceContract(Namespace = "https://www.vendor.example/en/software/enterprise/", SessionMode = SessionMode.Required)]
    public interface IEnterpriseService : ILogService,
                                          ITaskService,
                                          IComputerInfoProvider,
                                          IUserInfoProvider,
                                          ILicenseProvider,
                                          INotificationProvider,
                                          IQuickCommandService,
                                          IUpdateProvider,
                                          IQuarantineProvider,
                                          IEAMSettingsProvider
    {
        /// <summary>
        /// The culture is passed as a string, not as a CultureInfo object; AuthenticationFailed and
        /// PasswordExpiredError are the typed faults a caller can catch here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(AuthenticationFailed))]
        [FaultContract(typeof(PasswordExpiredError))]
        Guid Connect(IdentificationInfo identificationInfo, string cultureInfo);

        [OperationContract]
        ServerState GetServerState();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        [FaultContract(typeof(Password.PasswordLengthError))]
        void SetNewPassword(Password newPassword);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void ResetPassword(Login login);

        /// <summary>
        /// Has no parameters and returns nothing, so the outcome is signalled only through faults;
        /// because the operation is not one-way the caller waits for the reply and receives
        /// PasswordExpiredError as a typed fault.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        [FaultContract(typeof(PasswordExpiredError))]
        void ValidatePassword();

        /// <summary>
        /// Tile layouts are exchanged as untyped strings in two separate get/set pairs, one pair
        /// for the report tiles; the contract gives them no structure.
        /// </summary>
        [OperationContract]
        string GetUserRawTiles();

        [OperationContract]
        string GetUserReportRawTiles();

        [OperationContract]
        void SetUserRawTiles(string rawFilter);

        [OperationContract]
        void SetUserReportRawTiles(string rawReportFilter);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        string GetDeployInstallerVersion();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void StartSynchronization();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        [FaultContract(typeof(SmtpRecepientAbsenceError))]
        void SendTestMail(Configuration<ApplicationConfigEntry> applicationConfiguration, string address);

        // Update Proxy Service
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void StartUpdateProxyService();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void StopUpdateProxyService();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void RestartUpdateProxyService();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        ServiceStatus GetUpdateProxyServiceStatus();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        bool IsUpdateProxyServiceRunning();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        bool IsUpdateProxyServiceInstalled();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        bool InstallUpdateProxyService();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        UpdateProxyServiceConfiguration GetUpdateProxyServiceConfiguration();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void SetUpdateProxyServiceConfiguration(UpdateProxyServiceConfiguration proxyServiceConfiguration);
        
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Configuration<EnterpriseUserConfigEntry> GetEnterpriseUserConfiguration();

        /// <summary>
        /// This is an operation of the WCF contract; IConfigurationProvider2 has a method with the
        /// same name and return type, but it is a separate non-service interface that is not
        /// inherited here.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        Configuration<ApplicationConfigEntry> GetApplicationConfiguration();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void SetEnterpriseUserConfiguration(Configuration<EnterpriseUserConfigEntry> configuration);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void SetApplicationConfiguration(Configuration<ApplicationConfigEntry> configuration);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void EnableDebugLogs(bool enableDebugLogs);

        /// <summary>
        /// The three report operations share the InfectionReportFilter argument and the
        /// InfectionActivityReport result type.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        InfectionActivityReport GetInfectionsReport(InfectionReportFilter filter);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        InfectionActivityReport GetFileGuardActivityReport(InfectionReportFilter filter);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        InfectionActivityReport GetQuarantineReport(InfectionReportFilter filter);
       
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<BlockedHost> GetBlockedHosts(DateTime startTime, DateTime endTime);
        
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<EamUpdateInfo> GetEAMUpdates(DateTime startTime, DateTime endTime);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<BehaviorBlocker> GetBehaviorBlockers(DateTime startTime, DateTime endTime);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<Issue> GetPrioritazedIssues(DateTime startTime, DateTime endTime);
        
        [OperationContract]
        [FaultContract(typeof(UniqueConstraintError))]
        Task GetTask(long taskId);

        [OperationContract]
        List<LogMessage> GetLogMessages(long lowerMessageId);

        [OperationContract]
        List<Job> GetJobList();

        [OperationContract]
        List<Job> GetActiveJobList();

        [OperationContract]
        Job GetJob(long jobId);

        [OperationContract]
        int GetJobComputerCount(Job job);

        [OperationContract]
        int GetJobComputerGroupCount(Job job);

        [OperationContract]
        string GetJobName(Job job);

        [OperationContract]
        List<LogMessage> GetEntityLogs(long entityId, long typeId, long lowerMessageId);

        [OperationContract]
        HostJob GetHostJobItem(long hostJobId);

        [OperationContract]
        List<HostJob> GetHostJobs(Job jobId);
        
        /// <summary>
        /// The report travels as a rendered PDF byte array together with localized name and main
        /// text, all inside one message, so its size is bounded by the binding's message size
        /// limits.
        /// </summary>
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void SendReportContent(LocalString reportName, LocalString reportMainText, byte[] reportPdf, List<string> mailAddresses);

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        TaskState GetSyncServiceState();

        // Computers
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<Computer> GetNewNetworkComputers();        
        
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<Computer> GetNetworkComputers();

        [OperationContract]
        [FaultContract(typeof(ServerError))]
        List<User> GetDomainUsers();

        // Computer Groups
        [OperationContract]
        [FaultContract(typeof(ServerError))]
        void SendGroupSettingsOnline(ComputerGroup group);

        // Firewall
        [OperationContract]
        void AddFirewallPortExceptions(List<FirewallPortExceptionEntry> fwExceptionEntries);

        [OperationContract]
        void EnablePredefinedRules(int ruleId);

        //Client remote installation
        [OperationContract]
        string CreateArchivePackage(List<Computer> computers, string externalServerAddress, string serverPort, string licenseKey, DateTime validToDateTime, bool generateFullPackage = true);

        /// <summary>
        /// Takes a whole Computer, while IPackageProvider.InvalidateToken takes a long id; the
        /// CreateArchivePackage operation above has the same parameters as the one in
        /// IPackageProvider, including generateFullPackage defaulting to true at C# call sites.
        /// </summary>
        [OperationContract]
        void InvalidateToken(Computer computer);

        [OperationContract]
        List<PackageToken> GetTokens();

        [OperationContract]
        string GetServerComputerName();

        [OperationContract]
        bool IsServerOnTheSameComputer(string macAddress);
    }
}
