/*
 * Holds proxy use, address and credentials, and offers methods for the proxy name, port and
 * whether authorisation is required.
 */
namespace BranoMex.Contracts
{
    public interface IProxySettings
    {
        bool UseProxy { get; set; }

        string ProxyAddress { get; set; }

        string UserName { get; set; }

        string Password { get; set; }

        string GetProxyName();

        string GetProxyPort();

        bool ProxyRequireAuthorisation();
    }
}
