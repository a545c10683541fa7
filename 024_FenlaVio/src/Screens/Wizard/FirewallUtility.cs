using System;

namespace BranoMex.Firewall
{
    /// <summary>
    /// Stands in for the part of the missing BranoMex.Firewall library that the console calls.
    /// </summary>
    public static class FirewallUtility
    {
        /// <summary>
        /// True where Windows Firewall's COM policy object (HNetCfg.FwPolicy2) exists, so that
        /// port exceptions and predefined rules can be added; false elsewhere (e.g. not Windows).
        /// </summary>
        public static bool IsFirewallExceptionAddable()
        {
            try
            {
                return Type.GetTypeFromProgID("HNetCfg.FwPolicy2") != null;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
