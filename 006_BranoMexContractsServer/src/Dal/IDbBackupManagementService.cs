using System;
using System.Collections.Generic;
using System.ServiceModel;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;

namespace BranoMex.Contracts.Server.Dal
{
    /// <summary>
    /// Exposed as a WCF service under ServiceId.DbBackupManagement; it is disposable, so callers
    /// should release it.
    /// </summary>
    [ServiceId(ServiceId.DbBackupManagement)]
    public interface IDbBackupManagementService : IService, IDisposable
    {
        /// <summary>
        /// Getting list of all relevant backups
        /// </summary>
        List<BackupInfo> GetBackupList();

        /// <summary>
        /// Removing one specific backup
        /// </summary>
        void RemoveBackup(BackupInfo backupInfo);

        /// <summary>
        /// Removing all backups that are not newer than specified backup
        /// </summary>
        void RemoveOldBackups(BackupInfo backupInfo);

        /// <summary>
        /// Create backup
        /// </summary>
        void Backup();
    }
}
