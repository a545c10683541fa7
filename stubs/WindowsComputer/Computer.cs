// Stand-in for a remote Windows computer's WMI service (winmgmt over DCOM): it answers the requests of stubs/WMI on a
// loopback port registered under the computer's name, logs on every request with the credentials it carries (local
// accounts of this computer; an unknown user or a wrong password is E_ACCESSDENIED, as on Windows) and hands the
// request to the classes of root\cimv2 (Classes.cs). Holds the computer's state: accounts, disk, registry, shares,
// services and processes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using WMI;

namespace WindowsComputer
{
    internal sealed class Account
    {
        public string Name;
        public string Password;
    }

    internal sealed partial class Computer : IDisposable
    {
        public string Name { get; }
        public string Domain { get; }
        public List<Account> Accounts { get; }
        public Disk Disk { get; }
        public string OsCaption { get; }
        public string OsVersion { get; }
        public string OsArchitecture { get; }

        /// <summary>Where this computer's shares appear to the network: NetworkRoot/NAME/share.</summary>
        public string NetworkRoot { get; }

        /// <summary>The managed client program the installed communication service runs.</summary>
        public string ClientProgram { get; }

        public object Sync { get; } = new object();

        private readonly Dictionary<string, CimClass> _classes;
        private TcpListener _listener;
        private Thread _acceptThread;
        private volatile bool _stopping;

        public Computer(string name, string domain, List<Account> accounts, string root, string osCaption, string osVersion,
                        string osArchitecture, string networkRoot, string clientProgram)
        {
            Name = name;
            Domain = domain;
            Accounts = accounts;
            Disk = new Disk(root);
            OsCaption = osCaption;
            OsVersion = osVersion;
            OsArchitecture = osArchitecture;
            NetworkRoot = networkRoot;
            ClientProgram = clientProgram;
            _classes = CreateClasses().ToDictionary(c => c.Schema.Name, StringComparer.OrdinalIgnoreCase);
        }

        public void Log(string text)
        {
            Console.WriteLine("[{0:HH:mm:ss}] {1}: {2}", DateTime.Now, Name, text);
        }

        public IPEndPoint Start()
        {
            PrepareSystem();
            _listener = new TcpListener(IPAddress.Loopback, 0);
            _listener.Start();
            var endPoint = (IPEndPoint)_listener.LocalEndpoint;
            Network.Register(Name, endPoint, Domain);
            _acceptThread = new Thread(Accept) { IsBackground = true, Name = "WMI " + Name };
            _acceptThread.Start();
            return endPoint;
        }

        private void Accept()
        {
            while (!_stopping)
            {
                TcpClient client;
                try
                {
                    client = _listener.AcceptTcpClient();
                }
                catch (Exception) when (_stopping)
                {
                    return;
                }
                catch (SocketException)
                {
                    continue;
                }
                ThreadPool.QueueUserWorkItem(_ => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    var stream = client.GetStream();
                    var reply = Handle(Wire.Read(stream));
                    Wire.Write(stream, reply);
                }
                catch (Exception e) when (e is IOException || e is SocketException || e is System.Xml.XmlException)
                {
                    Log("a request broke off: " + e.Message);
                }
            }
        }

        private XElement Handle(XElement request)
        {
            var operation = (string)request.Attribute("op");
            var user = (string)request.Attribute("user");
            try
            {
                var account = LogOn(user, (string)request.Attribute("password"), (string)request.Attribute("authority"));
                var ns = ((string)request.Attribute("namespace") ?? string.Empty).Replace('/', '\\').Trim('\\');
                // Only root\cimv2 exists here, so any other namespace is refused, while Windows
                // also connects to root\default and its other namespaces.
                if (!ns.Equals(@"root\cimv2", StringComparison.OrdinalIgnoreCase))
                    throw new RemoteError(HResult.InvalidNamespace, "Invalid namespace ");

                switch (operation)
                {
                    case "Connect":
                        Log($"{account.Name} connected to \\\\{Name}\\{ns}");
                        return new XElement("Reply");
                    case "GetClass":
                        return new XElement("Reply", ClassOf((string)request.Attribute("class"), HResult.NotFound).Schema.ToXml());
                    case "Query":
                        return Query((string)request.Attribute("query"));
                    case "InvokeMethod":
                        return Invoke(request, account);
                    default:
                        throw new RemoteError(HResult.InvalidParameter, "Invalid parameter ");
                }
            }
            catch (RemoteError e)
            {
                Log($"{operation} {request.Attribute("class")?.Value}{request.Attribute("query")?.Value} by '{user}': 0x{e.HResult:X8} {e.Message}");
                return Wire.Error(e.HResult, e.Message);
            }
            catch (Exception e)
            {
                Log($"{operation} failed: {e}");
                return Wire.Error(HResult.Failed, "Generic failure ");
            }
        }

        /// <summary>
        /// The account of this computer the credentials name: "user", "NAME\user", ".\user", "user@NAME" or "user" with
        /// the authority "NTLMDOMAIN:DOMAIN". A computer of a workgroup checks any domain name against its own accounts,
        /// as Windows does; with no user name the caller would log on as itself, which is no account here.
        /// </summary>
        private Account LogOn(string user, string password, string authority)
        {
            var name = user ?? string.Empty;
            // The domain before a backslash, the part after "@" and the authority are all dropped
            // unchecked, even when Domain names a domain rather than a workgroup. Windows would
            // check a domain's credentials with its domain controller.
            var slash = name.IndexOf('\\');
            if (slash >= 0)
                name = name.Substring(slash + 1);
            var at = name.IndexOf('@');
            if (at >= 0)
                name = name.Substring(0, at);

            var account = Accounts.FirstOrDefault(a => a.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (name.Length == 0 || account == null || account.Password != (password ?? string.Empty))
            {
                Log($"logon of '{user}'{(string.IsNullOrEmpty(authority) ? string.Empty : " (" + authority + ")")} refused: unknown user name or bad password");
                throw new RemoteError(HResult.AccessDenied, "Access is denied.");
            }
            return account;
        }

        private CimClass ClassOf(string className, int error)
        {
            CimClass cimClass;
            if (className == null || !_classes.TryGetValue(className, out cimClass))
                throw new RemoteError(error, error == HResult.InvalidClass ? "Invalid class " : "Not found ");
            return cimClass;
        }

        private XElement Query(string text)
        {
            var query = WqlQuery.Parse(text);
            var cimClass = ClassOf(query.ClassName, HResult.InvalidClass);
            if (query.Names.Any(n => cimClass.Schema.Properties.All(p => !p.Name.Equals(n, StringComparison.OrdinalIgnoreCase))))
                throw new RemoteError(HResult.InvalidQuery, "Invalid query ");
            List<Dictionary<string, object>> found;
            lock (Sync)
            {
                if (cimClass.Lookup != null && query.NameEquals != null)
                    found = new[] { cimClass.Lookup(query.NameEquals) }.Where(o => o != null).ToList();
                else
                    found = cimClass.Instances().Where(o => query.Where(o)).ToList();
            }
            return new XElement("Reply", cimClass.Schema.ToXml(),
                found.Select(o => new XElement("Object", cimClass.Schema.Properties.Select(p => p.ToXml(ValueOf(o, p.Name), true)))));
        }

        private XElement Invoke(XElement request, Account account)
        {
            var cimClass = ClassOf((string)request.Attribute("class"), HResult.NotFound);
            var methodName = (string)request.Attribute("method");
            CimMethod method;
            if (methodName == null || !cimClass.Methods.TryGetValue(methodName, out method))
                throw new RemoteError(HResult.InvalidMethod, "Invalid method ");

            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var element in request.Element("In")?.Elements("P") ?? Enumerable.Empty<XElement>())
            {
                var schema = method.Schema.In.FirstOrDefault(p => p.Name.Equals((string)element.Attribute("n"), StringComparison.OrdinalIgnoreCase))
                             ?? throw new RemoteError(HResult.InvalidParameter, "Invalid parameter ");
                parameters[schema.Name] = schema.ValueOf(element);
            }

            Dictionary<string, object> instance = null;
            var key = request.Element("Key");
            if (key != null)
            {
                var keys = key.Elements("P").ToDictionary(e => (string)e.Attribute("n"), e => PropertySchema.FromXml(e).ValueOf(e), StringComparer.OrdinalIgnoreCase);
                lock (Sync)
                {
                    instance = cimClass.Instances().FirstOrDefault(o => keys.All(k => SameValue(ValueOf(o, k.Key), k.Value)))
                               ?? throw new RemoteError(HResult.NotFound, "Not found ");
                }
            }
            else if (!method.Schema.IsStatic)
            {
                throw new RemoteError(HResult.InvalidMethod, "Invalid method ");
            }

            var result = method.Invoke(instance, parameters, account);
            Log($"{account.Name}: {cimClass.Schema.Name}.{method.Schema.Name}({string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value))}) = {ValueOf(result, "ReturnValue")}");
            return new XElement("Reply", method.Schema.Out.Select(p => p.ToXml(ValueOf(result, p.Name), true)));
        }

        private static object ValueOf(IDictionary<string, object> values, string name)
        {
            object value;
            return values.TryGetValue(name, out value) ? value : null;
        }

        private static bool SameValue(object left, object right)
        {
            if (left is string a && right is string b)
                return a.Equals(b, StringComparison.OrdinalIgnoreCase);
            return object.Equals(left, right) || (left != null && right != null && CimValue.ToText(left) == CimValue.ToText(right));
        }

        public void Dispose()
        {
            _stopping = true;
            Network.Unregister(Name);
            _listener?.Stop();
            StopServices();
            UnmountShares();
        }
    }
}
