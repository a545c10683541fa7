/*
 * Base for WMI class wrappers. The backing object is a new instance of the WMI class mapped to the
 * given type, and the provider stays available to derived types.
 */
using System;
using System.Management;

namespace BranoMex.WMI
{
    public abstract class WMIWin32Class : ParameterizedObject
    {
        protected WMIWin32Class(Type type, WMIManagementScopeProvider managementScopeProvider)
            : base(() => managementScopeProvider.CreateClassInstance(type))
        {
            ManagementScopeProvider = managementScopeProvider;
        }

        protected WMIManagementScopeProvider ManagementScopeProvider { private set; get; }
    }
}
