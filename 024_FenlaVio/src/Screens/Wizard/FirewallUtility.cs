using System;
using NetFwTypeLib;

namespace BranoMex.Firewall
{
    /// <summary>
    /// Stands in for the part of the missing BranoMex.Firewall library that the console calls.
    /// </summary>
    public static class FirewallUtility
    {
        /// <summary>
        /// True where Windows Firewall's COM policy object (NetFwPolicy2) can be made, so that
        /// port exceptions and predefined rules can be added; false elsewhere.
        /// </summary>
        public static bool IsFirewallExceptionAddable()
        {
            try
            {
                INetFwPolicy2 policy = new NetFwPolicy2();
                return policy != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
