/*
 * Wraps a CIM_DataFile object with Name and Version accessors. The protected constructor takes the
 * type to map, so a derived wrapper binds through its own attribute.
 */
using BranoMex.Common.Extensions;

namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.CIM_DataFile)]
    public class CimDataFile : WMIWin32Class
    {
        public CimDataFile(WMIManagementScopeProvider managementScopeProvider)
            : this(typeof(CimDataFile), managementScopeProvider)
        {
        }

        protected CimDataFile(System.Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Name = Parameters.CreateProperty(() => Name);
            Version = Parameters.CreateProperty(() => Version);
        }

        public readonly IProperty<string> Name;

        public readonly IProperty<string> Version;
    }
}
