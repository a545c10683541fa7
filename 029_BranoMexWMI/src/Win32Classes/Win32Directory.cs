/*
 * Wraps a Win32_Directory object with Drive, Name and Path accessors and describes its Delete
 * method for the provider's invoke calls. The Delete field's name is the WMI method name. Its
 * delegate wraps the method's in-parameters object in DeleteMethodParameters.
 */
using System;
using System.Management;

using BranoMex.Common.Extensions;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Directory)]
    public class Win32Directory : WMIWin32Class
    {
        public static readonly MethodParametersObjectConstructor Delete = (sourceObject, provider) => new DeleteMethodParameters(sourceObject);

        public Win32Directory(WMIManagementScopeProvider managementScopeProvider) : this(typeof(Win32Directory), managementScopeProvider)
        {
        }

        protected Win32Directory(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Drive = Parameters.CreateProperty(() => Drive);
            Name = Parameters.CreateProperty(() => Name);
            Path = Parameters.CreateProperty(() => Path);
        }

        public readonly IProperty<String> Name;

        public readonly IProperty<String> Drive;

        public readonly IProperty<String> Path;

        private sealed class DeleteMethodParameters : ParameterizedObject
        {
            /// <summary>
            /// The given object is the in-parameters object itself, so values set through these
            /// accessors go into the call.
            /// </summary>
            public DeleteMethodParameters(ManagementBaseObject managementBaseObject) : base(() => managementBaseObject)
            {
                Path = Parameters.CreateProperty(() => Path);
                Name = Parameters.CreateProperty(() => Name);
                Drive = Parameters.CreateProperty(() => Drive);
            }

            private readonly IProperty<String> Name;

            private readonly IProperty<String> Drive;

            private readonly IProperty<String> Path;
        }
    }
}
