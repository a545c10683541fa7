using System;
using System.ServiceModel;
using BranoMex.Contracts.Quarantine;
using BranoMex.Contracts.QuickCommands;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Messages.Structures;
using BranoMex.Interop.Scan;
using LicenseMessage = BranoMex.Messages.Structures.LicenseMessage;

namespace BranoMex.Contracts
{
    /// <summary>
    /// WCF contract for pushing settings, scans, licence changes and requests to managed computers.
    /// It also includes the agent quick command and quarantine operations.
    /// </summary>
    [ServiceContract]
    public interface ISSLDaemonService : QuickCommands.IQuickCommandService, IQuarantineService
    {
        [OperationContract]
        void SendGroupSettingsOnline(ComputerGroup computerGroup);
        [OperationContract]
        void SendUserGroupPermissionsOnline(UserGroup userGroup);
        [OperationContract]
        void SendUserPermissionsOnline(User user);
        /// <summary>
        /// The jobId ties the scan to a job, so results and cancellation can refer to it later.
        /// </summary>
        [OperationContract]
        bool SendScanCommand(Computer computer, long jobId, ScanPreset scanPreset, InfectScanAction infectScanAction, bool shutdownComputer, ScanParameters scanSettings);
        [OperationContract]
        bool SendCancelScanCommnad(Computer computer, long jobId);
        [OperationContract]
        bool SendEAMInfoRequest(Computer computer);
        [OperationContract]
        void SendClientInfoRequest(Computer computer);
        [OperationContract]
        bool SendEnterpriseKeyInfo(Computer computer, long jobId, string enterpriseKey);
        /// <summary>
        /// WCF does not allow overloaded operation names, so this overload and the next one are
        /// exposed under distinct names.
        /// </summary>
        [OperationContract]
        bool IsComputerConnected(long computerId);
        [OperationContract(Name = "IsComputerConnectedByName")]
        bool IsComputerConnected(string domainOrWorkgroup, string computerName);
        [OperationContract]
        void Disconnect(Computer computer);
        [OperationContract]
        string Test();
        /// <summary>
        /// The members from here on have no OperationContract, so they are not exposed over WCF and
        /// can only be called in process.
        /// </summary>
        void AddScanHandler(long computerId, Func<LogInfo, long, long> scanHandler);
        /// <summary>
        /// The handler is registered per computer. RemoveChangeLicenseResultHandler removes it.
        /// </summary>
        bool AddChangeLicenseResultHandler(Computer computer, Action<LicenseMessage.ChangeLicenseResult> processChangeLicenseResult);
        void RemoveChangeLicenseResultHandler(Computer computer);
        bool SendChangeLicenseCommand(Computer computer, long hostJobId, string licenseKey);
    }
}
