using System;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Service)]
    public class Win32Service : WMIWin32Class
    {
        public Win32Service(WMIManagementScopeProvider managementScopeProvider) : this(typeof(Win32Service), managementScopeProvider)
        {
        }

        /// <summary>
        /// Started is read by direct cast, which throws when the value is null.
        /// </summary>
        protected Win32Service(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Name = Parameters.CreateProperty(() => Name);
            PathName = Parameters.CreateProperty(() => PathName);
            Started = Parameters.CreateProperty(() => Started);
        }

        public readonly IProperty<String> Name;

        /// <summary>
        /// The service's executable path, possibly in quotes and followed by arguments.
        /// </summary>
        public readonly IProperty<String> PathName;

        public readonly IProperty<bool> Started;
    }
}
