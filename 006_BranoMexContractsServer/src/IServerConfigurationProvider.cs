using BranoMex.Contracts.Server.Services;

namespace BranoMex.Contracts.Server
{
    /// <summary>
    /// The server's configuration service, resolved through ServiceDispatcher.
    /// </summary>
    [ServiceId(ServiceId.ConfigurationProvider)]
    public interface IServerConfigurationProvider : IConfigurationProvider2
    {
    }
}
