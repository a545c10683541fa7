// Stand-in for the WMI service of this computer (winmgmt on the local machine), which System.Management reaches for a
// path or query that names no server (or "."): it answers in the process for this machine, a computer of a workgroup,
// as Windows would: Win32_ComputerSystem (its name Environment.MachineName, the workgroup WORKGROUP or the name that
// WMI_WORKGROUP sets, not part of a domain) and Win32_OperatingSystem (the version Environment.OSVersion gives). Queries
// are WQL (Wql.cs, as a remote computer takes them). Other classes, namespaces, queries and methods fail
// with WMI's errors, and credentials with "User credentials cannot be used for local connections".
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace WMI
{
    public static class LocalComputer
    {
        private const int LocalCredentials = unchecked((int)0x80041064);

        /// <summary>This computer's name.</summary>
        public static string Name => Environment.MachineName;

        /// <summary>The workgroup this computer is in: WMI_WORKGROUP, or WORKGROUP.</summary>
        public static string Workgroup
        {
            get
            {
                var workgroup = Environment.GetEnvironmentVariable("WMI_WORKGROUP");
                return string.IsNullOrEmpty(workgroup) ? "WORKGROUP" : workgroup;
            }
        }

        /// <summary>A server name that means this computer: none, or ".".</summary>
        public static bool IsLocal(string server)
        {
            return string.IsNullOrEmpty(server) || server == ".";
        }

        private static PropertySchema P(string name, string type = "string", bool key = false) => new PropertySchema(name, type, false, key);

        private sealed class LocalClass
        {
            public ClassSchema Schema;
            public Func<Dictionary<string, object>> Instance;
        }

        private static readonly Dictionary<string, LocalClass> Classes = new[]
        {
            new LocalClass
            {
                Schema = new ClassSchema("Win32_ComputerSystem",
                    new[] { P("Caption"), P("Domain"), P("DomainRole", "uint16"), P("Name", key: true), P("PartOfDomain", "boolean"), P("Workgroup") },
                    new MethodSchema[0]),
                // DomainRole 0: a standalone workstation.
                Instance = () => Values("Caption", Name, "Domain", Workgroup, "DomainRole", (ushort)0, "Name", Name, "PartOfDomain", false, "Workgroup", Workgroup)
            },
            new LocalClass
            {
                Schema = new ClassSchema("Win32_OperatingSystem",
                    new[] { P("Caption"), P("CSName"), P("Name", key: true), P("OSArchitecture"), P("Version") },
                    new MethodSchema[0]),
                Instance = () => Values("Caption", Environment.OSVersion.VersionString, "CSName", Name, "Name", Environment.OSVersion.VersionString,
                                        "OSArchitecture", Environment.Is64BitOperatingSystem ? "64-bit" : "32-bit", "Version", Environment.OSVersion.Version.ToString())
            }
        }.ToDictionary(c => c.Schema.Name, StringComparer.OrdinalIgnoreCase);

        private static Dictionary<string, object> Values(params object[] pairs)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < pairs.Length; i += 2)
                values[(string)pairs[i]] = pairs[i + 1];
            return values;
        }

        /// <summary>Answers a request of stubs/WMI as a remote computer would; throws RemoteError for WMI's errors.</summary>
        public static XElement Call(XElement request)
        {
            if (!string.IsNullOrEmpty((string)request.Attribute("user")))
                throw new RemoteError(LocalCredentials, "User credentials cannot be used for local connections ");
            var ns = ((string)request.Attribute("namespace") ?? string.Empty).Replace('/', '\\').Trim('\\');
            if (ns.Length > 0 && !ns.Equals(@"root\cimv2", StringComparison.OrdinalIgnoreCase))
                throw new RemoteError(HResult.InvalidNamespace, "Invalid namespace ");

            switch ((string)request.Attribute("op"))
            {
                case "Connect":
                    return new XElement("Reply");
                case "GetClass":
                    return new XElement("Reply", ClassOf((string)request.Attribute("class"), HResult.NotFound).Schema.ToXml());
                case "Query":
                    return Query((string)request.Attribute("query"));
                case "InvokeMethod":
                    ClassOf((string)request.Attribute("class"), HResult.NotFound);
                    throw new RemoteError(HResult.InvalidMethod, "Invalid method ");
                default:
                    throw new RemoteError(HResult.InvalidParameter, "Invalid parameter ");
            }
        }

        private static LocalClass ClassOf(string className, int error)
        {
            LocalClass found;
            if (className == null || !Classes.TryGetValue(className, out found))
                throw new RemoteError(error, error == HResult.InvalidClass ? "Invalid class " : "Not found ");
            return found;
        }

        private static XElement Query(string text)
        {
            var query = WqlQuery.Parse(text);
            var localClass = ClassOf(query.ClassName, HResult.InvalidClass);
            var properties = localClass.Schema.Properties;
            if (query.Names.Concat(query.Selected).Any(n => properties.All(p => !p.Name.Equals(n, StringComparison.OrdinalIgnoreCase))))
                throw new RemoteError(HResult.InvalidQuery, "Invalid query ");

            var instance = localClass.Instance();
            return new XElement("Reply", localClass.Schema.ToXml(),
                query.Where(instance) ? new XElement("Object", properties.Select(p => p.ToXml(instance[p.Name], true))) : null);
        }
    }
}
