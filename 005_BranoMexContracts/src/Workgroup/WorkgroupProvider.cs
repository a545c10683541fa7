/*
 * Finds the computers in the local machine's workgroup. The workgroup name is read once through
 * WMI and cached in a static Lazy. Listing first uses the WinNT directory provider and, only when
 * that finds nothing, falls back to WNet network enumeration. Every failure is logged at debug
 * level and swallowed, so callers get an empty list or name rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.DirectoryServices;
using System.Linq;
using System.Management;
using System.Runtime.InteropServices;
using static BranoMex.Common.WinAPI.MPR;
using BranoMex.Entities.Db.System;

namespace BranoMex.Contracts.Workgroup
{
    public class WorkgroupProvider
    {
        #region Fields
        
        /// <summary>
        /// Static and replaced by every constructor, so GetWorkGroup reports the most recently
        /// created provider's lookup and throws NullReferenceException if no provider has been
        /// created yet.
        /// </summary>
        private static Lazy<String> _workGroupName;
        private readonly IApplicationTools _applicationTools;

        /// <summary>
        /// Result code returned when enumeration has no more items.
        /// </summary>
        private const int ErrorNoMoreItems = 259;

        #endregion

        #region Methods
        
        public static string GetWorkGroup() { return _workGroupName.Value; }

        public WorkgroupProvider(IApplicationTools tools)
        {
            _applicationTools = tools;
            // The WMI query runs on the first access to Value, not here; later calls reuse its
            // result, even when that result is empty.
            _workGroupName = new Lazy<string>(FindWorkgroup);
        }
        
        public List<Computer> GetWorkgroupComputers()
        {
            var workgroupComputers = new List<Computer>();
            String workgroupName = _workGroupName.Value;
            if (String.IsNullOrEmpty(workgroupName))
            {
                return workgroupComputers;
            }

            workgroupComputers = GetComputersViaDirectoryEntry(workgroupName);
            // The fallback runs only on an empty result; the two lists are never merged.
            if (!workgroupComputers.Any())
            {
                workgroupComputers = GetComputersViaNetapi(workgroupName);
            }

            return workgroupComputers;
        }

        #endregion

        #region Implementations

        /// <summary>
        /// Gets workgroup name
        /// </summary>
        /// <returns>Workgroup name</returns>
        private string FindWorkgroup()
        {
            string workgroupName = String.Empty;
            try
            {
                // Looks up the Win32_ComputerSystem instance keyed by this machine's name; a null
                // Workgroup property becomes an empty string.
                using (var mo = new ManagementObject(String.Format("Win32_ComputerSystem.Name='{0}'", Environment.MachineName)))
                {
                    workgroupName = (mo["Workgroup"] == null) ? String.Empty : mo["Workgroup"].ToString();
                    _applicationTools.LogDebug(String.Format("NetworkDiscoverer2->GetWorkGroup:workgroup = {0}", workgroupName));
                }
            }
            catch (Exception ex)
            {
                _applicationTools.LogDebug(ex);
            }
            return workgroupName;
        }

        /// <summary>
        /// Gets computers via DirectoryEntry
        /// </summary>
        /// <returns>Computers</returns>
        private List<Computer> GetComputersViaDirectoryEntry(String workgroupName)
        {
            _applicationTools.LogDebug("NetworkDiscoverer2->GetComputersViaDirectoryEntry: Start discovering computers");
            var workgroupComputers = new List<Computer>();
            try
            {
                using (var de = new DirectoryEntry("WinNT://" + workgroupName))
                {
                    foreach (DirectoryEntry deChild in de.Children)
                    {
                        // Only children of the Computer class are kept; each gets an IP and is
                        // marked as a non-domain member of this workgroup.
                        if (deChild.SchemaClassName == "Computer")
                        {
                            workgroupComputers.Add(new Computer
                                                {
                                                    HostName = deChild.Name,
                                                    IP = Extensions.GetIP(deChild.Name, _applicationTools),
                                                    IsDomain = false,
                                                    Domain = workgroupName
                                                });
                            _applicationTools.LogDebug(String.Format("NetworkDiscoverer2->Add computer to found computers: '{0}'", deChild.Name));
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // A failure partway through keeps the computers already added, so a partial list
                // still prevents the Netapi fallback.
                _applicationTools.LogDebug(e);
            }
            _applicationTools.LogDebug(String.Format("NetworkDiscoverer2->GetComputersViaDirectoryEntry: found computers = {0}", workgroupComputers.Count));
            return workgroupComputers;
        }

        /// <summary>
        /// Gets computers via Netapi
        /// </summary>      
        /// <returns>Computers</returns>
        private List<Computer> GetComputersViaNetapi(String workgroupName)
        {
            var workgroupComputers = new List<Computer>();
            IntPtr handle;
            // Enumerates resources of the current network context; on a nonzero result no handle
            // was opened, so the method returns before it allocates the buffer or closes anything.
            var nResultCode = WNetOpenEnum(WNetRscScope.RESOURCE_CONTEXT, WNetRscType.RESOURCETYPE_ANY, WNetRscUsage.RESOURCEUSAGE_ALL, null, out handle);
            if (nResultCode != 0)
            {
                return workgroupComputers;
            }

            // One unmanaged buffer of 16300 bytes is reused for every batch and freed in the
            // finally block.
            var cbBuffer = 16300;
            var buffer = Marshal.AllocHGlobal(cbBuffer);
            try
            {
                var type = typeof(NetResource);
                var size = Marshal.SizeOf(type);
                while (true)
                {
                    // A count of -1 asks for as many entries as fit, and cbBuffer is reset on each
                    // pass because the call may overwrite it.
                    var nItemCount = -1;
                    cbBuffer = 16300;
                    nResultCode = WNetEnumResource(handle, ref nItemCount, buffer, ref cbBuffer);

                    // 259 marks the end of the enumeration; any other error or an empty batch also
                    // ends the loop, and what was already collected is kept.
                    if (nResultCode == ErrorNoMoreItems) { break; }
                    if (nResultCode != 0 || nItemCount < 1) { break; }

                    var offset = buffer;
                    for (var i = 0; i < nItemCount; i++)
                    {
                        // Entries lie back to back, so offset advances by the marshalled size of
                        // NetResource for each item.
                        NetResource resource = (NetResource)Marshal.PtrToStructure(offset, type);
                        if (resource.RemoteName != null)
                        {
                            // Backslashes are stripped, so a remote name like \\HOST becomes HOST;
                            // entries without a remote name are skipped, and no IP is resolved on
                            // this path.
                            workgroupComputers.Add(new Computer
                                                {
                                                    HostName = resource.RemoteName.Replace(@"\", string.Empty),
                                                    IsDomain = false,
                                                    Domain = workgroupName
                                                });
                        }
                        offset += size;
                    }                    
                }
            }
            catch (Exception e)
            {
                _applicationTools.LogDebug(e);
            }
            finally
            {
                // Runs on both normal exit and exception, releasing the buffer and the enumeration
                // handle.
                Marshal.FreeHGlobal(buffer);
                WNetCloseEnum(handle);
            }
            _applicationTools.LogDebug(String.Format("NetworkDiscoverer2->GetComputersViaNetapi:found computers = {0}", workgroupComputers.Count));
            return workgroupComputers;
        }

        #endregion	
    }
}
