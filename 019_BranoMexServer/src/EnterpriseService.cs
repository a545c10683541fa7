/*
 * Exposes the server's console-facing operations as one WCF service object that implements the
 * enterprise, task, computer, user, license, notification, quick-command, update, quarantine and
 * EAM-settings contracts. Nearly every member calls Context.Validate and then hands the request to
 * a matching service reached through Context, often inside Tools.Execute, and returns that
 * service's result unchanged. The members with logic of their own are the log and job queries
 * against the DAL executors, the ActionTime-bounded report lists, login and password handling,
 * test and report mail, and network discovery, which merges Active Directory or workgroup results
 * with the stored computers. The only shared state is two readonly discovery helpers created in
 * the constructor.
 */
namespace BranoMex.Server
{
    using BranoMex.Common;
    using BranoMex.Common.Extensions;
    using BranoMex.Common.Helper;
    using BranoMex.Common.Tasks;
    using BranoMex.Contracts;
    using BranoMex.Contracts.ActiveDirectory;
    using BranoMex.Contracts.AntimalwareInfo;
    using BranoMex.Contracts.Dal;
    using BranoMex.Contracts.EAMSettings;
    using BranoMex.Contracts.Quarantine;
    using BranoMex.Contracts.Server.Mails.Builders;
    using BranoMex.Contracts.Server.Services;
    using BranoMex.Contracts.Workgroup;
    using BranoMex.Entities;
    using BranoMex.Entities.Communication;
    using BranoMex.Entities.Db.Config;
    using BranoMex.Entities.Db.Log;
    using BranoMex.Entities.Db.System;
    using BranoMex.Entities.FriendlyProperties;
    using BranoMex.Entities.NotificationReportSettings.Webhooks;
    using BranoMex.Entities.Reports;
    using BranoMex.Entities.Tasks;
    using BranoMex.Firewall;
    using BranoMex.Localization;
    using BranoMex.Log;
    using BranoMex.Server.Localization;
    using BranoMex.Server.Tasks;
    using System;
    using System.Linq;
    using System.Net.Mail;
    using System.ServiceModel;

    /// <summary>
    /// With a single instance and ConcurrencyMode.Multiple, WCF sends every client call to this one
    /// object, possibly on several threads at once, so the two readonly fields below are used
    /// concurrently and members keep their working data in locals rather than fields.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    [Contracts.Server.Services.ServiceId(ServiceId.Enterprise)]
    [Contracts.Server.Services.Dependency(ServiceId.Main)]
    [Contracts.Server.Services.Dependency(ServiceId.Forensics)]
    [Contracts.Server.Services.Dependency(ServiceId.CrashDump)]
    public sealed class EnterpriseService : PublicService, IEnterpriseService
        , ILogService, ITaskService, IComputerInfoProvider, IUserInfoProvider, ILicenseProvider, INotificationProvider, IQuickCommandService, IUpdateProvider, IQuarantineProvider, IEAMSettingsProvider
    {
        /// <summary>
        /// Workgroup discovery helper; GetNetworkComputers uses it only when
        /// ActiveDirectoryProvider.IsDomainMember reports false.
        /// </summary>
        private readonly WorkgroupProvider _networkDiscoverer;
        /// <summary>
        /// Active Directory helper, used for computer listing on domain members and by
        /// GetDomainUsers, which calls it without checking domain membership.
        /// </summary>
        private readonly ActiveDirectoryProvider _activeDirectoryProvider;

        /// <summary>
        /// Both discovery helpers receive the same ServerTools instance that is passed to the base
        /// PublicService.
        /// </summary>
        public EnterpriseService(BranoMex.Contracts.Server.ServerTools tools)
            : base(tools)
        {
            _networkDiscoverer = new WorkgroupProvider(tools);
            _activeDirectoryProvider = new ActiveDirectoryProvider(tools);
        }

        /// <summary>
        /// Starts the deploy installer synchronizer and then the task router of its
        /// DeployFileSyncService, in that order; IEnterpriseService.StartSynchronization is the
        /// only caller in this class.
        /// </summary>
        private void StartDeployInstallerSynchronizer()
        {
            Tools.Execute(() =>
                {
                    Context.Validate();
                    Context.LORDEMEXSynchronizationManagerService.StartDeployInstallerSynchronizer();
                    Context.LORDEMEXSynchronizationManagerService.DeployFileSyncService.StartInitiateTaskRouter();
                });
        }

        /// <summary>
        /// When the service stops, every job known to JobDispatcherService is aborted, the same
        /// call that ITaskService.AbortJobs makes on client request.
        /// </summary>
        protected override void OnStop()
        {
            Context.JobDispatcherService.AbortJobs();
        }

        /// <summary>
        /// Looks up a predefined firewall rule by id; when the lookup returns null nothing happens,
        /// otherwise the rule is added and FirewallManagerService.UpdateImmediately is called after
        /// AddRule.
        /// </summary>
        public void EnablePredefinedRules(int ruleId)
        {
            Tools.Execute(() =>
            {
                Context.Validate();

                var rule = Context.FirewallManagerService.GetPredefinedRule(ruleId);
                if (rule != null)
                {
                    Context.FirewallManagerService.AddRule(rule);
                    Context.FirewallManagerService.UpdateImmediately();
                }
            });
        }

        /// <summary>
        /// serverName starts as an empty string, so the caller gets empty text unless the delegate
        /// runs as far as the assignment of Environment.MachineName.
        /// </summary>
        public string GetServerComputerName()
        {
            var serverName = string.Empty;
            Tools.Execute(() =>
            {
                Context.Validate();
                serverName = Environment.MachineName;
            });
            return serverName;
        }

        /// <summary>
        /// Decides whether the caller runs on the server's machine by handing its MAC address to
        /// EnvironmentInfo.CheckForMACAddress; unlike most members here it does not go through
        /// Tools.Execute.
        /// </summary>
        public bool IsServerOnTheSameComputer(string macAddress)
        {
            Context.Validate();
            return EnvironmentInfo.CheckForMACAddress(macAddress);
        }

        /// <summary>
        /// Context.Validate runs before Tools.Execute here, and the exceptions are added one at a
        /// time, in list order, through FirewallManagerService.AddPortException.
        /// </summary>
        public void AddFirewallPortExceptions(System.Collections.Generic.List<FirewallPortExceptionEntry> fwExceptionEntries)
        {
            Context.Validate();

            Tools.Execute(() => fwExceptionEntries.ForEach(e => Context.FirewallManagerService.AddPortException(e)));
        }

        #region IEnterpriseService Members

        void IEnterpriseService.SendGroupSettingsOnline(ComputerGroup group)
        {
            Context.Validate();
            Context.ClientProviderService.SendGroupSettingsOnline(group);
        }

        /// <summary>
        /// Reads log messages owned by one entity row, identified by entityId and tableId. With id
        /// equal to -1 the query takes that entity's messages sorted by Time descending, newest
        /// first; any other id narrows to messages whose MessageId is above it, sorted by Time
        /// ascending, so a client can ask for what arrived after the last id it saw. Example: id
        /// 250 returns only MessageIds 251 and up, oldest first.
        /// </summary>
        System.Collections.Generic.List<LogMessage> IEnterpriseService.GetEntityLogs(long entityId, long tableId, long id)
        {
            Context.Validate();
            // The owner filter is built as an expression tree so GetSortedItemList can take it,
            // and the And extension appends the MessageId bound to the same expression.
            System.Linq.Expressions.Expression<Func<LogMessage, bool>> condition = item => item.Owner == entityId && item.OwnerTableId == tableId;
            if (id != -1)
            {
                condition = condition.And(message => message.MessageId > id);
            }
            // descending is derived from the same -1 sentinel, so the first call and follow-up
            // calls use opposite sort orders; the query goes to LogDbExecutor, not the
            // SystemDbExecutor used for jobs, and 1000 is passed unchanged in both cases.
            var descending = id == -1;
            return Tools.Execute(() => Context.DalManagerService.DalService.LogDbExecutor.Execute(c => c.GetSortedItemList<LogMessage, DateTime>(condition, item => item.Time, descending, 1000)));
        }

        /// <summary>
        /// Same paging scheme as GetEntityLogs but across all owners and sorted by MessageId: -1
        /// selects every message with the highest id first, and any other value returns messages
        /// with a larger MessageId in ascending order. Example: lowerMessageId 900 yields ids 901,
        /// 902 and so on.
        /// </summary>
        System.Collections.Generic.List<LogMessage> IEnterpriseService.GetLogMessages(long lowerMessageId)
        {
            Context.Validate();
            var id = lowerMessageId;
            // The fallback predicate _ => true is cast to the expression type because both
            // branches of the conditional operator are lambdas, which have no type of their own
            // without an explicit target.
            System.Linq.Expressions.Expression<Func<LogMessage, bool>> condition = id != -1 ? (message => message.MessageId > id) : (System.Linq.Expressions.Expression<Func<LogMessage, bool>>)(_ => true);
            var descending = id == -1;
            return Tools.Execute(() => Context.DalManagerService.DalService.LogDbExecutor.Execute(c => c.GetSortedItemList<LogMessage, long>(condition, item => item.MessageId, descending, 1000)));
        }

        /// <summary>
        /// Returns every job row ordered by JobId, with the direction flag set to true and no
        /// filter.
        /// </summary>
        System.Collections.Generic.List<Job> IEnterpriseService.GetJobList()
        {
            Context.Validate();
            return Tools.Execute(() => Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.GetSortedItemList<Job, long>(job => job.JobId, true)));
        }

        System.Collections.Generic.List<Job> IEnterpriseService.GetActiveJobList()
        {
            Context.Validate();
            // The whole job list is read first and only then filtered to JobState.Running in
            // memory; Where is deferred, so the filtering actually runs when ToList enumerates it
            // after Tools.Execute has returned, and the cost follows the total job count rather
            // than the running count.
            return Tools.Execute(() => Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.GetSortedItemList<Job, long>(job => job.JobId, true)).Where(j => j.State == JobState.Running)).ToList();
        }

        /// <summary>
        /// Counts TaskComputer rows linked to the job's TaskId. Any exception from the query is
        /// logged and turned into 0, so a failed count and a task with no computers look the same
        /// to the caller.
        /// </summary>
        int IEnterpriseService.GetJobComputerCount(Job job)
        {
            Context.Validate();
            return Tools.Execute(() =>
            {
                try
                {
                    return Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.GetCount<TaskComputer>(tc => tc.TaskId == job.TaskId));
                }
                catch (Exception ex)
                {
                    PublicService.Context.Tools.LogException(ex);
                }
                return 0;
            });
        }

        /// <summary>
        /// Same as GetJobComputerCount but counts TaskComputerGroup rows for the job's TaskId, with
        /// the same log-and-return-0 handling of failures.
        /// </summary>
        int IEnterpriseService.GetJobComputerGroupCount(Job job)
        {
            Context.Validate();
            return Tools.Execute(() =>
            {
                try
                {
                    return Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.GetCount<TaskComputerGroup>(tc => tc.TaskId == job.TaskId));
                }
                catch (Exception ex)
                {
                    PublicService.Context.Tools.LogException(ex);
                }
                return 0;
            });
        }

        /// <summary>
        /// Turns the job's task operation into a localized label: Deploy, Scan, Update and
        /// Uninstall each map to their own server string. Any other operation falls through to an
        /// empty string, and so does a missing task, because reading OperationId from a null
        /// FirstOrDefault result throws NullReferenceException, which the catch logs before the
        /// empty string is returned.
        /// </summary>
        string IEnterpriseService.GetJobName(Job job)
        {
            Context.Validate();
            return Tools.Execute(() =>
            {
                try
                {
                    var task = Context.DalManagerService.DalService.SystemDbExecutor.Execute(c => c.FirstOrDefault<Task>(t => t.TaskId == job.TaskId));

                    if (task.OperationId == Operation.Deploy.OperationId)
                    {
                        return PublicService.Context.Tools.GetString(BranoMex.Server.Localization.Server.Deploy);
                    }
                    if (task.OperationId == Operation.Scan.OperationId)
                    {
                        return PublicService.Context.Tools.GetString(BranoMex.Server.Localization.Server.Scan);
                    }
                    if (task.OperationId == Operation.Update.OperationId)
                    {
                        return PublicService.Context.Tools.GetString(BranoMex.Server.Localization.Server.Update);
                    }
                    if (task.OperationId == Operation.Uninstall.OperationId)
                    {
                        return PublicService.Context.Tools.GetString(BranoMex.Server.Localization.Server.Uninstall);
                    }
                }
                catch (Exception ex)
                {
                    PublicService.Context.Tools.LogException(ex);
                }
                return string.Empty;
            });
        }

        Job IEnterpriseService.GetJob(long jobId)
        {
            Context.Validate();
            // These single-row lookups go through PublicService.SystemDbExecutor, while the job
            // list and count methods above reach the system database through
            // Context.DalManagerService.DalService.
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.FirstOrDefault<Job>(j => j.JobId == jobId)));
        }

        Task IEnterpriseService.GetTask(long taskId)
        {
            Context.Validate();
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.FirstOrDefault<Task>(task => task.TaskId == taskId)));
        }

        /// <summary>
        /// Lists the HostJob rows whose JobId equals job.JobId; only the id of the passed job is
        /// read.
        /// </summary>
        System.Collections.Generic.List<HostJob> IEnterpriseService.GetHostJobs(Job job)
        {
            Context.Validate();
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.GetItemList<HostJob>(hj => hj.JobId == job.JobId)));
        }

        HostJob IEnterpriseService.GetHostJobItem(long hostJobId)
        {
            Context.Validate();
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.FirstOrDefault<HostJob>(j => j.HostJobId == hostJobId)));
        }

        /// <summary>
        /// Logs a client in and returns the Guid produced by ClientConnectionPoolService.Connect. A
        /// null identification, login or password is rejected with a localized server error before
        /// anything else runs. The requested culture is resolved next, so an unknown culture name
        /// throws CultureNotFoundException even when the credentials are fine.
        /// </summary>
        Guid IEnterpriseService.Connect(IdentificationInfo identification, string cultureInfoName)
        {
            if (identification == null || identification.Password == null || identification.Login == null)
            {
                throw Tools.BuildServerError(BranoMex.Server.Localization.Server.WrongConnectionIdentification);
            }
            // CultureInfo.GetCultureInfo throws ArgumentNullException for a null name, so
            // cultureInfoName is required even when a stored user language later replaces it.
            var culture = System.Globalization.CultureInfo.GetCultureInfo(cultureInfoName);
            var enterpriseUserManager = Context.ClientConnectionPoolService.CreateUserManager(identification);
            if (enterpriseUserManager == null)
            {
                // A null user manager does not end the login here: Connect receives null together
                // with the requested culture, and whatever it returns is passed back to the
                // client.
                return Context.ClientConnectionPoolService.Connect(null, culture);
            }
            // When a user manager exists, the Language entry of its configuration replaces the
            // culture the client asked for.
            culture = System.Globalization.CultureInfo.GetCultureInfo(enterpriseUserManager.GetConfigurationCopy()[BranoMex.Entities.Db.Config.EnterpriseUserConfigEntry.System.Language].Value);

            return Context.ClientConnectionPoolService.Connect(enterpriseUserManager, culture);
        }

        /// <summary>
        /// Builds the server state from the FirstRun application setting, without the
        /// Context.Validate call most members make. bool.Parse accepts only true or false in any
        /// letter case, so any other stored text throws FormatException. Example: FirstRun "True"
        /// gives ServerStateFlag.FirstRun with NoError, and "False" gives NoFlag with NoError.
        /// </summary>
        ServerState IEnterpriseService.GetServerState()
        {
            var firstRun = bool.Parse(Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Application.FirstRun].Value);
            var flags = ServerStateFlag.NoFlag;
            if (firstRun)
            {
                flags |= ServerStateFlag.FirstRun;
            }
            return new ServerState(flags, ServerStateErrorCode.NoError);
        }

        void IEnterpriseService.SetNewPassword(Password newPassword)
        {
            Context.Validate();
            Context.ClientConnectionPoolService.SetNewPassword(newPassword);
        }

        /// <summary>
        /// ResetPassword is the one password call that skips Context.Validate; the Login goes
        /// straight to ClientConnectionPoolService, while SetNewPassword and ValidatePassword
        /// validate first.
        /// </summary>
        void IEnterpriseService.ResetPassword(Login login)
        {
            Context.ClientConnectionPoolService.ResetPassword(login);
        }

        void IEnterpriseService.ValidatePassword()
        {
            Context.Validate();
            Context.ClientConnectionPoolService.ValidatePassword();
        }

        /// <summary>
        /// Returns the Filters application setting as the raw string it is stored as; nothing is
        /// parsed here, and GetUserReportRawTiles does the same for ReportFilters.
        /// </summary>
        public string GetUserRawTiles()
        {
            Context.Validate();

            return Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Application.Filters].Value;
        }

        public string GetUserReportRawTiles()
        {
            Context.Validate();

            return Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Application.ReportFilters].Value;
        }

        /// <summary>
        /// Writes the string into the configuration object that GetApplicationConfiguration returns
        /// and only then calls SaveApplicationConfiguration; that save takes no argument, so it has
        /// to follow the assignment for the new value to be persisted.
        /// </summary>
        public void SetUserRawTiles(string rawFilters)
        {
            Context.Validate();

            Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Application.Filters].Value = rawFilters;
            Context.ConfigurationProviderService.SaveApplicationConfiguration();
        }

        /// <summary>
        /// Same assign-then-save order as SetUserRawTiles, applied to the ReportFilters entry.
        /// </summary>
        public void SetUserReportRawTiles(string rawReportFilters)
        {
            Context.Validate();

            Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Application.ReportFilters].Value = rawReportFilters;
            Context.ConfigurationProviderService.SaveApplicationConfiguration();
        }

        /// <summary>
        /// Returns the version text from DeployFileSyncService.GetFileVersions as it comes.
        /// </summary>
        string IEnterpriseService.GetDeployInstallerVersion()
        {
            Context.Validate();
            return Context.LORDEMEXSynchronizationManagerService.DeployFileSyncService.GetFileVersions();
        }

        /// <summary>
        /// No validation happens in this member itself; StartDeployInstallerSynchronizer calls
        /// Context.Validate inside its Tools.Execute delegate.
        /// </summary>
        void IEnterpriseService.StartSynchronization()
        {
            StartDeployInstallerSynchronizer();
        }

        /// <summary>
        /// Sends a test mail using the settings the client is editing. The submitted configuration
        /// is applied through SaveApplicationConfigurationChanges before the TestMailBuilder is
        /// created with the server configuration provider, so the mail is built after those
        /// settings are in place; it is addressed only to the given address and marked text/html.
        /// MailAddress throws FormatException for a malformed address, after the changes were
        /// applied, and SaveApplicationConfiguration runs only if Send returns without throwing.
        /// </summary>
        void IEnterpriseService.SendTestMail(BranoMex.Entities.Configuration<ApplicationConfigEntry> applicationConfiguration, string address)
        {
            Context.Validate();

            Context.ConfigurationProviderService.SaveApplicationConfigurationChanges(applicationConfiguration);

            var mail = new TestMailBuilder(PublicService.Context.Tools, Contracts.Server.Services.ServiceDispatcher.GetService<Contracts.Server.IServerConfigurationProvider>()).AddMailAddresses(new MailAddress(address)).AddMediaType("text/html");

            Context.MailSenderService.Send(mail);
            Context.ConfigurationProviderService.SaveApplicationConfiguration();
        }

        /// <summary>
        /// The update proxy start, stop, restart, status and configuration members each call
        /// Context.Validate and then the Context.A2UpateProxyManagerService instance.
        /// </summary>
        void IEnterpriseService.StartUpdateProxyService()
        {
            Context.Validate();

            Context.A2UpateProxyManagerService.StartService();
        }

        void IEnterpriseService.StopUpdateProxyService()
        {
            Context.Validate();

            Context.A2UpateProxyManagerService.StopService();
        }

        void IEnterpriseService.RestartUpdateProxyService()
        {
            Context.Validate();

            Context.A2UpateProxyManagerService.RestartService();
        }

        ServiceStatus IEnterpriseService.GetUpdateProxyServiceStatus()
        {
            Context.Validate();
            return Context.A2UpateProxyManagerService.GetServiceStatus();
        }

        /// <summary>
        /// The running and installed checks, and Install below, call static members of
        /// A2UpateProxyManager instead of the Context instance the other proxy members use.
        /// </summary>
        bool IEnterpriseService.IsUpdateProxyServiceRunning()
        {
            Context.Validate();
            return A2UpateProxyManager.IsServiceRunning();
        }

        bool IEnterpriseService.IsUpdateProxyServiceInstalled()
        {
            Context.Validate();
            return A2UpateProxyManager.IsServiceInstalled();
        }

        /// <summary>
        /// Always returns true once Install returns; a failed install can reach the caller only as
        /// an exception.
        /// </summary>
        bool IEnterpriseService.InstallUpdateProxyService()
        {
            Context.Validate();
            A2UpateProxyManager.Install();
            return true;
        }

        UpdateProxyServiceConfiguration IEnterpriseService.GetUpdateProxyServiceConfiguration()
        {
            Context.Validate();
            return Context.A2UpateProxyManagerService.GetConfiguration();
        }

        void IEnterpriseService.SetUpdateProxyServiceConfiguration(UpdateProxyServiceConfiguration updateProxyServiceConfiguration)
        {
            Context.Validate();
            Context.A2UpateProxyManagerService.SetConfiguration(updateProxyServiceConfiguration);
        }

        /// <summary>
        /// The enterprise user and application configuration getters and setters skip
        /// Context.Validate and rely only on Tools.Execute around the provider call.
        /// </summary>
        BranoMex.Entities.Configuration<EnterpriseUserConfigEntry> IEnterpriseService.GetEnterpriseUserConfiguration()
        {
            return Tools.Execute(() => Context.ClientConnectionPoolService.GetEnterpriseUserConfigurationCopy());
        }

        void IEnterpriseService.SetEnterpriseUserConfiguration(BranoMex.Entities.Configuration<EnterpriseUserConfigEntry> configuration)
        {
            Tools.Execute(() => Context.ClientConnectionPoolService.SaveEnterpriseUserConfiguration(configuration));
        }

        BranoMex.Entities.Configuration<ApplicationConfigEntry> IEnterpriseService.GetApplicationConfiguration()
        {
            return Tools.Execute(() => Context.ConfigurationProviderService.GetApplicationConfiguration());
        }

        void IEnterpriseService.SetApplicationConfiguration(BranoMex.Entities.Configuration<ApplicationConfigEntry> configuration)
        {
            Tools.Execute(() => Context.ConfigurationProviderService.SaveApplicationConfigurationChanges(configuration));
        }

        /// <summary>
        /// Also without Context.Validate; the flag goes unchanged to
        /// ConfigurationProviderService.EnableDebugLogs.
        /// </summary>
        void IEnterpriseService.EnableDebugLogs(bool enableDebugLogs)
        {
            Tools.Execute(() => Context.ConfigurationProviderService.EnableDebugLogs(enableDebugLogs));
        }

        /// <summary>
        /// Infection, quarantine and file guard reports are all built by ReportService from the
        /// same InfectionReportFilter type; this class only validates and returns the report.
        /// </summary>
        InfectionActivityReport IEnterpriseService.GetInfectionsReport(InfectionReportFilter filter)
        {
            Context.Validate();
            return ReportService.GetInfectionsReport(filter);
        }

        InfectionActivityReport IEnterpriseService.GetQuarantineReport(InfectionReportFilter filter)
        {
            Context.Validate();
            return ReportService.GetQuarantineReport(filter);
        }

        InfectionActivityReport IEnterpriseService.GetFileGuardActivityReport(InfectionReportFilter filter)
        {
            Context.Validate();
            return ReportService.GetFileGuardActivityReport(filter);
        }

        /// <summary>
        /// Returns blocked hosts whose ActionTime is set and lies in the closed range from
        /// startTime to endTime; rows with a null ActionTime are never included. Example: startTime
        /// 08:00 and endTime 17:00 keep actions at exactly 08:00 and 17:00 as well as everything
        /// between.
        /// </summary>
        System.Collections.Generic.List<BlockedHost> IEnterpriseService.GetBlockedHosts(DateTime startTime, DateTime endTime)
        {
            Context.Validate();
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.GetItemList<BlockedHost>(i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime))).ToList();
        }

        /// <summary>
        /// Loads issues in the same inclusive ActionTime range as GetBlockedHosts, then replaces
        /// each issue's IssueCodes with what
        /// ComputerInfoProviderService.GetTheMostCriticalIssueType returns for them, so callers see
        /// that reduced value rather than the stored codes; this method saves nothing back.
        /// </summary>
        System.Collections.Generic.List<Issue> IEnterpriseService.GetPrioritazedIssues(DateTime startTime, DateTime endTime)
        {
            Context.Validate();
            var issues = Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.GetItemList<Issue>(i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime))).ToList();
            foreach (var issue in issues)
            {
                issue.IssueCodes = Context.ComputerInfoProviderService.GetTheMostCriticalIssueType(issue.IssueCodes);
            }
            return issues;
        }

        /// <summary>
        /// EAM updates and behavior blockers use the identical ActionTime filter and are returned
        /// without further processing.
        /// </summary>
        System.Collections.Generic.List<EamUpdateInfo> IEnterpriseService.GetEAMUpdates(DateTime startTime, DateTime endTime)
        {
            Context.Validate();
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.GetItemList<EamUpdateInfo>(i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime)));
        }

        System.Collections.Generic.List<BehaviorBlocker> IEnterpriseService.GetBehaviorBlockers(DateTime startTime, DateTime endTime)
        {
            Context.Validate();
            return Tools.Execute(() => PublicService.SystemDbExecutor.Execute(c => c.GetItemList<BehaviorBlocker>(i => i.ActionTime != null && i.ActionTime >= startTime && i.ActionTime <= endTime)));
        }

        /// <summary>
        /// Mails a finished PDF report to every listed address, without a Context.Validate call.
        /// All addresses become MailAddress objects first, so one malformed entry throws before any
        /// mail goes out, and a null list throws ArgumentNullException from Select. The report name
        /// is its DefaultValue when the Key is null and the localized string otherwise, while the
        /// mail text is always looked up through GetString. The body is handed over as a delegate
        /// that builds it from a PDF stream of reportPdf, with content type application/pdf.
        /// </summary>
        void IEnterpriseService.SendReportContent(LocalString reportName, LocalString reportMailText, byte[] reportPdf, System.Collections.Generic.List<String> mailAddresses)
        {
            var mailAddressList = mailAddresses.Select(c => new MailAddress(c)).ToList();
            var configuration = Context.ConfigurationProviderService.GetApplicationConfiguration();
            Context.MailSenderService.Send(mailAddressList, reportName.Key==null?reportName.DefaultValue: PublicService.Context.Tools.GetString(reportName), () => MessageBuilder.BuildMessageBody(() => MessageBuilder.GetPdfDocumentStream(reportPdf)), configuration, "application/pdf", PublicService.Context.Tools.GetString(reportMailText));

            // The application configuration is saved only after Send returns without throwing.
            Context.ConfigurationProviderService.SaveApplicationConfiguration();
        }

        /// <summary>
        /// Parses the Deploy LastChecktime setting with ApplicationConfigEntry.StringToDateTime and
        /// asks DeployFileSyncService for the task state relative to that time; the result of
        /// GetCopy on it is what the caller receives, and no Context.Validate precedes it.
        /// </summary>
        TaskState IEnterpriseService.GetSyncServiceState()
        {
            var lastChecktime = ApplicationConfigEntry.StringToDateTime(Context.ConfigurationProviderService.GetApplicationConfiguration()[ApplicationConfigEntry.Deploy.LastChecktime].Value);
            return Context.LORDEMEXSynchronizationManagerService.DeployFileSyncService.GetTaskState(lastChecktime).GetCopy();
        }

        /// <summary>
        /// Creating a task and running it are separate calls: the Task returned here is what the
        /// Execute methods below later take from their Run*TaskArguments.
        /// </summary>
        Task ITaskService.CreateScanTask(ScanTaskArguments scanTaskArguments)
        {
            Context.Validate();
            return TaskDispatcher.CreateScanTask(scanTaskArguments);
        }

        Task ITaskService.CreateDeployTask(DeployTaskArguments deployTaskArguments)
        {
            Context.Validate();
            return TaskDispatcher.CreateDeployTask(deployTaskArguments);
        }

        /// <summary>
        /// Starts a job for the scan task. The modifier handed to CreateJob clears
        /// ServerIdentification and sets only the network identification from the arguments, unlike
        /// deploy jobs, which put ImpersonationIdentification there.
        /// </summary>
        Job ITaskService.ExecuteScanTask(RunScanTaskArguments runScanTaskArguments)
        {
            Context.Validate();
            Action<HostJobExecutionContext> contextModifier = (context) =>
                {
                    context.ServerIdentification = null;
                    context.NetworkIdentification = runScanTaskArguments.NetworkIdentification;
                };
            return TaskDispatcher.CreateJob(runScanTaskArguments.Task, contextModifier);
        }

        /// <summary>
        /// Deploy jobs carry the caller's ImpersonationIdentification as ServerIdentification
        /// alongside the network identification; this is the one Execute method here without
        /// Context.Validate.
        /// </summary>
        Job ITaskService.ExecuteDeployTask(RunDeployTaskArguments runDeployTaskArguments)
        {
            Action<HostJobExecutionContext> contextModifier = (context) =>
            {
                context.ServerIdentification = runDeployTaskArguments.ImpersonationIdentification;
                context.NetworkIdentification = runDeployTaskArguments.NetworkIdentification;
            };
            return TaskDispatcher.CreateJob(runDeployTaskArguments.Task, contextModifier);
        }

        Task ITaskService.CreateChangeLicenseTask(ChangeLicenseTaskArguments changeLicenseTaskArguments)
        {
            Context.Validate();
            return TaskDispatcher.CreateChangeLicenseTask(changeLicenseTaskArguments);
        }

        /// <summary>
        /// License change jobs pass a modifier that leaves the execution context unchanged.
        /// </summary>
        Job ITaskService.ExecuteChangeLisenseTask(RunChangeLicenseTaskArguments runChangeLicenseTaskArguments)
        {
            Context.Validate();
            return TaskDispatcher.CreateJob(runChangeLicenseTaskArguments.Task, context => { });
        }

        /// <summary>
        /// Aborts by id, so only job.JobId of the passed object matters.
        /// </summary>
        void ITaskService.StopJob(Job job)
        {
            Context.Validate();
            Context.JobDispatcherService.AbortJob(job.JobId);
        }

        HostJobProgress ITaskService.GetHostJobProgress(HostJob hostJob)
        {
            Context.Validate();
            return Context.JobDispatcherService.GetHostJobProgress(hostJob);
        }

        void ITaskService.StopHostJob(HostJob hostJob)
        {
            Context.Validate();
            Context.JobDispatcherService.AbortHostJob(hostJob);
        }

        void ITaskService.AbortJobs()
        {
            Context.Validate();
            Context.JobDispatcherService.AbortJobs();
        }

        /// <summary>
        /// The IComputerInfoProvider members forward their arguments unchanged to
        /// ComputerInfoProviderService; UpdateComputer, MoveComputerGroup, GetEAMInfo,
        /// GetComputerGroup and GetComputerGroupById skip Context.Validate, while the other group,
        /// settings and add or delete members call it first.
        /// </summary>
        void IComputerInfoProvider.UpdateComputer(Computer computer)
        {
            Context.ComputerInfoProviderService.UpdateComputer(computer);
        }

        void IComputerInfoProvider.UpdateComputerGroup(ComputerGroup computerGroup)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.UpdateComputerGroup(computerGroup);
        }

        void IComputerInfoProvider.MoveComputerGroup(ComputerGroup computerGroup, ComputerGroup newParent)
        {
            Context.ComputerInfoProviderService.MoveComputerGroup(computerGroup, newParent);
        }

        EAMInfo IComputerInfoProvider.GetEAMInfo(Computer computer)
        {
            return Context.ComputerInfoProviderService.GetEAMInfo(computer);
        }

        void IComputerInfoProvider.AddEAMInfo(System.Collections.Generic.List<EAMInfo> eamInfoList)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.AddEAMInfo(eamInfoList);
        }

        System.Collections.Generic.List<ComputerGroup> IComputerInfoProvider.GetComputerGroups(Computer computer)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetComputerGroups(computer);
        }

        ComputerGroup IComputerInfoProvider.GetComputerGroup(Computer computer)
        {
            return Context.ComputerInfoProviderService.GetComputerGroup(computer);
        }

        ComputerGroup IComputerInfoProvider.GetComputerGroupById(long groupId)
        {
            return Context.ComputerInfoProviderService.GetComputerGroupById(groupId);
        }

        ComputerGroupSettings IComputerInfoProvider.GetComputerGroupSettings(ComputerGroup computerGroup)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetComputerGroupSettings(computerGroup);
        }

        void IComputerInfoProvider.AddNewComputer(string computer, bool? isDomain, ComputerGroup computerGroup)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.AddNewComputer(computer, isDomain, computerGroup);
        }

        void IComputerInfoProvider.AddComputers(System.Collections.Generic.List<Computer> computers)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.AddComputers(computers);
        }

        void IComputerInfoProvider.AddComputerGroup(ComputerGroup computerGroup)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.AddComputerGroup(computerGroup);
        }

        ComputerGroup IComputerInfoProvider.CloneComputerGroup(ComputerGroup parentComputerGroup)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.CloneComputerGroup(parentComputerGroup);
        }

        void IComputerInfoProvider.RenameComputerGroup(ComputerGroup computerGroup, string newName)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.RenameComputerGroup(computerGroup, newName);
        }

        void IComputerInfoProvider.DeleteComputers(System.Collections.Generic.List<Computer> computers)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.DeleteComputers(computers);
        }

        void IComputerInfoProvider.DeleteComputerGroups(System.Collections.Generic.List<ComputerGroup> computerGroups)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.DeleteComputerGroups(computerGroups);
        }

        void IComputerInfoProvider.DeleteComputerGroupTree(ComputerGroup computerGroupRoot)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.DeleteComputerGroupTree(computerGroupRoot);
        }

        void IComputerInfoProvider.DeleteComputerGroupsByNames(System.Collections.Generic.List<string> computerGroupNames)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.DeleteComputerGroupsByNames(computerGroupNames);
        }

        void IComputerInfoProvider.UpdateComputerGroupSettings(ComputerGroup computerGroup, ComputerGroupSettings settings)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.UpdateComputerGroupSettings(computerGroup, settings);
        }

        void IComputerInfoProvider.UpdateComputerGroupSettingsImmediatelly(ComputerGroup computerGroup)
        {
            Context.Validate();
            Context.ComputerInfoProviderService.UpdateComputerGroupSettingsImmediatelly(computerGroup);
        }

        ComputerGroup IComputerInfoProvider.GetDefaultComputerGroup()
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetDefaultComputerGroup();
        }

        /// <summary>
        /// Passing null here is how GetNewNetworkComputers obtains the stored computers it compares
        /// discovered ones against.
        /// </summary>
        System.Collections.Generic.List<Computer> IComputerInfoProvider.GetComputers(ComputerGroup computerGroup)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetComputers(computerGroup);
        }

        /// <summary>
        /// The multi-id report lookup validates first; the single-id GetReportComputerById and the
        /// plain computer lookups below do not.
        /// </summary>
        public System.Collections.Generic.List<ReportComputer> GetReportComputersById(long[] computerIds)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetReportComputersById(computerIds);
        }

        public ReportComputer GetReportComputerById(long computerId)
        {
            return Context.ComputerInfoProviderService.GetReportComputerById(computerId);
        }

        public Computer GetComputer(string domainOrWorkgroup, string computerName)
        {
            return Context.ComputerInfoProviderService.GetComputer(domainOrWorkgroup, computerName);
        }

        public Computer GetComputerById(long computerId)
        {
            return Context.ComputerInfoProviderService.GetComputerById(computerId);
        }

        /// <summary>
        /// Host job lookups, the operation step query and the Save members below forward without
        /// Context.Validate; each Save member returns the entity the provider gives back for the
        /// given computer.
        /// </summary>
        public System.Collections.Generic.List<HostJob> GetActiveHostJobsByComputerId(long computerId)
        {
            return Context.ComputerInfoProviderService.GetActiveHostJobsByComputerId(computerId);
        }

        public OperationStep GetHostJobOperationStep(HostJob hostJob)
        {
            return Context.ComputerInfoProviderService.GetHostJobOperationStep(hostJob);
        }

        public Infection SaveInfection(Infection infection, Computer computer)
        {
            return Context.ComputerInfoProviderService.SaveInfection(infection, computer);
        }

        public BehaviorBlocker SaveBehaviorBlocker(BehaviorBlocker behaviorBlocker, Computer computer)
        {
            return Context.ComputerInfoProviderService.SaveBehaviorBlocker(behaviorBlocker, computer);
        }

        public BlockedHost SaveBlockedHost(BlockedHost blockedHost, Computer computer)
        {
            return Context.ComputerInfoProviderService.SaveBlockedHost(blockedHost, computer);
        }

        /// <summary>
        /// The three antimalware property reads validate first and return the provider's objects as
        /// they come.
        /// </summary>
        public AntimalwareProperties GetAntimalwareProperties(long computerId)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetAntimalwareProperties(computerId);
        }

        public System.Collections.Generic.List<AntimalwareProperties> GetAntimalwarePropertiesAllComputers()
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetAntimalwarePropertiesAllComputers();
        }

        public System.Collections.Generic.List<AntimalwareProperties> GetFastAntimalwareProperties()
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetFastAntimalwareProperties();
        }

        /// <summary>
        /// The serialized group data entry and cache invalidation forward without Context.Validate;
        /// the forensics log query after them validates first.
        /// </summary>
        string IComputerInfoProvider.GetComputerGroupFilledDataEntrySerialized(ComputerGroup computerGroup)
        {
            return Context.ComputerInfoProviderService.GetComputerGroupFilledDataEntrySerialized(computerGroup);
        }

        void IComputerInfoProvider.InvalidateCache(Computer computer)
        {
            Context.ComputerInfoProviderService.InvalidateCache(computer);
        }

        System.Collections.Generic.List<ForensicsLog> IComputerInfoProvider.GetForensicsLogs(Computer[] computers)
        {
            Context.Validate();
            return Context.ComputerInfoProviderService.GetForensicsLogs(computers);
        }

        /// <summary>
        /// The IUserInfoProvider members forward their arguments to UserInfoProviderService;
        /// GetUserGroupFilledPolicies, GetUserGroupSettings, GetUserGroupFilledSettings and
        /// UpdateUserGroupSettings skip Context.Validate, and every other member calls it first.
        /// </summary>
        System.Collections.Generic.List<User> IUserInfoProvider.GetUsers(UserGroup userGroup)
        {
            Context.Validate();

            return Context.UserInfoProviderService.GetUsers(userGroup);
        }

        UserGroup IUserInfoProvider.GetDefaultUserGroup()
        {
            Context.Validate();
            return Context.UserInfoProviderService.GetDefaultUserGroup();
        }

        System.Collections.Generic.List<UserGroup> IUserInfoProvider.GetUserGroups(User user)
        {
            Context.Validate();
            return Context.UserInfoProviderService.GetUserGroups(user);
        }

        UserGroup IUserInfoProvider.GetUserGroup(User user)
        {
            Context.Validate();
            return Context.UserInfoProviderService.GetUserGroup(user);
        }

        System.Collections.Generic.List<PolicyEntry> IUserInfoProvider.GetUserGroupFilledPolicies(UserGroup userGroup)
        {
            return Context.UserInfoProviderService.GetUserGroupFilledPolicies(userGroup);
        }

        UserGroupSettings IUserInfoProvider.GetUserGroupSettings(UserGroup userGroup)
        {
            return Context.UserInfoProviderService.GetUserGroupSettings(userGroup);
        }

        UserGroupSettings IUserInfoProvider.GetUserGroupFilledSettings(UserGroup userGroup)
        {
            return Context.UserInfoProviderService.GetUserGroupFilledSettings(userGroup);
        }

        void IUserInfoProvider.UpdateUserGroupSettings(UserGroup userGroup, UserGroupSettings settings)
        {
            Context.UserInfoProviderService.UpdateUserGroupSettings(userGroup, settings);
        }

        void IUserInfoProvider.AddUser(UserGroup userGroup, string newUser, string domain, string hostname)
        {
            Context.Validate();
            Context.UserInfoProviderService.AddUser(userGroup, newUser, domain, hostname);
        }

        void IUserInfoProvider.AddUsers(System.Collections.Generic.List<User> users)
        {
            Context.Validate();
            Context.UserInfoProviderService.AddUsers(users);
        }

        void IUserInfoProvider.UpdateUser(User user)
        {
            Context.Validate();
            Context.UserInfoProviderService.UpdateUser(user);
        }

        void IUserInfoProvider.UpdateUserPolicy(User user, System.Collections.Generic.List<PolicyEntry> policy)
        {
            Context.Validate();
            Context.UserInfoProviderService.UpdateUserPolicy(user, policy);
        }

        void IUserInfoProvider.UpdateUserGroupPolicyImmediatelly(UserGroup userGroup)
        {
            Context.Validate();
            Context.UserInfoProviderService.UpdateUserGroupPolicyImmediatelly(userGroup);
        }

        void IUserInfoProvider.UpdateUserGroupPolicy(UserGroup userGroup, System.Collections.Generic.List<PolicyEntry> policy)
        {
            Context.Validate();
            Context.UserInfoProviderService.UpdateUserGroupPolicy(userGroup, policy);
        }

        void IUserInfoProvider.UpdateUserGroupPolicyItem(UserGroup userGroup, PolicyEntry policyEntry)
        {
            Context.Validate();
            Context.UserInfoProviderService.UpdateUserGroupPolicyItem(userGroup, policyEntry);
        }

        UserGroup IUserInfoProvider.CloneGroup(UserGroup parentGroup)
        {
            Context.Validate();
            return Context.UserInfoProviderService.CloneGroup(parentGroup);
        }

        void IUserInfoProvider.AddUsersToGroup(UserGroup userGroup, System.Collections.Generic.List<User> users)
        {
            Context.Validate();
            Context.UserInfoProviderService.AddUsersToGroup(userGroup, users);
        }

        void IUserInfoProvider.UpdateUserGroup(UserGroup userGroup)
        {
            Context.Validate();
            Context.UserInfoProviderService.UpdateUserGroup(userGroup);
        }

        void IUserInfoProvider.MoveGroup(UserGroup userGroup, UserGroup newParentGroup)
        {
            Context.Validate();
            Context.UserInfoProviderService.MoveGroup(userGroup, newParentGroup);
        }

        void IUserInfoProvider.RemoveUsersFromGroup(UserGroup userGroup, System.Collections.Generic.List<User> users)
        {
            Context.Validate();
            Context.UserInfoProviderService.RemoveUsersFromGroup(userGroup, users);
        }

        void IUserInfoProvider.DeleteUsers(System.Collections.Generic.List<User> users)
        {
            Context.Validate();
            Context.UserInfoProviderService.DeleteUsers(users);
        }

        void IUserInfoProvider.DeleteUserGroups(System.Collections.Generic.List<UserGroup> userGroups)
        {
            Context.Validate();
            Context.UserInfoProviderService.DeleteUserGroups(userGroups);
        }

        void IUserInfoProvider.DeleteGroupTree(UserGroup userGroupRoot)
        {
            Context.Validate();
            Context.UserInfoProviderService.DeleteGroupTree(userGroupRoot);
        }

        System.Collections.Generic.List<PolicyEntry> IUserInfoProvider.GetUserPolicy(User user)
        {
            Context.Validate();
            return Context.UserInfoProviderService.GetUserPolicy(user);
        }

        System.Collections.Generic.List<PolicyEntry> IUserInfoProvider.GetUserGroupPolicy(UserGroup userGroup)
        {
            Context.Validate();
            return Context.UserInfoProviderService.GetUserGroupPolicy(userGroup);
        }

        /// <summary>
        /// Writes the entry through DalService.AddLog directly, with neither Context.Validate nor
        /// Tools.Execute.
        /// </summary>
        void ILogService.Log(LogEntry logEntry)
        {
            Context.DalManagerService.DalService.AddLog(logEntry);
        }

        /// <summary>
        /// Drops discovered computers that lack a host name or domain and logs a localized warning
        /// for each. Null or empty input yields a new empty list; otherwise the passed list itself
        /// is changed and returned. FindAll gathers the bad entries into a separate list first, so
        /// Remove can change computers without disturbing the loop. Example: [A/CORP, B/(empty)]
        /// logs one warning for B and returns [A/CORP].
        /// </summary>
        private System.Collections.Generic.List<Computer> RemoveIncorrectComputers(System.Collections.Generic.List<Computer> computers)
        {
            if (computers == null || computers.Count == 0)
            {
                return new System.Collections.Generic.List<Computer>();
            }

            foreach (var computer in computers.FindAll(entry => string.IsNullOrEmpty(entry.HostName) || string.IsNullOrEmpty(entry.Domain)).ToList())
            {
                // ?? string.Empty keeps the warning arguments non-null when either name is null.
                Tools.LogWarning(BranoMex.Server.Localization.ComputerInfoProvider.ComputerExcludedSearchResult, computer.HostName ?? string.Empty, computer.Domain ?? string.Empty);
                computers.Remove(computer);
            }

            return computers;
        }

        /// <summary>
        /// Domain members are listed through Active Directory and other machines through workgroup
        /// discovery; either result then passes through RemoveIncorrectComputers, so callers get no
        /// entries without host name and domain.
        /// </summary>
        private System.Collections.Generic.List<Computer> GetNetworkComputers()
        {
            var computers = ActiveDirectoryProvider.IsDomainMember() ? _activeDirectoryProvider.GetComputers() : _networkDiscoverer.GetWorkgroupComputers();

            return RemoveIncorrectComputers(computers);
        }

        /// <summary>
        /// Returns discovered computers that are not stored yet. An empty discovery result is
        /// returned at once, and with no stored computers everything discovered is returned.
        /// Otherwise each stored computer removes every discovered entry whose host name and domain
        /// both match it ignoring case. Example: discovered PC1/CORP and pc2/corp against stored
        /// pc1/corp leaves only pc2/corp. The work grows with the discovered count times the stored
        /// count.
        /// </summary>
        System.Collections.Generic.List<Computer> IEnterpriseService.GetNewNetworkComputers()
        {
            return Tools.Execute(() =>
            {
                Context.Validate();

                var computers = GetNetworkComputers();

                if (!computers.Any())
                {
                    return computers;
                }

                var oldComputers = Context.ComputerInfoProviderService.GetComputers(null);

                if (!oldComputers.Any())
                {
                    return RemoveIncorrectComputers(computers);
                }

                foreach (var oldComputer in oldComputers)
                {
                    // Entries reaching this point already have a non-empty HostName and Domain
                    // from GetNetworkComputers, so the discovered side of each comparison is a
                    // real string; the stored computer supplies the other operand.
                    computers.RemoveAll(entry => entry.HostName.EqualsInvariantCultureIgnoreCase(oldComputer.HostName) && entry.Domain.EqualsInvariantCultureIgnoreCase(oldComputer.Domain));
                }

                return RemoveIncorrectComputers(computers);
            });
        }

        System.Collections.Generic.List<Computer> IEnterpriseService.GetNetworkComputers()
        {
            return Tools.Execute(() =>
            {
                Context.Validate();
                return GetNetworkComputers();
            });
        }

        /// <summary>
        /// Domain users come straight from Active Directory; unlike GetNetworkComputers there is no
        /// domain-membership check and no filtering here.
        /// </summary>
        System.Collections.Generic.List<User> IEnterpriseService.GetDomainUsers()
        {
            return Tools.Execute(() =>
            {
                Context.Validate();
                return _activeDirectoryProvider.GetUsers();
            });
        }

        /// <summary>
        /// Each quick command returns the job id the provider assigns; jobId starts at -1 and is
        /// returned unchanged if the delegate does not reach the assignment.
        /// </summary>
        long IQuickCommandService.EnableProtectionComponents(Computer computer)
        {
            long jobId = -1;
            Tools.Execute(() =>
            {
                Context.Validate();

                jobId = Context.QuickCommandsProviderService.EnableProtectionComponents(computer);
            });
            return jobId;
        }

        long IQuickCommandService.StartUpdate(Computer computer)
        {
            long jobId = -1;
            Tools.Execute(() =>
            {
                Context.Validate();

                jobId = Context.QuickCommandsProviderService.StartUpdate(computer);
            });
            return jobId;
        }

        long IQuickCommandService.DisconnectClientFromConsole(Computer computer)
        {
            long jobId = -1;
            Tools.Execute(() =>
            {
                Context.Validate();

                jobId = Context.QuickCommandsProviderService.DisconnectClientFromConsole(computer);
            });
            return jobId;
        }


        /// <summary>
        /// Same -1 default as the explicit IQuickCommandService members, exposed as a public method
        /// of the class.
        /// </summary>
        public long UninstallClientRemotely(Computer computer)
        {
            long jobId = -1;
            Tools.Execute(() =>
            {
                Context.Validate();

                jobId = Context.QuickCommandsProviderService.UninstallClientRemotely(computer);
            });
            return jobId;
        }

        /// <summary>
        /// The progress check returns the delegate's own result through Tools.Execute instead of a
        /// captured local, so there is no default value here.
        /// </summary>
        bool IQuickCommandService.IsQuickCommandInProgress(long jobId)
        {
            return Tools.Execute(() =>
            {
                Context.Validate();

                return Context.QuickCommandsProviderService.IsQuickCommandInProgress(jobId);
            });
        }


        int IQuickCommandService.GetQuickCommandResult(long jobId)
        {
            // iResult starts at -1 and is returned unchanged if the delegate does not assign it.
            int iResult = -1;
            Tools.Execute(() =>
            {
                Context.Validate();

                iResult = Context.QuickCommandsProviderService.GetQuickCommandResult(jobId);
            });
            return iResult;
        }


        /// <summary>
        /// Reset to group policy and license change call the provider right after Context.Validate,
        /// without Tools.Execute or a -1 default.
        /// </summary>
        public long ResetClientSettingsToGroupPolicy(Computer computer)
        {
            Context.Validate();
            return Context.QuickCommandsProviderService.ResetClientSettingsToGroupPolicy(computer);
        }

        public long ChangeClientsLicense(Computer computer, string licenseKey)
        {
            Context.Validate();
            return Context.QuickCommandsProviderService.ChangeClientsLicense(computer, licenseKey);
        }

        /// <summary>
        /// Builds a package for the given computers with the server address, port, license key and
        /// validToDateTime; generateFullPackage defaults to true, and packageName stays null unless
        /// the provider call completes inside the delegate.
        /// </summary>
        public string CreateArchivePackage(System.Collections.Generic.List<Computer> computers, string externalServerAddress,string serverPort,string licenseKey, DateTime validToDateTime, bool generateFullPackage = true)
        {
            string packageName = null;
            Tools.Execute(() =>
            {
                Context.Validate();
                packageName = Context.PackageProviderService.CreateArchivePackage(computers, externalServerAddress, serverPort, licenseKey, validToDateTime, generateFullPackage);
            });
            return packageName;
        }

        /// <summary>
        /// Only the computer's ComputerId is passed on, so just that field of the argument is read.
        /// </summary>
        public void InvalidateToken(Computer computer)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.PackageProviderService.InvalidateToken(computer.ComputerId);
            });
        }

        /// <summary>
        /// tokens, like the license and notification lists below, starts as null and is returned as
        /// null if the delegate does not assign it.
        /// </summary>
        public System.Collections.Generic.List<PackageToken> GetTokens()
        {
            System.Collections.Generic.List<PackageToken> tokens = null;
            Tools.Execute(() =>
            {
                Context.Validate();
                tokens = Context.PackageProviderService.GetTokens();
            });
            return tokens;
        }

        public System.Collections.Generic.List<License> GetLicensesWithoutTrial()
        {
            System.Collections.Generic.List<License> licenses = null;
            Tools.Execute(() =>
            {
                Context.Validate();
                licenses = Context.LicenseProviderService.GetLicensesWithoutTrial();
            });
            return licenses;
        }

        /// <summary>
        /// The license members wrap each provider call in Tools.Execute with Context.Validate
        /// inside the delegate, whereas the quarantine and EAM members further down validate
        /// outside and call the provider directly.
        /// </summary>
        public void DeleteLicense(License license)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.LicenseProviderService.DeleteLicense(license);
            });
        }

        public void AddIfNotExistLicense(string licenseKey, LicenseType licenseType)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.LicenseProviderService.AddIfNotExistLicense(licenseKey, licenseType);
            });
        }

        public void UpdateLicensesImmediatelly()
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.LicenseProviderService.UpdateLicensesImmediatelly();
            });
        }

        public void UpdateLicenseImmediatelly(License license)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.LicenseProviderService.UpdateLicenseImmediatelly(license);
            });
        }

        public void UpdateIfExistLicenseImmediatelly(string licenseKey)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.LicenseProviderService.UpdateIfExistLicenseImmediatelly(licenseKey);
            });
        }

        public string CheckTrialLicenseKey(string licenseKey)
        {
            // licenseStr starts as null and carries back the string CheckTrialLicenseKey returns.
            string licenseStr = null;
            Tools.Execute(() =>
            {
                Context.Validate();
                licenseStr = Context.LicenseProviderService.CheckTrialLicenseKey(licenseKey);
            });
            return licenseStr;
        }

        public System.Collections.Generic.List<Notification> GetNotifications()
        {
            System.Collections.Generic.List<Notification> notifications = null;
            Tools.Execute(() =>
            {
                Context.Validate();
                notifications = Context.NotificationProviderService.GetNotifications();
            });
            return notifications;
        }

        public void AddNotification(Notification notification)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.AddNotification(notification);
            });
        }

        public void UpdateNotification(Notification notification)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.UpdateNotification(notification);
            });
        }

        public void DeleteNotification(Notification notification)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.DeleteNotification(notification);
            });
        }

        /// <summary>
        /// Job notifications take the operation id alongside the job, while infection notifications
        /// take the infection and the affected computer; both go to NotificationProviderService
        /// after validation.
        /// </summary>
        public void SendImmediateJobNotifications(Job job, long operationId)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.SendImmediateJobNotifications(job, operationId);
            });
        }

        public void SendImmediateInfectionNotifications(InfectionEntity infectionObj, Computer computer)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.SendImmediateInfectionNotifications(infectionObj, computer);
            });
        }

        /// <summary>
        /// The webhook members return the provider result straight from Tools.Execute instead of
        /// through a captured local with a default.
        /// </summary>
        public System.Collections.Generic.List<Webhook> GetWebhooks()
        {
            return Tools.Execute(() =>
            {
                Context.Validate();
                return Context.NotificationProviderService.GetWebhooks();
            });
        }

        public void DeleteWebhook(Webhook webhook)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.DeleteWebhook(webhook);
            });
        }

        public Webhook AddWebhook(Webhook newWebhook)
        {
            return Tools.Execute(() =>
            {
                Context.Validate();
                return Context.NotificationProviderService.AddWebhook(newWebhook);
            });
        }

        public void UpdateWebhook(Webhook webhook)
        {
            Tools.Execute(() =>
            {
                Context.Validate();
                Context.NotificationProviderService.UpdateWebhook(webhook);
            });
        }

        public bool CheckConnection(Webhook webhook)
        {
            return Tools.Execute(() =>
            {
                Context.Validate();
                return Context.NotificationProviderService.CheckConnection(webhook);
            });
        }

        /// <summary>
        /// The quarantine members validate before calling QuarantineProviderService and do not use
        /// Tools.Execute; delete and restore return the provider's list of
        /// QuarantineOperationResult for the given files.
        /// </summary>
        public System.Collections.Generic.List<QuarantineFile> GetQuarantineItems(Computer computer)
        {
            Context.Validate();
            return Context.QuarantineProviderService.GetQuarantineItems(computer);
        }

        public System.Collections.Generic.List<QuarantineOperationResult> DeleteQuarantineItems(Computer computer, System.Collections.Generic.List<QuarantineFile> quarantineFiles)
        {
            Context.Validate();
            return Context.QuarantineProviderService.DeleteQuarantineItems(computer, quarantineFiles);
        }

        public System.Collections.Generic.List<QuarantineOperationResult> RestoreQuarantineItems(Computer computer, System.Collections.Generic.List<QuarantineRestoreFile> quarantineFiles)
        {
            Context.Validate();
            return Context.QuarantineProviderService.RestoreQuarantineItems(computer, quarantineFiles);
        }

        public QuarantineOperationResult ReportFalseDetectedFile(Computer computer, QuarantineFalseDetectedFile quarantineFalseDetectedFile)
        {
            Context.Validate();
            return Context.QuarantineProviderService.ReportFalseDetectedFile(computer, quarantineFalseDetectedFile);
        }

        public void RescanQuarantine(Computer computer)
        {
            Context.Validate();
            Context.QuarantineProviderService.RescanQuarantine(computer);
        }

        /// <summary>
        /// The EAM settings members map onto ClientProviderService client-settings calls: reading
        /// returns the settings as a string, while apply and reset wrap the provider's result in a
        /// new EAMSettingsResult.
        /// </summary>
        public string GetComputerEAMSettings(Computer computer)
        {
            Context.Validate();
            return Context.ClientProviderService.GetComputerClientSettings(computer);
        }

        /// <summary>
        /// settingsDataEntryXml is passed to ApplyClientSettings unchanged; nothing is parsed here.
        /// </summary>
        public EAMSettingsResult ApplyEAMSettings(Computer computer, string settingsDataEntryXml)
        {
            Context.Validate();
            return new EAMSettingsResult()
                       {
                           Result = Context.ClientProviderService.ApplyClientSettings(computer, settingsDataEntryXml)
                       };
        }

        public EAMSettingsResult ResetEAMSettings(Computer computer)
        {
            Context.Validate();
            return new EAMSettingsResult()
                       {
                           Result = Context.ClientProviderService.ResetClientSettings(computer)
                       };
        }

        #endregion
    }
}
