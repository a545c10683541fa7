// Stand-in for the DCOM transport under System.Management (WMI): how a WMI client finds a remote Windows computer by
// its name and exchanges one request and one reply with it. The stand-in computers (stubs/WindowsComputer) register
// their loopback endpoint under their name in a folder shared by the machine ("the network"); a name that is not
// registered or does not answer is, as on Windows, "The RPC server is unavailable" (0x800706BA).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace WMI
{
    /// <summary>HRESULTs of the transport and of WMI that the stand-in gives.</summary>
    public static class HResult
    {
        public const int AccessDenied = unchecked((int)0x80070005);
        public const int RpcServerUnavailable = unchecked((int)0x800706BA);
        public const int Failed = unchecked((int)0x80041001);
        public const int NotFound = unchecked((int)0x80041002);
        public const int InvalidParameter = unchecked((int)0x80041008);
        public const int InvalidNamespace = unchecked((int)0x8004100E);
        public const int InvalidClass = unchecked((int)0x80041010);
        public const int InvalidQuery = unchecked((int)0x80041017);
        public const int TypeMismatch = unchecked((int)0x80041005);
        public const int InvalidMethod = unchecked((int)0x8004102E);
    }

    /// <summary>
    /// The names of the stand-in computers and where they answer: one file per computer, named after it, holding
    /// "address:port" and, on a second line, the workgroup or domain it is in (what the Windows network's browse list
    /// tells of it). The folder is WMI_NETWORK, or WMI-network in the temporary folder.
    /// </summary>
    public static class Network
    {
        public static string Folder
        {
            get
            {
                var folder = Environment.GetEnvironmentVariable("WMI_NETWORK");
                return string.IsNullOrEmpty(folder) ? Path.Combine(Path.GetTempPath(), "WMI-network") : folder;
            }
        }

        public static void Register(string computerName, IPEndPoint endPoint, string domain = null)
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(FileOf(computerName), endPoint.Address + ":" + endPoint.Port + (string.IsNullOrEmpty(domain) ? string.Empty : "\n" + domain));
        }

        /// <summary>The names of the computers registered in the workgroup or domain (any case), in name order.</summary>
        public static IList<string> Computers(string domain)
        {
            if (!Directory.Exists(Folder))
                return new string[0];
            var names = new List<string>();
            foreach (var file in Directory.GetFiles(Folder))
            {
                string[] lines;
                try
                {
                    lines = File.ReadAllLines(file);
                }
                catch (IOException)
                {
                    continue;
                }
                if (lines.Length > 1 && lines[1].Trim().Equals(domain, StringComparison.OrdinalIgnoreCase))
                    names.Add(Path.GetFileName(file));
            }
            names.Sort(StringComparer.OrdinalIgnoreCase);
            return names;
        }

        public static void Unregister(string computerName)
        {
            File.Delete(FileOf(computerName));
        }

        /// <summary>The endpoint of the computer, or null when no computer of that name is on the network.</summary>
        public static IPEndPoint Resolve(string computerName)
        {
            if (string.IsNullOrEmpty(computerName))
                return null;
            // A fully qualified name (pc1.corp.local) names the same computer as its first label.
            foreach (var name in new[] { computerName, computerName.Split('.')[0] })
            {
                var file = FileOf(name);
                if (!File.Exists(file))
                    continue;
                var text = File.ReadAllLines(file).FirstOrDefault()?.Trim() ?? string.Empty;
                var colon = text.LastIndexOf(':');
                return new IPEndPoint(IPAddress.Parse(text.Substring(0, colon)), int.Parse(text.Substring(colon + 1), CultureInfo.InvariantCulture));
            }
            return null;
        }

        private static string FileOf(string computerName)
        {
            return Path.Combine(Folder, computerName.ToUpperInvariant());
        }
    }

    /// <summary>
    /// One request, one reply: the request's XML is written and the sending side closed, then the reply is read to
    /// its end. A reply with an "hresult" attribute is an error.
    /// </summary>
    public static class Wire
    {
        public static readonly TimeSpan Timeout = TimeSpan.FromSeconds(60);

        /// <summary>Throws RemoteError(RpcServerUnavailable) when the computer cannot be reached.</summary>
        public static XElement Call(string computerName, XElement request)
        {
            var endPoint = Network.Resolve(computerName);
            if (endPoint == null)
                throw new RemoteError(HResult.RpcServerUnavailable, "The RPC server is unavailable.");
            try
            {
                using (var client = new TcpClient())
                {
                    client.SendTimeout = client.ReceiveTimeout = (int)Timeout.TotalMilliseconds;
                    client.Connect(endPoint);
                    var stream = client.GetStream();
                    Write(stream, request);
                    client.Client.Shutdown(SocketShutdown.Send);
                    var reply = Read(stream);
                    var hresult = (string)reply.Attribute("hresult");
                    if (hresult != null)
                        throw new RemoteError(int.Parse(hresult, CultureInfo.InvariantCulture), (string)reply.Attribute("message"));
                    return reply;
                }
            }
            catch (Exception e) when (e is SocketException || e is IOException)
            {
                throw new RemoteError(HResult.RpcServerUnavailable, "The RPC server is unavailable.");
            }
        }

        public static XElement Read(Stream stream)
        {
            var buffer = new MemoryStream();
            stream.CopyTo(buffer);
            buffer.Position = 0;
            return XElement.Load(buffer);
        }

        public static void Write(Stream stream, XElement element)
        {
            var bytes = new System.Text.UTF8Encoding(false).GetBytes(element.ToString(SaveOptions.DisableFormatting));
            stream.Write(bytes, 0, bytes.Length);
            stream.Flush();
        }

        public static XElement Error(int hresult, string message)
        {
            return new XElement("Reply", new XAttribute("hresult", hresult), new XAttribute("message", message));
        }
    }

    /// <summary>An error the remote computer or the transport answered with.</summary>
    public sealed class RemoteError : Exception
    {
        public RemoteError(int hresult, string message) : base(message)
        {
            HResult = hresult;
        }
    }

    /// <summary>A property or parameter of a class: its name and CIM type.</summary>
    public sealed class PropertySchema
    {
        public string Name { get; }
        public string CimType { get; }
        public bool IsArray { get; }
        public bool IsKey { get; }

        public PropertySchema(string name, string cimType, bool isArray = false, bool isKey = false)
        {
            Name = name;
            CimType = cimType;
            IsArray = isArray;
            IsKey = isKey;
        }

        public XElement ToXml(object value = null, bool withValue = false)
        {
            var element = new XElement("P", new XAttribute("n", Name), new XAttribute("t", CimType));
            if (IsArray) element.Add(new XAttribute("a", "1"));
            if (IsKey) element.Add(new XAttribute("k", "1"));
            if (!withValue)
                return element;
            if (value == null)
                element.Add(new XAttribute("nil", "1"));
            else if (IsArray)
                element.Add(((System.Collections.IEnumerable)value).Cast<object>().Select(item => new XElement("V", CimValue.ToText(item))));
            else
                element.Value = CimValue.ToText(value);
            return element;
        }

        public static PropertySchema FromXml(XElement element)
        {
            return new PropertySchema((string)element.Attribute("n"), (string)element.Attribute("t"), (string)element.Attribute("a") == "1", (string)element.Attribute("k") == "1");
        }

        /// <summary>The value an element with a value carries, as the CLR type WMI gives for its CIM type.</summary>
        public object ValueOf(XElement element)
        {
            if ((string)element.Attribute("nil") == "1")
                return null;
            if (!IsArray)
                return CimValue.FromText(CimType, element.Value);
            var items = element.Elements("V").Select(v => CimValue.FromText(CimType, v.Value)).ToArray();
            var array = Array.CreateInstance(CimValue.ClrType(CimType), items.Length);
            for (var i = 0; i < items.Length; i++)
                array.SetValue(items[i], i);
            return array;
        }
    }

    /// <summary>A class's properties and methods as the remote computer describes them.</summary>
    public sealed class ClassSchema
    {
        public string Name { get; }
        public IList<PropertySchema> Properties { get; }
        public IDictionary<string, MethodSchema> Methods { get; }

        public ClassSchema(string name, IList<PropertySchema> properties, IEnumerable<MethodSchema> methods)
        {
            Name = name;
            Properties = properties;
            Methods = methods.ToDictionary(m => m.Name, StringComparer.OrdinalIgnoreCase);
        }

        public XElement ToXml()
        {
            return new XElement("Class", new XAttribute("name", Name),
                Properties.Select(p => p.ToXml()),
                Methods.Values.Select(m => new XElement("Method", new XAttribute("name", m.Name), new XAttribute("static", m.IsStatic ? "1" : "0"),
                    new XElement("In", m.In.Select(p => p.ToXml())),
                    new XElement("Out", m.Out.Select(p => p.ToXml())))));
        }

        public static ClassSchema FromXml(XElement element)
        {
            return new ClassSchema((string)element.Attribute("name"),
                element.Elements("P").Select(PropertySchema.FromXml).ToList(),
                element.Elements("Method").Select(m => new MethodSchema((string)m.Attribute("name"), (string)m.Attribute("static") == "1",
                    m.Element("In").Elements("P").Select(PropertySchema.FromXml).ToList(),
                    m.Element("Out").Elements("P").Select(PropertySchema.FromXml).ToList())));
        }
    }

    public sealed class MethodSchema
    {
        public string Name { get; }
        public bool IsStatic { get; }
        public IList<PropertySchema> In { get; }
        public IList<PropertySchema> Out { get; }

        public MethodSchema(string name, bool isStatic, IList<PropertySchema> @in, IList<PropertySchema> @out)
        {
            Name = name;
            IsStatic = isStatic;
            In = @in;
            Out = @out;
        }
    }

    /// <summary>CIM values as text on the wire and as the CLR types System.Management hands out.</summary>
    public static class CimValue
    {
        public static Type ClrType(string cimType)
        {
            switch (cimType)
            {
                case "boolean": return typeof(bool);
                case "uint8": return typeof(byte);
                case "sint8": return typeof(sbyte);
                case "uint16": return typeof(ushort);
                case "sint16": return typeof(short);
                case "uint32": return typeof(uint);
                case "sint32": return typeof(int);
                case "uint64": return typeof(ulong);
                case "sint64": return typeof(long);
                case "real32": return typeof(float);
                case "real64": return typeof(double);
                // datetime travels as its DMTF string, as in WMI.
                default: return typeof(string);
            }
        }

        public static object FromText(string cimType, string text)
        {
            var type = ClrType(cimType);
            return type == typeof(string) ? text : Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        public static string ToText(object value)
        {
            return value is bool b ? (b ? "true" : "false") : Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// A value put into a property becomes the property's CIM type, as WMI converts it; throws
        /// RemoteError(TypeMismatch) when it cannot.
        /// </summary>
        public static object Coerce(PropertySchema property, object value)
        {
            if (value == null)
                return null;
            try
            {
                var type = ClrType(property.CimType);
                if (!property.IsArray)
                    return type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
                var items = ((System.Collections.IEnumerable)value).Cast<object>().ToArray();
                var array = Array.CreateInstance(type, items.Length);
                for (var i = 0; i < items.Length; i++)
                    array.SetValue(Convert.ChangeType(items[i], type, CultureInfo.InvariantCulture), i);
                return array;
            }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
            {
                throw new RemoteError(HResult.TypeMismatch, "Type mismatch ");
            }
        }
    }
}
