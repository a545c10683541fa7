using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.ServiceModel;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db;
using BranoMex.Localization;
using BranoMex.Log;

namespace BranoMex.Impersonation
{
    /// <summary>
    /// Runs an action under the given Windows accounts: the server identification as the local
    /// logon, the network identification as the credentials for remote connections. An absent or
    /// empty identification leaves the current account in place. Windows logon (advapi32 LogonUser)
    /// exists only on Windows; elsewhere (Mono) the action runs under the current account, and the
    /// entity's log says so.
    /// </summary>
    public sealed class Impersonator
    {
        private const int LOGON32_PROVIDER_DEFAULT = 0;
        /// <summary>
        /// A LogonNewCredentials logon is made with this provider, so the network identification
        /// gets it.
        /// </summary>
        private const int LOGON32_PROVIDER_WINNT50 = 3;

        private static readonly LocalString LogonNotAvailable = new LocalString
        {
            Key = "LogonNotAvailable",
            DefaultValue = "Windows logon (advapi32.dll) is not available here: the work for {0} runs as the current account {1}",
            Section = nameof(Impersonator)
        };

        private readonly IApplicationTools _tools;

        public Impersonator(IApplicationTools tools)
        {
            _tools = tools;
        }

        public void Execute<T>(Action action, Entity entity, Func<string, T> errorBuilder, Identification serverIdentification, Identification networkIdentification)
        {
            // The network logon is made while the server account is already impersonated. Disposal
            // undoes them in reverse order. A null from Logon means no impersonation, and using
            // skips it.
            using (Logon(entity, errorBuilder, serverIdentification, LogonType.LogonInteractive, LOGON32_PROVIDER_DEFAULT))
            using (Logon(entity, errorBuilder, networkIdentification, LogonType.LogonNewCredentials, LOGON32_PROVIDER_WINNT50))
            {
                action();
            }
        }

        private IDisposable Logon<T>(Entity entity, Func<string, T> errorBuilder, Identification identification, LogonType defaultLogonType, int provider)
        {
            if (identification == null || identification.IsEmpty)
                return null;

            // A logon type outside the enum falls back to the role's default: interactive for the
            // server account, new credentials for the network account.
            var logonType = Enum.IsDefined(typeof(LogonType), identification.LogonType) ? identification.LogonType : defaultLogonType;
            // "." makes LogonUser check the computer's local accounts rather than a domain.
            var domain = identification.IdentificationType == ComputerType.Host ? "." : identification.DomainName;
            IntPtr token = IntPtr.Zero;
            try
            {
                // A UPN name carries its own domain, so the domain must be null.
                if (!LogonUser(identification.UserName, identification.IsUPNFormat ? null : domain, identification.Password, (int)logonType, provider, out token))
                    throw new Win32Exception(Marshal.GetLastWin32Error());

                // Disposing the returned context ends the impersonation.
                using (var windowsIdentity = new WindowsIdentity(token))
                    return windowsIdentity.Impersonate();
            }
            catch (DllNotFoundException)
            {
                _tools.Log(entity, LogEntryType.Warn, LogonNotAvailable, identification, Environment.UserName);
                return null;
            }
            catch (Exception ex) when (!(ex is FaultException))
            {
                _tools.LogException(entity, ex);
                throw _tools.BuildException(errorBuilder, "Failed to log on as {0}: {1}", identification, ex.Message);
            }
            finally
            {
                // The token is released on every path, success included.
                if (token != IntPtr.Zero)
                    CloseHandle(token);
            }
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LogonUser(string userName, string domain, string password, int logonType, int logonProvider, out IntPtr token);

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool CloseHandle(IntPtr handle);
    }
}
