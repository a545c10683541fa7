/*
 * Builds a new WebClient from the proxy settings: direct when UseProxy is false, otherwise routed
 * through a WebProxy at ProxyAddress. The caller owns and disposes the returned client.
 */
using System.Net;

namespace BranoMex.Contracts.Tasks
{
    public static class ProxySettingsExtension
    {
        /// <summary>
        /// Gets web client.
        /// </summary>
        /// <param name="proxySettings">Proxy settings object</param>
        /// <returns>Web client object</returns>
        public static WebClient GetWebClient(this IProxySettings proxySettings)
        {
            var webClient = new WebClient();
            if (!proxySettings.UseProxy)
            {
                return webClient;
            }

            var proxy = new  WebProxy(proxySettings.ProxyAddress);
            // A user name and password are attached only when ProxyRequireAuthorisation returns
            // true.
            if (proxySettings.ProxyRequireAuthorisation())
            {
                
                proxy.Credentials = new NetworkCredential(proxySettings.UserName, proxySettings.Password);
            }

            webClient.Proxy = proxy;

            return webClient;
        }
    }
}
