using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.ServiceProcess;

namespace BranoMex.Common.Tools
{
    /// <summary>
    /// Reads and changes the start mode of a Windows service through the service control manager
    /// (advapi32). Windows only; elsewhere the calls throw and the caller handles it.
    /// </summary>
    public static class ServiceHelper
    {
        /// <summary>
        /// SERVICE_NO_CHANGE is passed for the service type and the error control, so only the
        /// start type is rewritten.
        /// </summary>
        private const uint SERVICE_NO_CHANGE = 0xFFFFFFFF;
        private const uint SERVICE_QUERY_CONFIG = 0x0001;
        private const uint SERVICE_CHANGE_CONFIG = 0x0002;
        private const uint SC_MANAGER_CONNECT = 0x0001;

        public static ServiceStartMode GetServiceStartMode(ServiceController service)
        {
            return service.StartType;
        }

        public static void ChangeStartMode(ServiceController service, ServiceStartMode mode)
        {
            // ServiceController reports the local computer as "."; the service control manager
            // takes null for it. Connect access is enough to open a service on it.
            var manager = OpenSCManager(service.MachineName == "." ? null : service.MachineName, null, SC_MANAGER_CONNECT);
            if (manager == IntPtr.Zero)
                throw new Win32Exception(Marshal.GetLastWin32Error());
            try
            {
                // Query access is requested together with change access; ChangeServiceConfig needs
                // only the latter.
                var handle = OpenService(manager, service.ServiceName, SERVICE_QUERY_CONFIG | SERVICE_CHANGE_CONFIG);
                if (handle == IntPtr.Zero)
                    throw new Win32Exception(Marshal.GetLastWin32Error());
                try
                {
                    // The cast relies on ServiceStartMode using the control manager's own
                    // start-type numbers, so Automatic passes as 2 and Disabled as 4.
                    if (!ChangeServiceConfig(handle, SERVICE_NO_CHANGE, (uint)mode, SERVICE_NO_CHANGE, null, null, IntPtr.Zero, null, null, null, null))
                        throw new Win32Exception(Marshal.GetLastWin32Error());
                }
                finally
                {
                    // The handles are closed in reverse order of opening, each even when a later
                    // call threw.
                    CloseServiceHandle(handle);
                }
            }
            finally
            {
                CloseServiceHandle(manager);
            }
        }

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenSCManager(string machineName, string databaseName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern IntPtr OpenService(IntPtr manager, string serviceName, uint desiredAccess);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool ChangeServiceConfig(IntPtr service, uint serviceType, uint startType, uint errorControl, string binaryPathName,
            string loadOrderGroup, IntPtr tagId, string dependencies, string serviceStartName, string password, string displayName);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool CloseServiceHandle(IntPtr handle);
    }
}
