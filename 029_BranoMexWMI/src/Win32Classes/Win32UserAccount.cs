/*
 * Binds Win32_UserAccount to the Win32Account base using its own type, adds no members, and cannot
 * be subclassed.
 */
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_UserAccount)]
    public sealed class Win32UserAccount : Win32Account
    {
        public Win32UserAccount(WMIManagementScopeProvider managementScopeProvider) : base(typeof(Win32UserAccount), managementScopeProvider)
        {
            
        }
    }
}
