/*
 * Connects to the cimv2 namespace of one computer and serves as the gateway for WMI work on it:
 * creating blank class instances, running WQL searches, and invoking class or instance methods.
 * The constructor builds the scope with the credentials, Connect opens it, and the classes and
 * searches it creates use that scope. WMI classes are resolved from a .NET type's
 * Win32ClassAttribute and cached per type. Method calls take an expression naming a static
 * MethodParametersObjectConstructor field: its name is the WMI method, and its declaring type
 * picks the class.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Management;
using System.Security.Principal;

using BranoMex.Common;
using BranoMex.Common.Extensions;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.WMI.Win32Classes;

// ReSharper disable once CheckNamespace
namespace BranoMex.WMI
{
    public sealed class WMIManagementScopeProvider
    {
        public WMIManagementScopeProvider(Computer computer, HostJob hostJob, Identification identification, IApplicationTools applicationTools)
        {
            Contract.NotNull(new
                             {
                                 computer,
                                 applicationTools,
                                 hostJob
                             });

            _hostJob = hostJob;
            _applicationTools = applicationTools;
            _computer = computer;
            _managementClassMap = new Dictionary<Type, ManagementClass>(7);
            var connectionOptions = new ConnectionOptions
                                    {
                                        EnablePrivileges = true,
                                        Impersonation = ImpersonationLevel.Impersonate,
                                        Authentication = AuthenticationLevel.Default
                                    };
            // Logs the process account, which is the one used when no explicit credentials are set
            // below.
            var currentWindowsIdentity = WindowsIdentity.GetCurrent();
            _applicationTools.LogInfo(_hostJob, Localization.WMI.ConnectionContext, _hostJob.HostJobId, currentWindowsIdentity.Name);
            // Credentials are set only when there is an identification and the target is remote.
            // The host name is compared case-insensitively with the local one, because WMI refuses
            // user credentials on local connections.
            if (identification != null &&  String.Compare(System.Net.Dns.GetHostName(), computer.HostName, StringComparison.InvariantCultureIgnoreCase) != 0)
            {
                // Local-account form: host SRV1 and user admin give SRV1\admin. A null password
                // becomes empty.
                connectionOptions.Username = String.Format("{0}\\{1}", computer.HostName, identification.UserName);
                connectionOptions.Password = identification.Password ?? String.Empty;
                // Domain accounts use the bare user name plus an authority; domain CORP gives
                // NTLMDOMAIN:CORP.
                if (identification.IdentificationType == ComputerType.Domain)
                {
                    connectionOptions.Authority = String.Format(DOMAIN_NAME_FORMAT, identification.DomainName);
                    connectionOptions.Username = identification.UserName;
                }
                _applicationTools.LogInfo(_hostJob, Localization.WMI.ConnectingCredentials, _hostJob.HostJobId, computer.HostName, connectionOptions.Username);
            }
            // With host SRV1 the scope path is \\SRV1\root\cimv2.
            _managementScope = new ManagementScope(CreateManagementPath(computer.HostName), connectionOptions);
        }

        /// <summary>
        /// Tries twice. The first failure is only traced; if the retry also fails, it is logged and
        /// the second exception is rethrown.
        /// </summary>
        public void Connect()
        {
            try
            {
                _managementScope.Connect();
                _applicationTools.LogInfo(_hostJob, Localization.WMI.Connected, _hostJob.HostJobId, _computer.HostName);
            }
            catch (Exception exception)
            {
                try
                {
                    _applicationTools.LogTrace(_hostJob, Localization.WMI.FirstConnectionFailed, _hostJob.HostJobId, _computer.HostName, exception.Message);
                    _managementScope.Connect();
                    _applicationTools.LogInfo(_hostJob, Localization.WMI.Connected, _hostJob.HostJobId, _computer.HostName);
                }
                catch (Exception second)
                {
                    _applicationTools.LogException(_hostJob, second, Localization.WMI.ConnectionFailed, _hostJob.HostJobId, _computer.HostName, second.Message);
                    throw;
                }
            }
        }

        private static ManagementPath CreateManagementPath(String machineName)
        {
            return new ManagementPath(String.Format(ROOT_NAMESPACE_FORMAT, machineName));
        }

        private static ManagementPath CreateManagementPath(String machineName, String className)
        {
            return new ManagementPath(String.Format(CLASS_PATH_FORMAT, machineName, className));
        }

        /// <summary>
        /// Returns the cached binding, or builds one from the attribute. For example,
        /// Win32_Directory on SRV1 gives \\SRV1\root\cimv2:Win32_Directory. A type without the
        /// attribute throws WMIClassAttributeNotSetException and is not cached.
        /// </summary>
        private ManagementClass GetManagementClass(Type type)
        {
            ManagementClass result;
            if (!_managementClassMap.TryGetValue(type, out result))
            {
                var win32ClassAttribute = type.GetAttribute<Win32ClassAttribute>(false);
                if (win32ClassAttribute == null)
                {
                    throw new WMIClassAttributeNotSetException(type);
                }
                result = new ManagementClass(_managementScope, CreateManagementPath(_computer.HostName, win32ClassAttribute.Win32ClassType.ToString()), new ObjectGetOptions());
                _managementClassMap.Add(type, result);
            }
            return result;
        }

        /// <summary>
        /// These steps must run in this order. The in-parameters object is fetched, the field's
        /// delegate wraps it, and the initializer writes through that wrapper into it. Only then is
        /// the method invoked with it.
        /// </summary>
        public WMIInvokeMethodResult InvokeClassMethod(Expression<Func<MethodParametersObjectConstructor>> parametersObjectConstructor, IParametersInitializer parametersInitializer)
        {
            var methodName = parametersObjectConstructor.GetName();
            var win32ClassType = parametersObjectConstructor.GetDeclaringType();
            var managementClass = GetManagementClass(win32ClassType);
            var inParams = managementClass.GetMethodParameters(methodName);
            var methodConstructor = parametersObjectConstructor.Compile();
            var methodObject = methodConstructor()(inParams, this);
            parametersInitializer.InitializeParameters(methodObject);
            return new WMIInvokeMethodResult(managementClass.InvokeMethod(methodName, inParams, null));
        }

        /// <summary>
        /// Works like InvokeClassMethod but on the instance's own object. The cast throws
        /// InvalidCastException unless that object is a ManagementObject, as those from
        /// CreateClassInstance are.
        /// </summary>
        public WMIInvokeMethodResult InvokeInstanceMethod<T>(Expression<Func<MethodParametersObjectConstructor>> parametersObjectConstructor, IParametersInitializer parametersInitializer, T instance) where T : WMIWin32Class
        {
            var methodName = parametersObjectConstructor.GetName();
            var managementObject = (ManagementObject)instance.Parameters.ManagementBaseObject;
            var inParams = managementObject.GetMethodParameters(methodName);
            var methodConstructor = parametersObjectConstructor.Compile();
            var methodObject = methodConstructor()(inParams, this);
            parametersInitializer.InitializeParameters(methodObject);
            return new WMIInvokeMethodResult(managementObject.InvokeMethod(methodName, inParams, null));
        }

        /// <summary>
        /// The condition is the WQL WHERE text, so backslashes in literals must be doubled. Hits
        /// are gathered into a list before the searcher is disposed, and no match gives an empty
        /// list.
        /// </summary>
        public IEnumerable<T> Find<T>(String condition, Func<T> objectConstructor) where T : ParameterizedObject
        {
            var managementClass = GetManagementClass(typeof(T));
            var searchingObject = new SelectQuery(managementClass.Path.ClassName, condition);
            var result = new List<T>();
            using (var searcher = new ManagementObjectSearcher(_managementScope, searchingObject))
            {
                foreach (ManagementBaseObject foundObject in searcher.Get())
                {
                    // Each hit gets a fresh wrapper whose own backing object receives copies of
                    // the found values.
                    var instance = objectConstructor();
                    instance.Parameters.SubstituteManagementBaseObject(foundObject);
                    result.Add(instance);
                }
                return result;
            }
        }

        /// <summary>
        /// Returns the in-parameter definitions without invoking the method; the expression is
        /// resolved as in InvokeClassMethod.
        /// </summary>
        public PropertyDataCollection GetClassMethodParameters(Expression<Func<MethodParametersObjectConstructor>> parametersObjectConstructor)
        {
            var methodName = parametersObjectConstructor.GetName();
            var win32ClassType = parametersObjectConstructor.GetDeclaringType();
            var managementClass = GetManagementClass(win32ClassType);
            var inParams = managementClass.GetMethodParameters(methodName);
            return inParams.Properties;
        }

        public PropertyDataCollection GetInstanceMethodParameters<T>(Expression<Func<MethodParametersObjectConstructor>> parametersObjectConstructor, T instance) where T : WMIWin32Class
        {
            var managementObject = (ManagementObject)instance.Parameters.ManagementBaseObject;
            var inParams = managementObject.GetMethodParameters(parametersObjectConstructor.GetName());
            return inParams.Properties;
        }

        /// <summary>
        /// Creates a new in-memory instance of the mapped class; WMIWin32Class constructors get
        /// their backing object here.
        /// </summary>
        public ManagementObject CreateClassInstance(Type type)
        {
            var managementClass = GetManagementClass(type);
            return managementClass.CreateInstance();
        }

        private readonly ManagementScope _managementScope;

        private readonly Computer _computer;

        /// <summary>
        /// Filled lazily by GetManagementClass and never cleared.
        /// </summary>
        private readonly Dictionary<Type, ManagementClass> _managementClassMap;

        private readonly IApplicationTools _applicationTools;

        private readonly HostJob _hostJob;

        private const String ROOT_NAMESPACE_FORMAT = @"\\{0}\root\cimv2";

        private const String CLASS_PATH_FORMAT = @"\\{0}\root\cimv2:{1}";

        private const String DOMAIN_NAME_FORMAT = "NTLMDOMAIN:{0}";
    }
}
