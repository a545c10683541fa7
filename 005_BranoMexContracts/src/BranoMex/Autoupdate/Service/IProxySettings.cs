/*
 * Proxy configuration for the autoupdate service: on switch, address and credentials, plus name,
 * port and authorisation queries.
 */
namespace BranoMex.Autoupdate.Service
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
