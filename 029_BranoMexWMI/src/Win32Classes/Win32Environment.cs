/*
 * Wraps a Win32_Environment object, which is one environment variable, with accessors for its WMI
 * properties. Reads and writes go to the backing object each time, and the protected constructor
 * lets a derived type bind to its own WMI class.
 */
using System;
using System.Linq.Expressions;
using System.Management;

using BranoMex.Common.Extensions;

namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Environment)]
    public class Win32Environment : WMIWin32Class
    {
        public Win32Environment(WMIManagementScopeProvider managementScopeProvider) : this(typeof(Win32Environment), managementScopeProvider)
        {
        }

        protected Win32Environment(System.Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Caption = Parameters.CreateProperty(() => Caption);
            Description = Parameters.CreateProperty(() => Description);
            InstallDate = Parameters.CreateProperty(() => InstallDate);
            Status = Parameters.CreateProperty(() => Status);
            Name = Parameters.CreateProperty(() => Name);
            // Accessors are keyed by field name, so each name must match a Win32_Environment
            // property; SystemVariable is unboxed as bool, so its stored value must be a Boolean.
            SystemVariable = Parameters.CreateProperty(() => SystemVariable);
            UserName = Parameters.CreateProperty(() => UserName);
            VariableValue = Parameters.CreateProperty(() => VariableValue);
        }


        public readonly IProperty<string> Caption;

        public readonly IProperty<string> Description;

        public readonly IProperty<DateTime> InstallDate;

        public readonly IProperty<string> Status;

        public readonly IProperty<string> Name;

        public readonly IProperty<bool> SystemVariable;

        public readonly IProperty<string> UserName;

        public readonly IProperty<String> VariableValue;
    }
}
