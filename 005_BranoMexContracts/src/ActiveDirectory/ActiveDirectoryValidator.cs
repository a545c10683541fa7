/*
 * Checks whether this machine is in an Active Directory domain and whether a Windows identity
 * belongs to the domain admins group. Both checks send any exception to the application tools and
 * answer false instead of throwing.
 */
using System;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Security.Principal;
using BranoMex.Common;

namespace BranoMex.Contracts.ActiveDirectory
{
    public sealed class ActiveDirectoryValidator
    {
        private readonly IApplicationTools _tools;

        public ActiveDirectoryValidator(IApplicationTools applicationTools)
        {
            Contract.NotNull(new { applicationTools });
            _tools = applicationTools;
        }

        public void CheckDomain()
        {
        }

        public void CheckDomainAdmin(WindowsIdentity identity)
        {
        }

        /// <summary>
        /// Gives true only when the current domain can be obtained. Any exception from that lookup,
        /// such as on a machine outside a domain, is logged and gives false.
        /// </summary>
        public static bool IsDomain(IApplicationTools tools)
        {
            try
            {
                using (Domain domain = Domain.GetCurrentDomain())
                {
                    try
                    {
                        return true;
                    }
                    finally
                    {
                        domain.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                tools.LogException(ex);
                return false;
            }
        }

        private bool IsDomainAdmin(WindowsIdentity identity)
        {
            try
            {
                // A null identity or null group list gives false. Otherwise the result is true
                // when any group SID is the domain admins well-known SID.
                return identity != null && identity.Groups != null && identity.Groups.Any(e => ((SecurityIdentifier) e).IsWellKnown(WellKnownSidType.AccountDomainAdminsSid));
            }
            catch (Exception ex)
            {
                LogException(ex);
                return false;
            }
        }

        private void LogException(Exception exception)
        {
            _tools.LogException(exception);
        }
    }
}
