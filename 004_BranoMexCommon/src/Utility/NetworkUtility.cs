/*
 * Network helpers: an asynchronous ping tagged with a computer id, lookups of the current
 * workgroup and domain, validation of NetBIOS-style computer names with an optional domain prefix,
 * and splitting a "host:port" string. The lookups and the ping absorb failures and return empty or
 * null results instead of throwing.
 */
using System;
using System.Threading.Tasks;
using System.DirectoryServices.ActiveDirectory;
using System.Management;
using System.Net.NetworkInformation;
using BranoMex.Common.Extensions;

namespace BranoMex.Common.Utility
{
    public static class NetworkUtility
    {

        #region Methods

        public static async Task<ComputerPingReply> IsMachineOnlineAsync(this string clientName, long computerId)
        {
            try
            {
                var ping = new Ping();
                // Waits at most 500 ms. Any failure, such as a name that cannot be resolved,
                // yields a reply holding a null PingReply instead of an exception.
                var pingReply = await ping.SendPingAsync(clientName, 500);
                return new ComputerPingReply(computerId, pingReply);
            }
            catch (Exception)
            {
                return new ComputerPingReply(computerId, null);
            }
        }

        public static string GetCurrentWorkgroup()
        {
            string name;

            try
            {
                // Queries WMI for this machine's Win32_ComputerSystem instance; a null Workgroup
                // property or any failure yields an empty string.
                using (ManagementObject m = new ManagementObject(
                        @"Win32_ComputerSystem.Name='" + Environment.MachineName + @"'"))
                {
                    name = m["Workgroup"] == null ? string.Empty : m["Workgroup"].ToString();
                }
            }
            catch (Exception)
            {
                // most likely used on a computer not in a domain
                name = string.Empty;
            }

            return name;
        }

        public static string GetCurrentDomainName()
        {
            var result = string.Empty;
            try
            {
                // Throws when the machine is not joined to an Active Directory domain. The
                // fallback below then uses the DNS domain name from the IP configuration, which
                // may itself be empty.
                using (var domain = Domain.GetCurrentDomain())
                {
                    result = domain.Name;
                }
            }
            catch (Exception)
            {
                // ignored
            }

            if (string.IsNullOrEmpty(result))
            {
                result = IPGlobalProperties.GetIPGlobalProperties().DomainName;
            }

            return result;
        }

        private static bool IsNetBIOSValid_ComputerName(string computerName)
        {
            var isValid = false;
            if (!string.IsNullOrWhiteSpace(computerName))
            {
                // Rejects the characters \ / : * ? " < > | and the dot, and allows at most 15
                // characters.
                isValid = (computerName.IndexOfAny(@"\/:*?""<>|.".ToCharArray()) == -1 && computerName.Length < 16);
            }
            return isValid;
        }

        private static bool IsNetBIOSValid_DomainName(string domainName)
        {
            var isValid = false;
            if (!string.IsNullOrWhiteSpace(domainName))
            {
                isValid = (domainName.IndexOfAny(@"\/:*?""<>|.".ToCharArray()) == -1 && domainName.Length < 16);
            }
            return isValid;
        }

        /// <summary>
        /// Determine if a name is a valid computer name
        /// </summary>
        /// <param name="computerName">Specifies the computer name to test.</param>
        /// <returns></returns>
        /// <remarks>
        /// Returns true if a computer name is a valid NetBIOS name,
        /// a valid DNS name, or a valid DNS hostname. Returns false otherwise.
        /// http://msdn.microsoft.com/en-us/library/aa365247(VS.85).aspx has detailed
        /// restrictions on compliant names.  Namely the length must be 15 chars and
        /// the following chars are not permitted <,>,:,/,",',*,?,\
        /// </remarks>
        public static bool IsValidName(string computerName)
        {
            bool isValid;
            if (string.IsNullOrWhiteSpace(computerName))
            {
                isValid = false;
            }
            else if (computerName.Contains(@"\"))
            {
                // The split must leave exactly two non-empty parts, so "corp\pc01" and
                // "corp\\pc01" pass but "a\b\c" fails. The domain may be a NetBIOS name or any
                // host name Uri.CheckHostName recognises, so "corp.local\pc01" is valid. The
                // computer part must always be NetBIOS-valid.
                var parts = computerName.Split(new[] { @"\" }, StringSplitOptions.RemoveEmptyEntries);

                if (parts.Length != 2)
                {
                    isValid = false;
                }
                else
                {
                    var domain = parts[0];
                    var name = parts[1];

                    isValid = (IsNetBIOSValid_DomainName(domain) ||
                                Uri.CheckHostName(domain) != UriHostNameType.Unknown) &&
                            IsNetBIOSValid_ComputerName(name);
                }

            }
            else
            {
                isValid = IsNetBIOSValid_ComputerName(computerName);
            }

            return isValid;
        }

        public static string GetServerName(string url)
        {
            // Everything before the last colon is the server, e.g. "srv01:8080" gives "srv01";
            // without a colon the input is returned unchanged.
            var result = url;
            if (!string.IsNullOrEmpty(url) && url.Contains(":"))
            {
                result = url.Substring(0, url.LastIndexOf(":", StringComparison.Ordinal));
            }
            return result;
        }

        public static int GetServerPort(string url, int defaultPort = 80)
        {
            var port = defaultPort;
            // No colon, or a colon as the last character, returns defaultPort, e.g. "srv01" and
            // "srv01:" both give 80.
            if (!(!string.IsNullOrEmpty(url) && url.Contains(":")) || url.LastIndexOf(":", StringComparison.Ordinal) + 1 == url.Length)
            {
                return port;
            }
            // A "host:port" string is not a recognised host name, so the text after the last colon
            // is parsed. "srv01:8443" gives 8443, and "srv01:abc" falls back to defaultPort.
            if (Uri.CheckHostName(url) == UriHostNameType.Unknown)
            {
                var indexStart = url.LastIndexOf(":", StringComparison.Ordinal) + 1;
                var strPort = url.Substring(indexStart, url.Length - indexStart);

                if (!int.TryParse(strPort, out port))
                    port = defaultPort;
            }
            else
            {
                var uri = new Uri(url);
                if (uri.Port != 0)
                {
                    port = uri.Port;
                }
            }
            return port;
        }
        #endregion
    }
}
