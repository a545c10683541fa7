/*
 * Wraps a Win32_ACE object. The flags, type and access mask are read by parsing their stored
 * values into .NET enums, and the two GUID fields are plain strings. The trustee is an embedded
 * object exposed as a Win32Trustee wrapper built with this object's provider.
 */
using System.Management;
using System.Security.AccessControl;
using System.Security.Principal;

using BranoMex.Common.Extensions;
// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_ACE)]
    public sealed class Win32ACE : WMIWin32Class
    {
        public Win32ACE(WMIManagementScopeProvider managementScopeProvider)
            : base(typeof (Win32ACE), managementScopeProvider)
        {
            // T is inferred from the field type IProperty<AceType>; the next two lines give it
            // explicitly.
            AceType = Parameters.CreateEnumProperty(() => AceType);
            AceFlags = Parameters.CreateEnumProperty<AceFlags>(() => AceFlags);
            AccessMask = Parameters.CreateEnumProperty<FileSystemRights>(() => AccessMask);
            GuidInheritedObjectType = Parameters.CreateProperty(() => GuidInheritedObjectType);
            GuidObjectType = Parameters.CreateProperty(() => GuidObjectType);
            // Reading Trustee builds a wrapper through the delegate; writing it stores that
            // Win32Trustee's underlying object.
            Trustee = Parameters.CreateWMIClassProperty(() => Trustee, sourceObject => new Win32Trustee(ManagementScopeProvider));
        }

        public readonly IProperty<Win32Trustee> Trustee;

        public readonly IProperty<AceFlags> AceFlags;

        public readonly IProperty<AceType> AceType;

        public readonly IProperty<FileSystemRights> AccessMask;

        public readonly IProperty<string> GuidInheritedObjectType;

        public readonly IProperty<string> GuidObjectType;
    }
}
