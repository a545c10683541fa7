using System;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_OperatingSystem)]
    public class Win32OperatingSystem : WMIWin32Class
    {
        public Win32OperatingSystem(WMIManagementScopeProvider managementScopeProvider) : this(typeof(Win32OperatingSystem), managementScopeProvider)
        {
        }

        protected Win32OperatingSystem(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Version = Parameters.CreateProperty(() => Version);
            OSArchitecture = Parameters.CreateProperty(() => OSArchitecture);
            WindowsDirectory = Parameters.CreateProperty(() => WindowsDirectory);
            SystemDirectory = Parameters.CreateProperty(() => SystemDirectory);
        }

        /// <summary>
        /// For example "6.1.7601".
        /// </summary>
        public readonly IProperty<String> Version;

        /// <summary>
        /// For example "64-bit".
        /// </summary>
        public readonly IProperty<String> OSArchitecture;

        public readonly IProperty<String> WindowsDirectory;

        public readonly IProperty<String> SystemDirectory;
    }
}
