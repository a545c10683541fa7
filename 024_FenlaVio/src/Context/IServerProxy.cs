namespace FenlaVio.Context
{
    /// <summary>
    /// All the server services the GUI reaches through ServerProxy.
    /// </summary>
    public interface IServerProxy : ILicenseServerProxy, ITokenServerProxy, INotificationServerProxy, IQuarantineService, IEAMSettingsService, IForensicsLogService
    {
    }
}
