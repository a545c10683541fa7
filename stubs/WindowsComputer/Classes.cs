// Stand-in for the WMI classes of root\cimv2 on a Windows computer that the server's deploy and uninstall use:
// Win32_OperatingSystem, Win32_Environment, Win32_Process (Create), Win32_Service, Win32_Share (Create, Delete),
// StdRegProv (CreateKey, GetDWORDValue, SetDWORDValue), CIM_DataFile and Win32_Directory, with the properties,
// parameters and return values Windows documents for them.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WMI;

namespace WindowsComputer
{
    internal sealed class CimClass
    {
        public ClassSchema Schema;
        public Func<IEnumerable<Dictionary<string, object>>> Instances;
        public Dictionary<string, CimMethod> Methods;

        /// <summary>For the file classes: the object a "Name = path" query names, looked up in the file system as
        /// Windows' file provider does (so any case and either separator finds it); null when there is none.</summary>
        public Func<string, Dictionary<string, object>> Lookup;
    }

    internal delegate Dictionary<string, object> MethodBody(Dictionary<string, object> instance, Dictionary<string, object> parameters, Account account);

    internal sealed class CimMethod
    {
        public MethodSchema Schema;
        public MethodBody Invoke;
    }

    internal sealed class Share
    {
        public string Name;
        public string Path;
        public string Description;
        public uint Type;
        public uint? MaximumAllowed;
        public string Link;
    }

    internal sealed partial class Computer
    {
        public const string WindowsFolder = @"C:\Windows";
        public const string SystemFolder = @"C:\Windows\system32";

        private readonly Dictionary<string, Dictionary<string, object>> _registry = new Dictionary<string, Dictionary<string, object>>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, Share> _shares = new Dictionary<string, Share>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<string> _hidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        private static PropertySchema P(string name, string type = "string", bool key = false) => new PropertySchema(name, type, false, key);

        private static Dictionary<string, object> Values(params object[] pairs)
        {
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < pairs.Length; i += 2)
                values[(string)pairs[i]] = pairs[i + 1];
            return values;
        }

        private static CimClass Class(string name, PropertySchema[] properties, Func<IEnumerable<Dictionary<string, object>>> instances, params CimMethod[] methods)
        {
            return new CimClass
            {
                Schema = new ClassSchema(name, properties, methods.Select(m => m.Schema)),
                Instances = instances,
                Methods = methods.ToDictionary(m => m.Schema.Name, StringComparer.OrdinalIgnoreCase)
            };
        }

        private static CimMethod Method(string name, bool isStatic, PropertySchema[] @in, PropertySchema[] @out, MethodBody body)
        {
            return new CimMethod { Schema = new MethodSchema(name, isStatic, @in, @out), Invoke = body };
        }

        private IEnumerable<CimClass> CreateClasses()
        {
            // Only these ten of the real class's many properties exist here, and Name always names
            // the same partition.
            yield return Class("Win32_OperatingSystem",
                new[] { P("BuildNumber"), P("Caption"), P("CSName"), P("Name", key: true), P("OSArchitecture"), P("Status"), P("SystemDirectory"), P("SystemDrive"), P("Version"), P("WindowsDirectory") },
                () => new[]
                {
                    Values("BuildNumber", OsVersion.Split('.').Last(), "Caption", OsCaption, "CSName", Name,
                           "Name", OsCaption + "|" + WindowsFolder + @"|\Device\Harddisk0\Partition2", "OSArchitecture", OsArchitecture, "Status", "OK",
                           "SystemDirectory", SystemFolder, "SystemDrive", "C:", "Version", OsVersion, "WindowsDirectory", WindowsFolder)
                });

            yield return Class("Win32_Environment",
                new[] { P("Caption"), P("Description"), P("InstallDate", "datetime"), P("Name", key: true), P("Status"), P("SystemVariable", "boolean"), P("UserName", key: true), P("VariableValue") },
                Environment);

            // Only Create exists here, while the real Win32_Process also has Terminate, GetOwner
            // and other methods. The real Create also takes ProcessStartupInformation, which this
            // schema lacks.
            yield return Class("Win32_Process",
                new[] { P("Caption"), P("CommandLine"), P("CSName"), P("ExecutablePath"), P("Handle", key: true), P("Name"), P("ParentProcessId", "uint32"), P("ProcessId", "uint32") },
                () => _processes.Values.Select(p => Values("Caption", p.Name, "CommandLine", p.CommandLine, "CSName", Name, "ExecutablePath", p.ExecutablePath,
                                                           "Handle", p.Id.ToString(), "Name", p.Name, "ParentProcessId", p.ParentId, "ProcessId", p.Id)).ToList(),
                Method("Create", true, new[] { P("CommandLine"), P("CurrentDirectory") }, new[] { P("ProcessId", "uint32"), P("ReturnValue", "uint32") },
                    (instance, parameters, account) =>
                    {
                        uint? processId;
                        var returnValue = CreateProcess(parameters.Get("CommandLine") as string, parameters.Get("CurrentDirectory") as string, account, out processId);
                        return Values("ProcessId", processId, "ReturnValue", returnValue);
                    }));

            // This class has no methods here, unlike Windows, where Win32_Service has
            // StartService, StopService, Delete and others. ServiceType is always "Own Process"
            // and Status always "OK".
            yield return Class("Win32_Service",
                new[] { P("Caption"), P("DisplayName"), P("Name", key: true), P("PathName"), P("ProcessId", "uint32"), P("ServiceType"), P("Started", "boolean"), P("StartMode"), P("State"), P("Status") },
                () => _services.Values.Select(s => Values("Caption", s.DisplayName, "DisplayName", s.DisplayName, "Name", s.Name, "PathName", s.PathName,
                                                          "ProcessId", s.Process?.Id ?? 0u, "ServiceType", "Own Process", "Started", s.State == "Running",
                                                          "StartMode", s.StartMode, "State", s.State, "Status", "OK")).ToList());

            // Create answers 21 for every Type but 0 (a disk share), unlike Windows, which also
            // makes print, device and IPC shares. The real method's Access parameter is missing
            // from this schema.
            yield return Class("Win32_Share",
                new[] { P("AllowMaximum", "boolean"), P("Caption"), P("Description"), P("MaximumAllowed", "uint32"), P("Name", key: true), P("Path"), P("Status"), P("Type", "uint32") },
                () => _shares.Values.Select(s => Values("AllowMaximum", s.MaximumAllowed == null, "Caption", s.Description, "Description", s.Description,
                                                        "MaximumAllowed", s.MaximumAllowed, "Name", s.Name, "Path", s.Path, "Status", "OK", "Type", s.Type)).ToList(),
                Method("Create", true,
                    new[] { P("Path"), P("Name"), P("Type", "uint32"), P("MaximumAllowed", "uint32"), P("Description"), P("Password") },
                    new[] { P("ReturnValue", "uint32") },
                    (instance, parameters, account) => Values("ReturnValue", CreateShare(parameters))),
                Method("Delete", false, new PropertySchema[0], new[] { P("ReturnValue", "uint32") },
                    (instance, parameters, account) => Values("ReturnValue", DeleteShare((string)instance["Name"]))));

            var registryIn = new[] { P("hDefKey", "uint32"), P("sSubKeyName") };
            // Only three methods exist here, while the real StdRegProv also has EnumKey,
            // DeleteKey, GetStringValue and others. The account is ignored, so HKEY_CURRENT_USER
            // is one key for every account, unlike Windows, where it is the caller's own hive.
            yield return Class("StdRegProv", new PropertySchema[0], () => Enumerable.Empty<Dictionary<string, object>>(),
                Method("CreateKey", true, registryIn, new[] { P("ReturnValue", "uint32") },
                    (instance, parameters, account) => Values("ReturnValue", CreateKey(parameters))),
                Method("GetDWORDValue", true, registryIn.Concat(new[] { P("sValueName") }).ToArray(), new[] { P("ReturnValue", "uint32"), P("uValue", "uint32") },
                    (instance, parameters, account) =>
                    {
                        object value;
                        var returnValue = GetValue(parameters, out value);
                        if (returnValue == 0 && !(value is uint))
                            returnValue = HResultType;
                        return Values("ReturnValue", returnValue, "uValue", returnValue == 0 ? value : null);
                    }),
                Method("SetDWORDValue", true, registryIn.Concat(new[] { P("sValueName"), P("uValue", "uint32") }).ToArray(), new[] { P("ReturnValue", "uint32") },
                    (instance, parameters, account) => Values("ReturnValue", SetValue(parameters, parameters.Get("uValue") ?? 0u))));

            // CIM_DataFile and Win32_Directory have no methods here, unlike Windows (Copy, Delete,
            // Rename and others), and only these properties. Drive is always "c:".
            var dataFile = Class("CIM_DataFile",
                new[] { P("Caption"), P("Drive"), P("Extension"), P("FileName"), P("FileSize", "uint64"), P("Hidden", "boolean"), P("Name", key: true), P("Path"), P("Version") },
                () => Disk.Files().Select(f => FileValues(f, false)).ToList());
            dataFile.Lookup = path => Disk.ToLocal(path) is string local && File.Exists(local) ? FileValues(Disk.ToWindows(local), false) : null;
            yield return dataFile;

            var directory = Class("Win32_Directory",
                new[] { P("Caption"), P("Drive"), P("Extension"), P("FileName"), P("Hidden", "boolean"), P("Name", key: true), P("Path") },
                () => Disk.Folders().Select(f => FileValues(f, true)).ToList());
            directory.Lookup = path => Disk.ToLocal(path) is string local && Directory.Exists(local) ? FileValues(Disk.ToWindows(local), true) : null;
            yield return directory;
        }

        /// <summary>GetDWORDValue on a value of another type: WBEM_E_TYPE_MISMATCH, as StdRegProv answers.</summary>
        private const uint HResultType = 0x80041005;

        /// <summary>CIM_DataFile and Win32_Directory name files in lower case: "c:\windows\system32\cmd.exe".</summary>
        private Dictionary<string, object> FileValues(string windowsPath, bool folder)
        {
            var name = windowsPath.ToLowerInvariant();
            var separator = name.LastIndexOf('\\');
            var fileName = separator == name.Length - 1 ? string.Empty : name.Substring(separator + 1);
            var dot = folder ? -1 : fileName.LastIndexOf('.');
            var values = Values("Caption", name, "Drive", "c:", "Extension", dot < 0 ? string.Empty : fileName.Substring(dot + 1),
                                "FileName", dot < 0 ? fileName : fileName.Substring(0, dot), "Hidden", _hidden.Contains(Disk.Normalize(windowsPath)),
                                "Name", name, "Path", separator < 0 ? string.Empty : name.Substring(2, separator - 1));
            if (!folder)
            {
                values["FileSize"] = (ulong)new FileInfo(Disk.ToLocal(windowsPath)).Length;
                // The stand-in's program files carry no version resource.
                values["Version"] = null;
            }
            return values;
        }

        private IEnumerable<Dictionary<string, object>> Environment()
        {
            var system = new[]
            {
                new[] { "ComSpec", @"%SystemRoot%\system32\cmd.exe" },
                new[] { "OS", "Windows_NT" },
                new[] { "Path", @"%SystemRoot%\system32;%SystemRoot%" },
                new[] { "PROCESSOR_ARCHITECTURE", OsArchitecture.Contains("64") ? "AMD64" : "x86" },
                new[] { "TEMP", @"%SystemRoot%\TEMP" },
                new[] { "TMP", @"%SystemRoot%\TEMP" },
                new[] { "windir", "%SystemRoot%" }
            };
            foreach (var variable in system)
                yield return Variable("<SYSTEM>", variable[0], variable[1], true);
            foreach (var account in Accounts)
            {
                yield return Variable(Name + "\\" + account.Name, "TEMP", @"%USERPROFILE%\AppData\Local\Temp", false);
                yield return Variable(Name + "\\" + account.Name, "TMP", @"%USERPROFILE%\AppData\Local\Temp", false);
            }
        }

        private static Dictionary<string, object> Variable(string userName, string name, string value, bool system)
        {
            return Values("Caption", userName + "\\" + name, "Description", userName + "\\" + name, "InstallDate", null, "Name", name,
                          "Status", "OK", "SystemVariable", system, "UserName", userName, "VariableValue", value);
        }

        /// <summary>Win32_Share.Create: 0 success, 9 invalid name, 21 invalid parameter, 22 duplicate share, 24 unknown
        /// folder, 8 unknown failure (here: the share could not be made reachable on this machine).</summary>
        private uint CreateShare(Dictionary<string, object> parameters)
        {
            var name = parameters.Get("Name") as string;
            var path = parameters.Get("Path") as string;
            if (string.IsNullOrEmpty(name) || name.IndexOfAny(@"\/:*?""<>|".ToCharArray()) >= 0)
                return 9;
            if ((parameters.Get("Type") as uint? ?? 0) != 0 || string.IsNullOrEmpty(path) || !Disk.IsAbsolute(path))
                return 21;
            lock (Sync)
            {
                if (_shares.ContainsKey(name))
                    return 22;
                var local = Disk.ToLocal(path);
                if (local == null || !Directory.Exists(local))
                    return 24;
                var link = System.IO.Path.Combine(NetworkRoot, Name, name);
                if (!Disk.Mount(local, link))
                {
                    Log($"the share {name} cannot be made reachable as {link} on this machine");
                    return 8;
                }
                _shares.Add(name, new Share
                {
                    Name = name,
                    Path = Disk.Normalize(path),
                    Description = parameters.Get("Description") as string,
                    Type = 0,
                    MaximumAllowed = parameters.Get("MaximumAllowed") as uint?,
                    Link = link
                });
                Log($"shared {Disk.Normalize(path)} as \\\\{Name}\\{name} (reachable here as {link})");
                return 0;
            }
        }

        /// <summary>Win32_Share.Delete: 0 success, 25 share not found.</summary>
        private uint DeleteShare(string name)
        {
            lock (Sync)
            {
                Share share;
                if (!_shares.TryGetValue(name, out share))
                    return 25;
                if (share.Link != null)
                    Disk.Unmount(share.Link);
                _shares.Remove(name);
                Log($"removed the share \\\\{Name}\\{name}");
                return 0;
            }
        }

        private void UnmountShares()
        {
            lock (Sync)
            {
                foreach (var share in _shares.Values.Where(s => s.Link != null))
                    Disk.Unmount(share.Link);
            }
        }

        private static string HiveName(object hDefKey)
        {
            // StdRegProv's default hive is HKEY_LOCAL_MACHINE.
            switch (hDefKey as uint? ?? 0x80000002)
            {
                case 0x80000000: return "HKEY_CLASSES_ROOT";
                case 0x80000001: return "HKEY_CURRENT_USER";
                case 0x80000002: return "HKEY_LOCAL_MACHINE";
                case 0x80000003: return "HKEY_USERS";
                case 0x80000005: return "HKEY_CURRENT_CONFIG";
                default: return null;
            }
        }

        private static string KeyPath(Dictionary<string, object> parameters)
        {
            var hive = HiveName(parameters.Get("hDefKey"));
            if (hive == null)
                return null;
            var subKey = (parameters.Get("sSubKeyName") as string ?? string.Empty).Trim('\\');
            return subKey.Length == 0 ? hive : hive + "\\" + subKey;
        }

        /// <summary>StdRegProv.CreateKey: creates the key and the keys above it; 0 success, 6 invalid hive.</summary>
        private uint CreateKey(Dictionary<string, object> parameters)
        {
            var path = KeyPath(parameters);
            if (path == null)
                return 6;
            lock (Sync)
                CreateKey(path);
            return 0;
        }

        private void CreateKey(string path)
        {
            var parts = path.Split('\\');
            for (var i = 1; i <= parts.Length; i++)
            {
                var key = string.Join("\\", parts.Take(i));
                if (!_registry.ContainsKey(key))
                    _registry.Add(key, new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase));
            }
        }

        /// <summary>0 success, 2 key or value not found, 6 invalid hive.</summary>
        private uint GetValue(Dictionary<string, object> parameters, out object value)
        {
            value = null;
            var path = KeyPath(parameters);
            if (path == null)
                return 6;
            lock (Sync)
            {
                Dictionary<string, object> key;
                if (!_registry.TryGetValue(path, out key) || !key.TryGetValue(parameters.Get("sValueName") as string ?? string.Empty, out value))
                    return 2;
            }
            return 0;
        }

        /// <summary>0 success, 2 key not found, 6 invalid hive.</summary>
        private uint SetValue(Dictionary<string, object> parameters, object value)
        {
            var path = KeyPath(parameters);
            if (path == null)
                return 6;
            lock (Sync)
            {
                Dictionary<string, object> key;
                if (!_registry.TryGetValue(path, out key))
                    return 2;
                key[parameters.Get("sValueName") as string ?? string.Empty] = value;
            }
            return 0;
        }

        /// <summary>The folders, program files, registry keys, shares, processes and services a freshly installed
        /// Windows computer has (of those the deploy looks at).</summary>
        private void PrepareSystem()
        {
            foreach (var folder in new[] { SystemFolder, WindowsFolder + @"\TEMP", @"C:\Program Files" })
                Directory.CreateDirectory(Disk.ToLocal(folder));
            foreach (var account in Accounts)
                Directory.CreateDirectory(Disk.ToLocal($@"C:\Users\{account.Name}\AppData\Local\Temp"));
            foreach (var program in new[] { "cmd.exe", "attrib.exe", "msiexec.exe" })
                WriteProgramFile(SystemFolder + "\\" + program);

            foreach (var key in new[] { @"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows\CurrentVersion", @"HKEY_LOCAL_MACHINE\SOFTWARE\Policies\Microsoft\Windows",
                                        @"HKEY_LOCAL_MACHINE\SYSTEM\CurrentControlSet\Services", @"HKEY_CURRENT_USER\Software", @"HKEY_USERS", @"HKEY_CLASSES_ROOT", @"HKEY_CURRENT_CONFIG" })
                CreateKey(key);

            _shares.Add("ADMIN$", new Share { Name = "ADMIN$", Path = WindowsFolder, Description = "Remote Admin", Type = 0x80000000 });
            _shares.Add("C$", new Share { Name = "C$", Path = @"C:\", Description = "Default share", Type = 0x80000000 });
            _shares.Add("IPC$", new Share { Name = "IPC$", Path = string.Empty, Description = "Remote IPC", Type = 0x80000003 });

            PrepareProcesses();
        }

        /// <summary>A program file of the stand-in: the program itself is run by this computer (Programs.cs).</summary>
        private void WriteProgramFile(string windowsPath)
        {
            var local = Disk.ToLocal(windowsPath);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(local));
            if (!File.Exists(local))
                File.WriteAllText(local, $"{System.IO.Path.GetFileName(local)} of the Windows computer stand-in {Name}: run by WindowsComputer.exe" + System.Environment.NewLine);
        }
    }

    internal static class DictionaryExtensions
    {
        public static object Get(this Dictionary<string, object> values, string name)
        {
            object value;
            return values.TryGetValue(name, out value) ? value : null;
        }
    }
}
