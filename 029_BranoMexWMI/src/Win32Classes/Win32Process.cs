using System;
using System.Management;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI.Win32Classes
{
    [Win32Class(Win32ClassType.Win32_Process)]
    public class Win32Process : WMIWin32Class
    {
        /// <summary>
        /// The field's name "Create" is the management method name used by InvokeClassMethod. The
        /// result carries the new process's "ProcessId".
        /// </summary>
        public static readonly MethodParametersObjectConstructor Create = (sourceObject, provider) => new CreateMethodParameters(sourceObject);

        public Win32Process(WMIManagementScopeProvider managementScopeProvider) : this(typeof(Win32Process), managementScopeProvider)
        {
        }

        protected Win32Process(Type type, WMIManagementScopeProvider managementScopeProvider) : base(type, managementScopeProvider)
        {
            Name = Parameters.CreateProperty(() => Name);
            ProcessId = Parameters.CreateProperty(() => ProcessId);
        }

        public readonly IProperty<String> Name;

        public readonly IProperty<uint> ProcessId;

        /// <summary>
        /// Wraps the method's in-parameters; the property names must match that method's parameter
        /// names.
        /// </summary>
        private sealed class CreateMethodParameters : ParameterizedObject
        {
            public CreateMethodParameters(ManagementBaseObject managementBaseObject) : base(() => managementBaseObject)
            {
                CommandLine = Parameters.CreateProperty(() => CommandLine);
                CurrentDirectory = Parameters.CreateProperty(() => CurrentDirectory);
            }

            public readonly IProperty<String> CommandLine;

            public readonly IProperty<String> CurrentDirectory;
        }

        #region Initializers

        /// <summary>
        /// Starts the command line in the given working directory of the remote computer; no
        /// ProcessStartupInformation is sent, so the remote defaults apply.
        /// </summary>
        public class CreateMethodParametersInitializer : IParametersInitializer
        {
            private readonly String _commandLine;
            private readonly String _currentDirectory;

            public CreateMethodParametersInitializer(String commandLine, String currentDirectory, WMIManagementScopeProvider managementScopeProvider)
            {
                _commandLine = commandLine;
                _currentDirectory = currentDirectory;
            }

            public void InitializeParameters(ParameterizedObject parameterizedObject)
            {
                var paramObject = new CreateMethodParameters(parameterizedObject.Parameters.ManagementBaseObject);
                paramObject.CommandLine.Value = _commandLine;
                paramObject.CurrentDirectory.Value = _currentDirectory;
            }
        }

        #endregion
    }
}
