using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Dal.Service;
using BranoMex.Entities;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.NotificationReportSettings;
using BranoMex.Entities.Reports;
using BranoMex.Log.Outputs;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Server;
using BranoMex.Server.Communications.Logs;
using DevExpress.Mvvm;

namespace Ralnetro.Tests.ServerJobs
{
    /// <summary>
    /// Lives in the server's application domain and reaches the running server's services the way
    /// its own classes do (ServiceDispatcher, Context). It turns the server's debug output on and
    /// keeps the log messages, so a test can wait for a job's own messages.
    /// </summary>
    public sealed class ServerJobsProbe : MarshalByRefObject
    {
        private readonly List<string> _messages = new List<string>();

        public ServerJobsProbe()
        {
            Tools.EnableDebugOutput = true;
            Tools.Logger.LogOutputDispatcher.AttachOutput(new LogOutput(entry =>
            {
                lock (_messages)
                {
                    _messages.Add(entry.Message ?? string.Empty);
                }
            }));
        }

        public override object InitializeLifetimeService() => null;

        private static ServerTools Tools => ServiceDispatcher.GetService<IServerEnvironment>().Tools;

        #region Log

        public int LogCount
        {
            get
            {
                lock (_messages)
                {
                    return _messages.Count;
                }
            }
        }

        /// <summary>
        /// The index of the first message from index <paramref name="from"/> on that contains
        /// <paramref name="text"/>, waiting up to <paramref name="timeout"/>; -1 if none came.
        /// </summary>
        public int WaitForLog(string text, int from, TimeSpan timeout)
        {
            var end = DateTime.UtcNow + timeout;
            do
            {
                lock (_messages)
                {
                    for (var i = from; i < _messages.Count; i++)
                    {
                        if (_messages[i].Contains(text))
                        {
                            return i;
                        }
                    }
                }
                Thread.Sleep(100);
            } while (DateTime.UtcNow < end);

            return -1;
        }

        public string GetLog(int index)
        {
            lock (_messages)
            {
                return _messages[index];
            }
        }

        #endregion

        #region Configuration

        private static ApplicationConfigEntry Entry(string name)
        {
            IEnumerable<ApplicationConfigEntry> Entries(Type type) => type.GetNestedTypes()
                .SelectMany(Entries)
                .Concat(type.GetFields(BindingFlags.Public | BindingFlags.Static)
                    .Where(f => f.FieldType == typeof(ApplicationConfigEntry))
                    .Select(f => (ApplicationConfigEntry)f.GetValue(null)));

            return Entries(typeof(ApplicationConfigEntry)).Single(e => e.Name == name);
        }

        /// <summary>
        /// The value the server holds (what the console reads through GetApplicationConfiguration).
        /// </summary>
        public string GetConfig(string name)
        {
            return Context.ConfigurationProviderService.GetApplicationConfiguration()[Entry(name)].Value;
        }

        /// <summary>
        /// Changes and saves one entry the way the console's SetApplicationConfiguration does.
        /// </summary>
        public void SetConfig(string name, string value)
        {
            var provider = Context.ConfigurationProviderService;
            var configuration = provider.GetApplicationConfiguration();
            configuration[Entry(name)].Value = value;
            provider.SaveApplicationConfigurationChanges(configuration);
        }

        #endregion

        #region Notifications and infections

        /// <summary>
        /// Subscribes <paramref name="target"/> to immediate infection alerts of every type, by
        /// mail, and returns the subscription's id.
        /// </summary>
        public long AddImmediateInfectionAlert(string target)
        {
            var alert = new InfectionAlertNotification
            {
                InfectionTypes = NotificationInfectionAlertType.All,
                DeliveryType = NotificationDeliveryType.Email,
                DeliveryTarget = target
            };
            alert.SetTrigger(NotificationAlertTrigger.Immediatelly);
            var serialized = NotificationSerializer.ToXml(alert);

            var notifications = Context.NotificationProviderService;
            notifications.AddNotification(new Notification { NotificationType = alert.NotificationType, SerializedNotification = serialized });
            return notifications.GetNotifications().Last(n => n.SerializedNotification == serialized).NotificationId;
        }

        public void DeleteNotification(long notificationId)
        {
            Context.NotificationProviderService.DeleteNotification(new Notification { NotificationId = notificationId });
        }

        /// <summary>
        /// A managed client's infection report as the server handles it (the Logs message's
        /// InfectionInfo through AddInfectionCommand), for a computer added as the console adds
        /// one.
        /// </summary>
        public void ReportInfection(string domain, string hostName, string userName, string threat, string path, bool isQuarantined = true)
        {
            var computers = Context.ComputerInfoProviderService;
            if (computers.GetComputer(domain, hostName) == null)
            {
                computers.AddNewComputer(domain + "\\" + hostName);
            }
            var computer = computers.GetComputer(domain, hostName);

            // The connected client's address and time, as the server stores them when the client
            // sends its ClientInfo.
            var eamInfo = computers.GetEAMInfo(computer.ComputerId);
            eamInfo.IP = "127.0.0.1";
            eamInfo.LastConnected = DateTime.UtcNow;
            computers.SaveEamInfo(computer.ComputerId, eamInfo);

            var infection = new InfectionInfo
            {
                Type = 0,
                Risk = 2,
                Name = threat,
                ObjectName = path,
                FoundTime = DateTime.Now,
                IsQuarantined = isQuarantined,
                UID = Guid.NewGuid().ToString()
            };
            new AddInfectionCommand(Tools, ServiceContainer.Default.GetService<IReportLocalizer>(), infection, computer, userName).Execute();
        }

        /// <summary>
        /// The names in the quarantine report (the console's and the scheduled report's filter: a
        /// time range, no options).
        /// </summary>
        public string[] GetQuarantineReportNames(DateTime startTime, DateTime endTime)
        {
            var type = typeof(BranoMex.Server.Server).Assembly.GetType("BranoMex.Server.ReportService", true);
            var report = (InfectionActivityReport)type.GetMethod("GetQuarantineReport").Invoke(null, new object[] { new InfectionReportFilter { StartTime = startTime, EndTime = endTime } });
            return report.Infections.Select(i => i.Name).ToArray();
        }

        public void DeleteComputer(string domain, string hostName)
        {
            var computers = Context.ComputerInfoProviderService;
            var computer = computers.GetComputer(domain, hostName);
            if (computer != null)
            {
                computers.DeleteComputers(new List<Computer> { computer });
            }
        }

        #endregion

        #region Backups

        private static DbBackupManagementService Backups => ServiceDispatcher.GetService<DbBackupManagementService>();

        /// <summary>
        /// The backups in the backup folder as "time|file", the time in round-trip format.
        /// </summary>
        public string[] GetBackups()
        {
            return Backups.GetBackupList().Select(b => b.Time.ToString("o", CultureInfo.InvariantCulture) + "|" + b.OriginalFile).ToArray();
        }

        /// <summary>
        /// The backup on request: the same run as the scheduled one.
        /// </summary>
        public void BackupNow()
        {
            Backups.Backup();
        }

        /// <summary>
        /// Stops and starts the backup service, so it schedules again from the configuration.
        /// </summary>
        public void RestartBackupService()
        {
            Backups.Stop();
            Backups.Start();
        }

        /// <summary>
        /// The expiry sweep the service schedules daily at 23:00 (KeepDbBackupDays).
        /// </summary>
        public void RunBackupExpiry()
        {
            typeof(DbBackupManagementService).GetMethod("DeleteBackups", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Backups, null);
        }

        public void RemoveBackup(string file)
        {
            var backup = Backups.GetBackupList().FirstOrDefault(b => b.OriginalFile == file);
            if (backup != null)
            {
                Backups.RemoveBackup(backup);
            }
        }

        #endregion

        #region Licences

        public void AddLicense(string key)
        {
            Context.LicenseProviderService.AddIfNotExistLicense(key, LicenseType.EBS);
        }

        /// <summary>
        /// The stored licence as "status|type|expires|seats|free seats|last update".
        /// </summary>
        public string DescribeLicense(string key)
        {
            var license = ServiceDispatcher.GetService<IServerEnvironment>().DalService.SystemDbExecutor
                .Execute(db => db.FirstOrDefault<License>(l => l.LicenseKey == key));
            return license == null
                ? null
                : string.Join("|", license.LicenseStatus, license.LicenseType, license.ExpireDate.ToString("s"), license.Seats, license.FreeSeats, license.LastUpdateDate.ToString("s"));
        }

        public void DeleteLicense(string key)
        {
            var license = Context.LicenseProviderService.GetLicensesWithoutTrial().FirstOrDefault(l => l.LicenseKey == key);
            if (license != null)
            {
                Context.LicenseProviderService.DeleteLicense(license);
            }
        }

        #endregion

        #region New-version check

        /// <summary>
        /// Stops and starts the new-version service (internal to the server), so its loop reads
        /// UpdateVersionUrl again and checks at once.
        /// </summary>
        public void RestartVersionCheck()
        {
            var type = typeof(BranoMex.Server.Server).Assembly.GetType("BranoMex.Server.Update.CheckNewEntrerpriseVersionService", true);
            var service = (Service)typeof(ServiceDispatcher).GetMethod(nameof(ServiceDispatcher.GetService)).MakeGenericMethod(type).Invoke(null, null);
            service.Stop();
            service.Start();
        }

        #endregion
    }
}
