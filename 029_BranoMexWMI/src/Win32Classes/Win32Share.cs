using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Share)]
    public class Win32Share : WMIWin32Class
    {
        /// <summary>
        /// The Win32_Share Type values; the method parameter is a uint.
        /// </summary>
        public enum ShareType : uint
        {
            DiskDrive = 0
        }

        /// <summary>
        /// The field names "Create" and "Delete" are the management method names used by
        /// InvokeClassMethod and InvokeInstanceMethod. Delete takes no parameters, so its source
        /// object is null.
        /// </summary>
        public static readonly MethodParametersObjectConstructor Create = (sourceObject, provider) => new CreateMethodParameters(sourceObject);
        public static readonly MethodParametersObjectConstructor Delete = (sourceObject, provider) => new DeleteMethodParameters(sourceObject);

        public Win32Share(WMIManagementScopeProvider managementScopeProvider) : this(typeof(Win32Share), managementScopeProvider)
        {
        }

        protected Win32Share(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Name = Parameters.CreateProperty(() => Name);
            Path = Parameters.CreateProperty(() => Path);
        }

        public readonly IProperty<String> Name;

        public readonly IProperty<String> Path;

        /// <summary>
        /// Wraps the method's in-parameters; the property names must match that method's parameter
        /// names.
        /// </summary>
        private sealed class CreateMethodParameters : ParameterizedObject
        {
            public CreateMethodParameters(ManagementBaseObject managementBaseObject) : base(() => managementBaseObject)
            {
                Path = Parameters.CreateProperty(() => Path);
                Name = Parameters.CreateProperty(() => Name);
                Type = Parameters.CreateProperty(() => Type);
                Description = Parameters.CreateProperty(() => Description);
                MaximumAllowed = Parameters.CreateProperty(() => MaximumAllowed);
            }

            public readonly IProperty<String> Path;

            public readonly IProperty<String> Name;

            public readonly IProperty<uint> Type;

            public readonly IProperty<String> Description;

            public readonly IProperty<uint> MaximumAllowed;
        }

        private sealed class DeleteMethodParameters : ParameterizedObject
        {
            public DeleteMethodParameters(ManagementBaseObject managementBaseObject) : base(() => managementBaseObject)
            {
            }
        }

        #region Initializers

        public class CreateMethodParametersInitializer : IParametersInitializer
        {
            private readonly String _path;
            private readonly String _name;
            private readonly ShareType _type;
            private readonly String _description;
            private readonly uint _maximumAllowed;

            public CreateMethodParametersInitializer(String path, String name, ShareType type, String description, uint maximumAllowed, WMIManagementScopeProvider managementScopeProvider)
            {
                _path = path;
                _name = name;
                _type = type;
                _description = description;
                _maximumAllowed = maximumAllowed;
            }

            public void InitializeParameters(ParameterizedObject parameterizedObject)
            {
                var paramObject = new CreateMethodParameters(parameterizedObject.Parameters.ManagementBaseObject);
                paramObject.Path.Value = _path;
                paramObject.Name.Value = _name;
                paramObject.Type.Value = (uint) _type;
                paramObject.Description.Value = _description;
                paramObject.MaximumAllowed.Value = _maximumAllowed;
            }
        }

        /// <summary>
        /// Delete has no parameters to set.
        /// </summary>
        public class DeleteMethodParametersInitializer : IParametersInitializer
        {
            public DeleteMethodParametersInitializer(WMIManagementScopeProvider managementScopeProvider)
            {
            }

            public void InitializeParameters(ParameterizedObject parameterizedObject)
            {
            }
        }

        #endregion
    }
}
