// Stand-in for System.Management (WMI), which Mono does not implement: the scope, path, options, objects, classes,
// searcher and exception that 029 (BranoMex.WMI) and the server's deploy and uninstall operations use, and the
// object by path and searcher by query that 004 and 005 use on this computer. Each call goes to the remote computer
// named by the scope's path (stubs/WindowsComputer), with the scope's credentials, or, for no server or ".", to this
// computer (Local.cs); errors come back as on Windows: a refused logon as UnauthorizedAccessException (E_ACCESSDENIED),
// a computer that does not answer as COMException 0x800706BA, WMI's own errors as ManagementException.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Xml.Linq;
using WMI;

namespace System.Management
{
    public enum ImpersonationLevel
    {
        Default = 0,
        Anonymous = 1,
        Identify = 2,
        Impersonate = 3,
        Delegate = 4
    }

    public enum AuthenticationLevel
    {
        Unchanged = -1,
        Default = 0,
        None = 1,
        Connect = 2,
        Call = 3,
        Packet = 4,
        PacketIntegrity = 5,
        PacketPrivacy = 6
    }

    public enum ManagementStatus
    {
        NoError = 0,
        Failed = HResult.Failed,
        NotFound = HResult.NotFound,
        AccessDenied = unchecked((int)0x80041003),
        TypeMismatch = HResult.TypeMismatch,
        InvalidParameter = HResult.InvalidParameter,
        InvalidNamespace = HResult.InvalidNamespace,
        InvalidClass = HResult.InvalidClass,
        InvalidQuery = HResult.InvalidQuery,
        InvalidMethod = HResult.InvalidMethod,
        LocalCredentials = unchecked((int)0x80041064)
    }

    public class ManagementException : SystemException
    {
        public ManagementStatus ErrorCode { get; }

        internal ManagementException(ManagementStatus errorCode, string message) : base(message)
        {
            ErrorCode = errorCode;
            HResult = (int)errorCode;
        }

        /// <summary>The exception System.Management raises for an HRESULT of the remote computer or the transport.</summary>
        internal static Exception From(RemoteError error)
        {
            if (error.HResult == WMI.HResult.AccessDenied)
                return new UnauthorizedAccessException("Access is denied. (Exception from HRESULT: 0x80070005 (E_ACCESSDENIED))");
            if (((uint)error.HResult & 0xFFFF0000u) == 0x80040000u)
                return new ManagementException((ManagementStatus)error.HResult, error.Message);
            return new COMException(string.Format(CultureInfo.InvariantCulture, "{0} (Exception from HRESULT: 0x{1:X8})", error.Message, error.HResult), error.HResult);
        }
    }

    public class ConnectionOptions
    {
        private string _password;

        public string Username { get; set; }

        /// <summary>Write-only, as in System.Management.</summary>
        public string Password
        {
            set { _password = value; }
        }

        internal string PasswordText => _password;

        public string Authority { get; set; }
        public ImpersonationLevel Impersonation { get; set; } = ImpersonationLevel.Impersonate;
        public AuthenticationLevel Authentication { get; set; } = AuthenticationLevel.Unchanged;
        public bool EnablePrivileges { get; set; }
        public string Locale { get; set; }
        public TimeSpan Timeout { get; set; } = TimeSpan.MaxValue;
    }

    /// <summary>
    /// Both options classes are empty here, and the options passed to ManagementClass and
    /// InvokeMethod are ignored. System.Management's versions carry settings such as Timeout and
    /// apply them.
    /// </summary>
    public class ObjectGetOptions
    {
    }

    public class InvokeMethodOptions
    {
    }

    /// <summary>\\server\namespace[:class[.keys]], namespace[:class], or a class alone.</summary>
    public class ManagementPath
    {
        private string _path = string.Empty;

        public ManagementPath()
        {
        }

        public ManagementPath(string path)
        {
            Path = path;
        }

        public string Path
        {
            get { return _path; }
            set
            {
                _path = value ?? string.Empty;
                var rest = _path.Replace('/', '\\');
                Server = string.Empty;
                if (rest.StartsWith(@"\\", StringComparison.Ordinal))
                {
                    var end = rest.IndexOf('\\', 2);
                    Server = end < 0 ? rest.Substring(2) : rest.Substring(2, end - 2);
                    rest = end < 0 ? string.Empty : rest.Substring(end + 1);
                }

                var colon = rest.IndexOf(':');
                if (colon >= 0)
                {
                    NamespacePath = rest.Substring(0, colon);
                    RelativePath = rest.Substring(colon + 1);
                }
                else if (Server.Length > 0 || rest.IndexOf('\\') >= 0)
                {
                    NamespacePath = rest;
                    RelativePath = string.Empty;
                }
                else
                {
                    NamespacePath = string.Empty;
                    RelativePath = rest;
                }

                var keys = RelativePath.IndexOfAny(new[] { '.', '=' });
                ClassName = keys < 0 ? RelativePath : RelativePath.Substring(0, keys);
            }
        }

        public string Server { get; private set; }
        public string NamespacePath { get; private set; }
        public string RelativePath { get; private set; }
        public string ClassName { get; private set; }

        public override string ToString() => Path;
    }

    /// <summary>A connection to a namespace of a remote computer. Connect logs on; every later call logs on again with
    /// the same credentials, and a scope used before Connect connects first.</summary>
    public class ManagementScope
    {
        public ManagementScope(ManagementPath path, ConnectionOptions options)
        {
            Path = path;
            Options = options ?? new ConnectionOptions();
        }

        public ManagementScope(string path) : this(new ManagementPath(path), null)
        {
        }

        public ManagementPath Path { get; set; }
        public ConnectionOptions Options { get; set; }
        public bool IsConnected { get; private set; }

        public void Connect()
        {
            Send(NewRequest("Connect"));
            IsConnected = true;
        }

        /// <summary>
        /// Only the user, password and authority reach the other computer. This stub never sends
        /// Impersonation, Authentication, EnablePrivileges, Locale or Timeout, whereas
        /// System.Management applies them to the connection.
        /// </summary>
        internal XElement NewRequest(string operation)
        {
            return new XElement("Request",
                new XAttribute("op", operation),
                new XAttribute("namespace", Path.NamespacePath ?? string.Empty),
                new XAttribute("user", Options.Username ?? string.Empty),
                new XAttribute("password", Options.PasswordText ?? string.Empty),
                new XAttribute("authority", Options.Authority ?? string.Empty));
        }

        /// <summary>Sends the request (connecting first if needed) and turns an error reply into the exception
        /// System.Management raises.</summary>
        internal XElement Call(XElement request)
        {
            if (!IsConnected)
                Connect();
            return Send(request);
        }

        private XElement Send(XElement request)
        {
            try
            {
                return LocalComputer.IsLocal(Path.Server) ? LocalComputer.Call(request) : Wire.Call(Path.Server, request);
            }
            catch (RemoteError error)
            {
                throw ManagementException.From(error);
            }
        }
    }

    public class PropertyData
    {
        private readonly ManagementBaseObject _owner;
        private readonly PropertySchema _schema;

        internal PropertyData(ManagementBaseObject owner, PropertySchema schema)
        {
            _owner = owner;
            _schema = schema;
        }

        public string Name => _schema.Name;
        public bool IsArray => _schema.IsArray;

        public object Value
        {
            get { return _owner[Name]; }
            set { _owner[Name] = value; }
        }
    }

    public class PropertyDataCollection : IEnumerable
    {
        private readonly ManagementBaseObject _owner;

        internal PropertyDataCollection(ManagementBaseObject owner)
        {
            _owner = owner;
        }

        public int Count => _owner.Schema.Count;

        public PropertyData this[string propertyName] => new PropertyData(_owner, _owner.SchemaOf(propertyName));

        public PropertyDataEnumerator GetEnumerator() => new PropertyDataEnumerator(_owner.Schema.Select(p => new PropertyData(_owner, p)).ToList());

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public class PropertyDataEnumerator : IEnumerator
        {
            private readonly List<PropertyData> _items;
            private int _index = -1;

            internal PropertyDataEnumerator(List<PropertyData> items)
            {
                _items = items;
            }

            public PropertyData Current => _items[_index];
            object IEnumerator.Current => Current;
            public bool MoveNext() => ++_index < _items.Count;
            public void Reset() => _index = -1;
        }
    }

    /// <summary>A WMI object or a method's parameters: named properties of CIM types. A name the class does not
    /// define is "Not found"; a value put in becomes the property's type.</summary>
    public class ManagementBaseObject : IDisposable
    {
        private readonly IList<PropertySchema> _schema;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        internal ManagementBaseObject(string className, IList<PropertySchema> schema)
        {
            ClassName = className;
            _schema = schema;
        }

        internal string ClassName { get; }

        internal virtual IList<PropertySchema> Schema => _schema;

        internal PropertySchema SchemaOf(string propertyName)
        {
            return Schema.FirstOrDefault(p => string.Equals(p.Name, propertyName, StringComparison.OrdinalIgnoreCase))
                   ?? throw new ManagementException(ManagementStatus.NotFound, "Not found ");
        }

        public object this[string propertyName]
        {
            get { return GetPropertyValue(propertyName); }
            set { SetPropertyValue(propertyName, value); }
        }

        public object GetPropertyValue(string propertyName)
        {
            var schema = SchemaOf(propertyName);
            object value;
            return _values.TryGetValue(schema.Name, out value) ? value : null;
        }

        public void SetPropertyValue(string propertyName, object propertyValue)
        {
            var schema = SchemaOf(propertyName);
            try
            {
                _values[schema.Name] = CimValue.Coerce(schema, propertyValue);
            }
            catch (RemoteError error)
            {
                throw ManagementException.From(error);
            }
        }

        public PropertyDataCollection Properties => new PropertyDataCollection(this);

        internal IEnumerable<XElement> ToXml(Func<PropertySchema, bool> which)
        {
            return Schema.Where(which).Select(p => p.ToXml(GetPropertyValue(p.Name), true));
        }

        internal void Load(IEnumerable<XElement> properties)
        {
            foreach (var element in properties)
            {
                var schema = SchemaOf((string)element.Attribute("n"));
                _values[schema.Name] = schema.ValueOf(element);
            }
        }

        /// <summary>
        /// Does nothing in this stub. In System.Management, Dispose releases the underlying COM
        /// object.
        /// </summary>
        public void Dispose()
        {
        }
    }

    /// <summary>An instance of a class on the remote computer, known by its key properties.</summary>
    public class ManagementObject : ManagementBaseObject
    {
        /// <summary>The query for the object a path names, until the object is read.</summary>
        private readonly string _bindQuery;
        private IList<PropertySchema> _boundSchema;

        internal ManagementObject(ManagementScope scope, string className, IList<PropertySchema> schema)
            : base(className, schema)
        {
            Scope = scope;
        }

        /// <summary>The object a path names (Class.Key='value',… or Class=@, on \\server\namespace: or on this
        /// computer's root\cimv2); like System.Management's, it is read when a property is first used, and a path
        /// that names no object is then "Not found".</summary>
        public ManagementObject(string path)
            : this(new ManagementPath(path))
        {
        }

        private ManagementObject(ManagementPath path)
            : base(path.ClassName, null)
        {
            Scope = new ManagementScope(@"\\" + (path.Server.Length == 0 ? "." : path.Server) + @"\" + (path.NamespacePath.Length == 0 ? @"root\cimv2" : path.NamespacePath));
            var keys = path.RelativePath.Substring(path.ClassName.Length).TrimStart('.');
            var conditions = Text.RegularExpressions.Regex.Matches(keys, @"(\w+)\s*=\s*('(\\.|[^'])*'|""(\\.|[^""])*""|[^,]+)")
                .Cast<Text.RegularExpressions.Match>().Select(m => m.Value).ToList();
            _bindQuery = "select * from " + path.ClassName + (conditions.Count == 0 ? string.Empty : " where " + string.Join(" and ", conditions));
        }

        public ManagementScope Scope { get; }

        internal override IList<PropertySchema> Schema => _bindQuery == null ? base.Schema : (_boundSchema ?? Bind());

        private IList<PropertySchema> Bind()
        {
            var request = Scope.NewRequest("Query");
            request.Add(new XAttribute("query", _bindQuery));
            var reply = Scope.Call(request);
            var found = reply.Elements("Object").FirstOrDefault() ?? throw new ManagementException(ManagementStatus.NotFound, "Not found ");
            _boundSchema = ClassSchema.FromXml(reply.Element("Class")).Properties;
            Load(found.Elements("P"));
            return _boundSchema;
        }

        internal virtual ClassSchema ClassSchema => ClassCache.Get(Scope, ClassName);

        internal virtual bool IsClass => false;

        /// <summary>The method's in-parameters, or null when it takes none.</summary>
        public ManagementBaseObject GetMethodParameters(string methodName)
        {
            var method = MethodOf(methodName);
            return method.In.Count == 0 ? null : new ManagementBaseObject("__PARAMETERS", method.In);
        }

        public ManagementBaseObject InvokeMethod(string methodName, ManagementBaseObject inParameters, InvokeMethodOptions options)
        {
            var method = MethodOf(methodName);
            var request = Scope.NewRequest("InvokeMethod");
            request.Add(new XAttribute("class", ClassName), new XAttribute("method", method.Name));
            if (!IsClass)
                request.Add(new XElement("Key", ToXml(p => p.IsKey)));
            request.Add(new XElement("In", inParameters?.ToXml(p => true)));
            var reply = Scope.Call(request);
            var result = new ManagementBaseObject("__PARAMETERS", method.Out);
            result.Load(reply.Elements("P"));
            return result;
        }

        private MethodSchema MethodOf(string methodName)
        {
            MethodSchema method;
            if (!ClassSchema.Methods.TryGetValue(methodName, out method))
                throw new ManagementException(ManagementStatus.InvalidMethod, "Invalid method ");
            return method;
        }
    }

    /// <summary>A class of the remote computer. Like System.Management's, it is read from the computer when first used
    /// (an unknown class is then "Not found").</summary>
    public class ManagementClass : ManagementObject
    {
        private ClassSchema _classSchema;

        public ManagementClass(ManagementScope scope, ManagementPath path, ObjectGetOptions options)
            : base(scope, path.ClassName, null)
        {
            Path = path;
        }

        public ManagementPath Path { get; }

        internal override bool IsClass => true;

        internal override ClassSchema ClassSchema => _classSchema ?? (_classSchema = ClassCache.Get(Scope, ClassName));

        internal override IList<PropertySchema> Schema => ClassSchema.Properties;

        public ManagementObject CreateInstance()
        {
            return new ManagementObject(Scope, ClassSchema.Name, ClassSchema.Properties);
        }
    }

    /// <summary>Class descriptions read from each remote computer, kept per scope.</summary>
    internal static class ClassCache
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ManagementScope, Dictionary<string, ClassSchema>> Classes =
            new System.Runtime.CompilerServices.ConditionalWeakTable<ManagementScope, Dictionary<string, ClassSchema>>();

        public static ClassSchema Get(ManagementScope scope, string className)
        {
            var classes = Classes.GetOrCreateValue(scope);
            lock (classes)
            {
                ClassSchema schema;
                if (!classes.TryGetValue(className, out schema))
                {
                    var request = scope.NewRequest("GetClass");
                    request.Add(new XAttribute("class", className));
                    schema = ClassSchema.FromXml(scope.Call(request).Element("Class"));
                    classes.Add(className, schema);
                }
                return schema;
            }
        }

        public static void Put(ManagementScope scope, ClassSchema schema)
        {
            var classes = Classes.GetOrCreateValue(scope);
            lock (classes)
            {
                classes[schema.Name] = schema;
            }
        }
    }

    public class ObjectQuery
    {
        public ObjectQuery()
        {
        }

        public ObjectQuery(string query)
        {
            QueryString = query;
        }

        public virtual string QueryString { get; set; }
    }

    /// <summary>"select * from ClassName [where Condition]".</summary>
    public class SelectQuery : ObjectQuery
    {
        public SelectQuery(string className, string condition)
        {
            ClassName = className;
            Condition = condition;
        }

        public string ClassName { get; set; }
        public string Condition { get; set; }

        public override string QueryString
        {
            get { return "select * from " + ClassName + (string.IsNullOrEmpty(Condition) ? string.Empty : " where " + Condition); }
            // Setting QueryString has no effect on what this stub's getter returns, because the
            // getter always builds the text from ClassName and Condition. System.Management parses
            // a string set here into ClassName and Condition.
            set { base.QueryString = value; }
        }
    }

    /// <summary>Runs a WQL query on the remote computer; Get reads all the results at once.</summary>
    public class ManagementObjectSearcher : IDisposable
    {
        public ManagementObjectSearcher(ManagementScope scope, ObjectQuery query)
        {
            Scope = scope;
            Query = query;
        }

        /// <summary>A query on this computer's root\cimv2.</summary>
        public ManagementObjectSearcher(string queryString)
            : this(new ManagementScope(@"\\.\root\cimv2"), new ObjectQuery(queryString))
        {
        }

        public ManagementScope Scope { get; set; }
        public ObjectQuery Query { get; set; }

        public ManagementObjectCollection Get()
        {
            var request = Scope.NewRequest("Query");
            request.Add(new XAttribute("query", Query.QueryString));
            var reply = Scope.Call(request);
            var schema = ClassSchema.FromXml(reply.Element("Class"));
            ClassCache.Put(Scope, schema);
            return new ManagementObjectCollection(reply.Elements("Object").Select(o =>
            {
                var found = new ManagementObject(Scope, schema.Name, schema.Properties);
                found.Load(o.Elements("P"));
                return (ManagementBaseObject)found;
            }).ToList());
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementBaseObject> _objects;

        internal ManagementObjectCollection(List<ManagementBaseObject> objects)
        {
            _objects = objects;
        }

        /// <summary>
        /// This is the size of the list that Get already read. In System.Management, Count walks
        /// through the results to count them.
        /// </summary>
        public int Count => _objects.Count;

        public ManagementObjectEnumerator GetEnumerator() => new ManagementObjectEnumerator(_objects);

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }

        public class ManagementObjectEnumerator : IEnumerator, IDisposable
        {
            private readonly List<ManagementBaseObject> _objects;
            private int _index = -1;

            internal ManagementObjectEnumerator(List<ManagementBaseObject> objects)
            {
                _objects = objects;
            }

            public ManagementBaseObject Current => _objects[_index];
            object IEnumerator.Current => Current;
            public bool MoveNext() => ++_index < _objects.Count;
            public void Reset() => _index = -1;

            public void Dispose()
            {
            }
        }
    }
}
