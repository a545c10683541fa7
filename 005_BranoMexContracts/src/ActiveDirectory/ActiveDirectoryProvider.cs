/*
 * Finds the machine's domain name on a background task when an instance is built, and lists the
 * domain's computers and users as app entities. The constructor stores the logging tools and the
 * found domain in static fields, so every instance, and the static members, share the last values
 * written. Select does the directory search itself, and GetComputers and GetUsers pass it a class
 * filter, a condition and a mapping. GetComputers returns an empty list until the background
 * lookup has stored a non-empty domain.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;
using Workstation = BranoMex.Entities.Db.System.Computer;
using User = BranoMex.Entities.Db.System.User;

namespace BranoMex.Contracts.ActiveDirectory
{
    public class ActiveDirectoryProvider
    {
        /// <summary>
        /// Static, so each new instance replaces the tools used by every instance, by the static
        /// domain lookup and by the IP lookup in GetComputers.
        /// </summary>
        private static IApplicationTools _tools;

        /// <summary>
        /// Null until the background task in the constructor finishes, then the found name, or
        /// empty when none was found; IsDomainMember and GetComputers treat null and empty the
        /// same.
        /// </summary>
        private static string _domain;

        public static string CurrentDomain()
        {
            return _domain;
        }

        public static bool IsDomainMember()
        {
            return !string.IsNullOrEmpty(_domain);
        }

        public ActiveDirectoryProvider(IApplicationTools tools)
        {
            _tools = tools;

            // The task is started and not awaited or stored, so the constructor returns at once;
            // the lambda's return value is never read, and callers only see the result through the
            // static field.
            Task.Run(() =>
            {
                _domain = GetCurrentDomainName();

                return _domain;
            });
        }

        private static string GetCurrentDomainName()
        {
            string result = string.Empty;

            try
            {
                // Domain.GetCurrentDomain throws when the machine is not joined to a domain or
                // cannot reach one; the empty catch leaves result empty so the fallback below runs
                // instead.
                using (var domain = Domain.GetCurrentDomain())
                {
                    result = domain.Name;
                }
            }
            catch (Exception)
            {
            }

            if (string.IsNullOrEmpty(result))
            {
                // The fallback takes the DNS domain name from the network settings; it is also
                // empty on a machine that has none.
                result = IPGlobalProperties.GetIPGlobalProperties().DomainName;
                // Mono on Linux gives the NIS domain name here, "(none)" when none is set: no DNS domain.
                if (result == "(none)") result = string.Empty;
            }

            _tools.LogDebug($"ActiveDirectoryProvider->GetCurrentDomainName:domain = {result}");

            return result;
        }

        /// <summary>
        /// Opens its own Domain for each call rather than using the cached name, so it throws when
        /// no domain can be reached, and this method does not catch. The LDAP filter is built from
        /// the enum name: ActiveDirectoryObjectClass.Computer gives "(objectClass=Computer)",
        /// searched over the whole tree from the domain root. Each matching result is bound to a
        /// DirectoryEntry that is disposed right after the selector runs, so the selector must copy
        /// values out and not keep the entry. The result is a fully built list, not a lazy
        /// sequence.
        /// </summary>
        public static IEnumerable<T> Select<T>(
            ActiveDirectoryObjectClass activeDirectoryObjectClass,
            Func<DirectoryEntry, ActiveDirectoryObjectClass, bool> condition,
            Func<DirectoryEntry, T> selector,
            List<string> propertiesToLoad = null)
        {
            List<T> list = new List<T>();

            using (Domain domain = Domain.GetCurrentDomain())
            {
                using (DirectoryEntry entry = domain.GetDirectoryEntry())
                {
                    using (DirectorySearcher searcher = new DirectorySearcher($"(objectClass={activeDirectoryObjectClass})"))
                    {
                        searcher.SearchRoot = entry;
                        searcher.SearchScope = SearchScope.Subtree;

                        if (propertiesToLoad != null)
                        {
                            // Without this list the searcher loads its default set of attributes.
                            searcher.PropertiesToLoad.AddRange(propertiesToLoad.ToArray());
                        }

                        using (SearchResultCollection searchResults = searcher.FindAll())
                        {
                            foreach (SearchResult directoryEntry in searchResults)
                            {
                                using (DirectoryEntry entry2 = directoryEntry.GetDirectoryEntry())
                                {
                                    // The condition gets the requested class as well, so one
                                    // lambda can compare any entry against it.
                                    if (condition(entry2, activeDirectoryObjectClass))
                                    {
                                        list.Add(selector(entry2));
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Returns an empty list, not null, both when no domain is known yet and when the search
        /// throws; the exception is only logged.
        /// </summary>
        public List<Workstation> GetComputers()
        {
            if (string.IsNullOrEmpty(CurrentDomain()))
            {
                return new List<Workstation>();
            }

            try
            {
                return
                    Select<Workstation>(
                        ActiveDirectoryObjectClass.Computer,
                        (entry, adObjectClass) => string.Compare(entry.SchemaClassName, adObjectClass.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0,
                        e =>
                            new Workstation()
                            {
                                HostName = e.Name.Substring(3),
                                IP = e.Name.Substring(3).GetIP(_tools),
                                IsDomain = true,
                                Domain = CurrentDomain(),
                                IsBusy = false,
                                LastScanResult = Entities.Db.System.ComputerScanResult.Unknown,
                                LastScanTime = DateTime.MinValue,
                                SettingsUpdateTime = DateTime.MinValue
                            })
                        .ToList();
            }
            catch (Exception ex)
            {
                _tools.LogException(ex);

                return new List<Workstation>();
            }
        }

        /// <summary>
        /// Unlike GetComputers, there is no domain check and no try block, so a failed search
        /// throws to the caller. In Active Directory the computer class derives from user, so
        /// "(objectClass=User)" also matches computer objects; the SchemaClassName check is what
        /// keeps them out.
        /// </summary>
        public List<User> GetUsers()
        {
            int objectClass = (int)ActiveDirectoryObjectClass.User;

            return
                Select<User>(
                    (ActiveDirectoryObjectClass)objectClass,
                    (entry, adObjectClass) => string.Compare(entry.SchemaClassName, adObjectClass.ToString(), StringComparison.InvariantCultureIgnoreCase) == 0,
                    e =>
                        new User()
                        {
                            Name = e.Properties["SAMAccountName"].Value?.ToString() ?? e.Name.Substring(3),
                            Domain = CurrentDomain(),
                            PolicyDefinition = Entities.Db.System.PolicyDefinition.Inherited,
                            HostName = null
                        },
                    new List<string>
                    {
                        "SAMAccountName"
                    })
                .ToList();
        }
    }
}
