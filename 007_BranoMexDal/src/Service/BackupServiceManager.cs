using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities;
using Ionic.Zip;
using Paths = BranoMex.Common.Paths;

namespace BranoMex.Dal.Service
{
    /// <summary>
    /// Runs the scheduled maintenance services of DbBackupManagementService and writes backup
    /// archives: a zip in the backup folder holding the copied database files and backup.info.
    /// </summary>
    internal sealed class BackupServiceManager : IDisposable
    {
        private readonly IApplicationTools _tools;
        private readonly List<BackupService> _services = new List<BackupService>();

        public BackupServiceManager(IApplicationTools tools)
        {
            _tools = tools;
        }

        /// <summary>
        /// Starts each service's timer; a failing run is logged and the schedule goes on.
        /// </summary>
        public void AddInstances(params BackupService[] services)
        {
            foreach (var service in services)
            {
                service.Start(_tools);
                _services.Add(service);
            }
        }

        /// <summary>
        /// The folder the database files of one backup are copied to before they are zipped.
        /// </summary>
        public static string GetBackupFolder(BackupInfo backupInfo)
        {
            return Path.Combine(Paths.BackupFolder, backupInfo.Time.ToString(BackupInfo.DateTimeFormat));
        }

        /// <summary>
        /// Zips the backup's folder with backup.info into "time.zip" in the backup folder, removes
        /// the folder and points backupInfo.OriginalFile at the archive.
        /// </summary>
        public static void SaveBackup(BackupInfo backupInfo)
        {
            var backupFolder = GetBackupFolder(backupInfo);
            var zipFileName = backupFolder + ".zip";
            Directory.CreateDirectory(backupFolder);
            using (var writer = File.Create(Path.Combine(backupFolder, BackupInfo.BackupInfoFileName)))
            {
                new XmlSerializer(typeof(BackupInfo)).Serialize(writer, backupInfo);
            }
            using (var zipFile = new ZipFile())
            {
                zipFile.AddDirectory(backupFolder);
                zipFile.Save(zipFileName);
            }
            Directory.Delete(backupFolder, true);
            backupInfo.OriginalFile = zipFileName;
        }

        public void Dispose()
        {
            foreach (var service in _services)
            {
                service.Dispose();
            }
            _services.Clear();
        }
    }

    /// <summary>
    /// One scheduled action: first run after dueTime, then every period.
    /// </summary>
    internal sealed class BackupService : IDisposable
    {
        private readonly Action _action;
        private readonly TimeSpan _dueTime;
        private readonly TimeSpan _period;
        private Timer _timer;

        public BackupService(Action action, TimeSpan dueTime, TimeSpan period)
        {
            _action = action;
            _dueTime = dueTime;
            _period = period;
        }

        public void Start(IApplicationTools tools)
        {
            _timer = new Timer(_ => tools.SilentExecute(_action), null, _dueTime, _period);
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
