// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    /// <summary>
    /// Passing typeof(Win32Group) binds this wrapper to Win32_Group through this attribute while
    /// reusing every Win32Account accessor.
    /// </summary>
    [Win32Class(Win32ClassType.Win32_Group)]
    public sealed class Win32Group : Win32Account
    {
        public Win32Group(WMIManagementScopeProvider managementScopeProvider)
            : base(typeof (Win32Group), managementScopeProvider)
        {
        }
    }
}
