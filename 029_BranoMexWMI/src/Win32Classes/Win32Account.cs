/*
 * Wraps a Win32_Account object with one accessor per listed WMI property, and each accessor reads
 * or writes the backing object on every access. The protected constructor takes the type to map.
 * This lets Win32Group reuse all these accessors while binding to its own WMI class.
 */
using System;

using BranoMex.Common.Extensions;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Account)]
    public class Win32Account : WMIWin32Class
    {
        public Win32Account(WMIManagementScopeProvider managementScopeProvider)
            : this(typeof (Win32Account), managementScopeProvider)
        {
        }

        /// <summary>
        /// Runs after the base constructor has created the backing object, so Parameters is ready
        /// for the accessors below.
        /// </summary>
        protected Win32Account(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            // The default accessor unboxes, so AccountType read as UInt32 and SIDType read as Byte
            // need stored values of exactly those types.
            AccountType = Parameters.CreateProperty(() => AccountType);
            Caption = Parameters.CreateProperty(() => Caption);
            Description = Parameters.CreateProperty(() => Description);
            Disabled = Parameters.CreateProperty(() => Disabled);
            FullName = Parameters.CreateProperty(() => FullName);
            InstallDate = Parameters.CreateProperty(() => InstallDate);
            LocalAccount = Parameters.CreateProperty(() => LocalAccount);
            Lockout = Parameters.CreateProperty(() => Lockout);
            PasswordChangeable = Parameters.CreateProperty(() => PasswordChangeable);
            PasswordExpires = Parameters.CreateProperty(() => PasswordExpires);
            PasswordRequired = Parameters.CreateProperty(() => PasswordRequired);
            SIDType = Parameters.CreateProperty(() => SIDType);
            SID = Parameters.CreateProperty(() => SID);
            Status = Parameters.CreateProperty(() => Status);
            Domain = Parameters.CreateProperty(() => Domain);
            Name = Parameters.CreateProperty(() => Name);
        }

        public readonly IProperty<UInt32> AccountType;

        public readonly IProperty<String> Caption;

        public readonly IProperty<String> Description;

        public readonly IProperty<Boolean> Disabled;

        public readonly IProperty<String> FullName;

        public readonly IProperty<DateTime> InstallDate;

        public readonly IProperty<Boolean> LocalAccount;

        public readonly IProperty<Boolean> Lockout;

        public readonly IProperty<Boolean> PasswordChangeable;

        public readonly IProperty<Boolean> PasswordExpires;

        public readonly IProperty<Boolean> PasswordRequired;

        public readonly IProperty<Byte> SIDType;

        public readonly IProperty<String> SID;

        public readonly IProperty<String> Status;

        public readonly IProperty<String> Domain;

        public readonly IProperty<String> Name;

        /// <summary>
        /// Reads Name from the WMI object on each call and returns null when no name is stored.
        /// </summary>
        public override String ToString()
        {
            return Name.Value;
        }
    }
}
