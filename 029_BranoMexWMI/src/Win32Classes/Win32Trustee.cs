/*
 * Exposes the Win32_Trustee WMI properties as typed values: domain, account name, binary SID with
 * its length, and the SID in string form. All five are created over the base class's Parameters in
 * the constructor.
 */
using System;
using System.Linq.Expressions;

namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Trustee)]
    public class Win32Trustee : WMIWin32Class
    {
        public readonly IProperty<string> Domain;
        public readonly IProperty<string> Name;
        public readonly IProperty<byte[]> SID;
        public readonly IProperty<uint> SidLength;
        public readonly IProperty<string> SIDString;

        public Win32Trustee(WMIManagementScopeProvider managementScopeProvider) : 
            this(typeof(Win32Trustee), managementScopeProvider)
        {
            
        }

        /// <summary>
        /// Protected so that derived classes can pass their own Type to the base. Each property is
        /// created from an expression naming the field it is assigned to.
        /// </summary>
        protected Win32Trustee(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Domain = Parameters.CreateProperty<string>(() => Domain);
            Name = Parameters.CreateProperty<string>(() => Name);
            SID = Parameters.CreateProperty<byte[]>(() => SID);
            SidLength = Parameters.CreateProperty<uint>(() => SidLength);
            SIDString = Parameters.CreateProperty<string>(() => SIDString);
        }
    }
}
