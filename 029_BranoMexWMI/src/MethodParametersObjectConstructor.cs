using System.Management;

namespace BranoMex.WMI
{
    /// <summary>
    /// For the given method name in WMI, this delegate constructs an appropriate parameters object. See
    /// classes derived from ParameterizedObject for available constructors for params objects. See StdRegProv class for example usage.
    /// </summary>
    public delegate ParameterizedObject MethodParametersObjectConstructor(
        ManagementBaseObject sourceObject,
        WMIManagementScopeProvider managementScopeProvider);
}
