/*
 * Lists computers in two ways: NetServerEnum from Netapi32 enumerates workstations and servers
 * visible on the network, and an LDAP search reads computer objects from the domain this machine
 * belongs to. Both return Computer records holding the host name. Errors are logged and the list
 * collected so far is returned rather than thrown. The methods are virtual so a subclass can
 * replace either source.
 */
using BranoMex.Entities.Db.System;
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.DirectoryServices.ActiveDirectory;
using System.Runtime.InteropServices;

namespace BranoMex.Contracts.Workgroup
{
    public class NetworkDiscoverer
    {
        /// <summary>
        /// Mirrors the level-100 server record of NetServerEnum: platform id, then a pointer to a
        /// Unicode name; the sequential layout lets PtrToStructure read it from the unmanaged
        /// buffer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        private struct ServerInfo100
        {
            internal int sv100_platform_id;
            [MarshalAs(UnmanagedType.LPWStr)] internal string sv100_name;
        }

        [DllImport("Netapi32", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int NetServerEnum(string serverName, int dwLevel, ref IntPtr pBuf,
                                               int dwPrefMaxLen, out int dwEntriesRead,
                                               out int dwTotalEntries, int dwServerType, string domain,
                                               out int dwResumeHandle);

        [DllImport("Netapi32", SetLastError = true)]
        public static extern int NetApiBufferFree(IntPtr pBuf);

        protected readonly IApplicationTools Tools;

        public NetworkDiscoverer(IApplicationTools tools)
        {
            Tools = tools;
        }

        public virtual List<Computer> GetNetworkComputers()
        {
            List<Computer> result = new List<Computer>();

            // -1 asks the API to allocate a buffer large enough for all entries in one call.
            const int MAX_PREFERRED_LENGTH = -1;
            // The two type flags are OR'd to 3 so both workstations and servers are returned.
            int SV_TYPE_WORKSTATION = 1;
            int SV_TYPE_SERVER = 2;
            IntPtr buffer = IntPtr.Zero;
            int entriesRead = 0;
            int totalEntries = 0;
            int resHandle = 0;
            int sizeofINFO = Marshal.SizeOf(typeof(ServerInfo100));

            try
            {
                // Level 100 selects ServerInfo100 records; the null server and domain arguments
                // mean the local computer and its primary domain. A return of 0 is success.
                int ret = NetServerEnum(null, 100, ref buffer, MAX_PREFERRED_LENGTH, out entriesRead, out totalEntries,
                                        SV_TYPE_WORKSTATION | SV_TYPE_SERVER, null, out resHandle);
                if (ret == 0)
                {
                    for (int i = 0; i < totalEntries; i++)
                    {
                        // Each record sits at buffer plus i times the struct size; on a 64-bit
                        // process that size is 16 (4-byte int, 4 bytes padding, 8-byte pointer),
                        // so the third record starts at offset 32.
                        ServerInfo100 svrInfo = (ServerInfo100)Marshal.PtrToStructure(
                            new IntPtr(buffer.ToInt64() + (i * sizeofINFO)), typeof(ServerInfo100));

                        result.Add(new Computer { HostName = svrInfo.sv100_name });
                    }
                }
            }
            catch (Exception ex)
            {
                Tools.LogException(ex);
            }
            finally
            {
                // The finally block frees the buffer the API allocated even when reading the
                // records throws.
                NetApiBufferFree(buffer);
            }
            return result;
        }

        /// <summary>
        /// Logs through the tools argument rather than the Tools field.
        /// </summary>
        public virtual List<Computer> GetDomainComputers(IApplicationTools tools)
        {
            List<Computer> result = new List<Computer>();
            try
            {
                // GetComputerDomain throws when this machine is not in a domain; the catch logs it
                // and an empty list is returned.
                Domain domain = Domain.GetComputerDomain();
                using (DirectoryEntry directoryEntry = new DirectoryEntry("LDAP://" + domain.Name))
                {
                    using (DirectorySearcher searcher = new DirectorySearcher(directoryEntry))
                    {
                        searcher.Filter = ("(objectClass=computer)");
                        // Disposing the result collection releases the native search resources.
                        using (SearchResultCollection results = searcher.FindAll())
                        foreach (SearchResult resultEl in results)
                        {
                            String name;
                            using (DirectoryEntry entry = resultEl.GetDirectoryEntry())
                            {
                                name = entry.Name;
                            }
                            // Entry names are relative names such as CN=HOST1; removing the prefix
                            // leaves HOST1.
                            if (name.StartsWith("CN="))
                            {
                                name = name.Remove(0, "CN=".Length);
                            }
                            // Domain results are flagged with IsDomain and the domain name, which
                            // the network results leave unset.
                            result.Add(new Computer { HostName = name, IsDomain = true,Domain = domain.Name });
                        }
                    }
                }
            }
            catch (Exception e)
            {
                tools.LogException(e);
            }

            return result;
        }
    }
}
