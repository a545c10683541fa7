namespace BranoMex.WMI.Win32Classes
{
    /// <summary>
    /// Possible WMI class types (see types derived from WMIWin32Class for details)
    /// </summary>
    public enum Win32ClassType
    {
        /// <summary>
        /// Members take implicit values, so adding entries anywhere but the end renumbers the ones
        /// after them.
        /// </summary>
        Win32_Account,
        Win32_ACE,
        CIM_DataFile,
        Win32_Directory,
        Win32_Group,
        Win32_Process,
        Win32_ProcessStartup,
        Win32_SecurityDescriptor,
        Win32_Share,
        Win32_SID,
        Win32_Trustee,
        Win32_UserAccount,
        Win32_OperatingSystem,
        Win32_Service,
        Win32_Environment,
        StdRegProv,     // Standard registry provider
    }
}
