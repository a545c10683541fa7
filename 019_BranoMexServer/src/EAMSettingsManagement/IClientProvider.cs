using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Interop.Scan;
using BranoMex.Messages;

namespace BranoMex.Server.EAMSettingsManagement
{
    /// <summary>
    /// Sends settings, permissions and scan commands to the managed computers and takes their
    /// settings answers. Registered under the client provider's id, so Context and the scan task
    /// resolve it by this interface.
    /// </summary>
    [ServiceId(ServiceId.EAMSettingsManageService)]
    public interface IClientProvider
    {
        void ProcessClientSettingsAnswer(ComputerInfo computerInfo, ContentTypes contentType, object bodyContentObject, string bodyXml);

        string GetComputerClientSettings(Computer computer);

        int ApplyClientSettings(Computer computer, string settingsDataEntryXml);

        int ResetClientSettings(Computer computer);

        void SendSettingsToClient(ComputerInfo computerInfo);

        void SendPermissionsToClient(ComputerInfo computerInfo);

        void SendGroupSettingsOnline(ComputerGroup computerGroup = null);

        void SendUserGroupPermissionsOnline(UserGroup userGroup);

        void SendUserPermissionsOnline(User user);

        bool SendScanCommand(Computer computer, long jobId, ScanPreset scanPreset, InfectScanAction infectScanAction, bool shutdownComputer, ScanParameters scanSettings);

        bool SendCancelScanCommnad(Computer computer, long jobId);

        bool SendEAMInfoRequest(Computer computer);
    }
}
