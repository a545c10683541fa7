// Stand-in for the processes, services and programs of a remote Windows computer: Win32_Process.Create starts a
// program of this computer (cmd /c md, attrib, msiexec /i, the installed CommService.exe) as a process that is listed
// while it runs; the services are those of the system and of the installed anti-malware client. Installing the client
// (msiexec /i ... commservice=1 authinfo=Package.dat) registers and starts its protection service (a2AntiMalware) and
// its communication service (ValdevexCommService), which runs stubs/ManagedClient with the package's certificate and
// settings, restarting it when it ends, as a service's recovery does.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace WindowsComputer
{
    internal sealed class RemoteProcess
    {
        public uint Id;
        public string Name;
        public string CommandLine;
        public string ExecutablePath;
        public uint ParentId;
    }

    internal sealed class Service
    {
        public string Name;
        public string DisplayName;
        public string PathName;
        public string StartMode = "Auto";
        public string State = "Stopped";
        public RemoteProcess Process;
        public Action<Service, CancellationToken> Body;
        public CancellationTokenSource Stopping;
        public Thread Thread;
    }

    internal sealed partial class Computer
    {
        public const string ProtectionService = "a2AntiMalware";
        public const string CommunicationService = "ValdevexCommService";
        public const string InstallFolder = @"C:\Program Files\Ralnetro\Anti-Malware";
        public const string ProductName = "Ralnetro Anti-Malware";

        private readonly Dictionary<uint, RemoteProcess> _processes = new Dictionary<uint, RemoteProcess>();
        private readonly Dictionary<string, Service> _services = new Dictionary<string, Service>(StringComparer.OrdinalIgnoreCase);
        private uint _nextProcessId = 1000;
        private uint _servicesProcessId;
        private uint _wmiProcessId;

        private void PrepareProcesses()
        {
            AddProcess(0, "System Idle Process", null, null, 0);
            AddProcess(4, "System", null, null, 0);
            foreach (var name in new[] { "smss.exe", "csrss.exe", "wininit.exe", "services.exe", "lsass.exe", "svchost.exe", "WmiPrvSE.exe" })
            {
                var process = AddProcess(NextProcessId(), name, SystemFolder + "\\" + name, SystemFolder + "\\" + name, 4);
                if (name == "services.exe")
                    _servicesProcessId = process.Id;
                if (name == "WmiPrvSE.exe")
                    _wmiProcessId = process.Id;
            }
            foreach (var name in new[] { "RpcSs", "Winmgmt", "LanmanServer" })
                _services.Add(name, new Service { Name = name, DisplayName = name, PathName = SystemFolder + @"\svchost.exe -k netsvcs", State = "Running" });
            _services.Add("msiserver", new Service { Name = "msiserver", DisplayName = "Windows Installer", PathName = SystemFolder + @"\msiexec.exe /V", StartMode = "Manual" });
        }

        private uint NextProcessId()
        {
            return _nextProcessId += 4;
        }

        private RemoteProcess AddProcess(uint id, string name, string commandLine, string executablePath, uint parentId)
        {
            var process = new RemoteProcess { Id = id, Name = name, CommandLine = commandLine, ExecutablePath = executablePath, ParentId = parentId };
            lock (Sync)
                _processes[id] = process;
            return process;
        }

        private void RemoveProcess(RemoteProcess process)
        {
            lock (Sync)
                _processes.Remove(process.Id);
        }

        /// <summary>
        /// Win32_Process.Create: 0 and the new process's id when the program starts; 9 (path not found) when the
        /// program or the folder does not exist; 8 (unknown failure) for a program file this stand-in cannot run.
        /// </summary>
        private uint CreateProcess(string commandLine, string currentDirectory, Account account, out uint? processId)
        {
            processId = null;
            var arguments = SplitArguments(commandLine ?? string.Empty);
            if (arguments.Count == 0)
                return 21;
            var folder = string.IsNullOrEmpty(currentDirectory) ? SystemFolder : Disk.Normalize(currentDirectory);
            var localFolder = Disk.ToLocal(folder);
            if (localFolder == null || !Directory.Exists(localFolder))
                return 9;

            var program = FindProgram(arguments[0], folder);
            if (program == null)
                return 9;
            Func<List<string>, string, int> run;
            switch (Path.GetFileName(program.Replace('\\', '/')).ToLowerInvariant())
            {
                case "cmd.exe": run = RunCmd; break;
                case "attrib.exe": run = RunAttrib; break;
                case "msiexec.exe": run = RunMsiexec; break;
                case "commservice.exe": run = RunCommService; break;
                default:
                    Log($"cannot run {program}: not a program of this stand-in");
                    return 8;
            }

            var process = AddProcess(NextProcessId(), Path.GetFileName(program.Replace('\\', '/')), commandLine, program, _wmiProcessId);
            processId = process.Id;
            // The account only shows in the log: the program runs as this program's own user,
            // while Win32_Process.Create runs it under the calling account.
            Log($"{account.Name} started process {process.Id}: {commandLine} (in {folder})");
            new Thread(() =>
            {
                int exitCode;
                try
                {
                    exitCode = run(arguments.Skip(1).ToList(), folder);
                }
                catch (Exception e)
                {
                    Log($"process {process.Id} ({process.Name}) failed: {e.Message}");
                    exitCode = 1;
                }
                RemoveProcess(process);
                Log($"process {process.Id} ({process.Name}) exited with code {exitCode}");
            }) { IsBackground = true }.Start();
            return 0;
        }

        /// <summary>The program file a command names: as given (relative to the current folder), else in the system
        /// folders, with ".exe" added when it has no extension.</summary>
        private string FindProgram(string name, string folder)
        {
            var candidates = new List<string> { name };
            if (!Path.GetFileName(name.Replace('\\', '/')).Contains("."))
                candidates.Add(name + ".exe");
            // Only the current, system and Windows folders are searched, and only ".exe" is tried
            // as an added extension; CreateProcess, which Win32_Process.Create uses, also searches
            // the folders of PATH.
            var folders = Disk.IsAbsolute(name) || name.Contains("\\") || name.Contains("/")
                ? new[] { folder }
                : new[] { folder, SystemFolder, WindowsFolder };
            foreach (var candidate in candidates)
            foreach (var f in folders)
            {
                var path = Disk.Combine(f, candidate);
                var local = Disk.ToLocal(path);
                if (local != null && File.Exists(local))
                    return path;
            }
            return null;
        }

        /// <summary>Windows command-line splitting: spaces separate, double quotes group.</summary>
        private static List<string> SplitArguments(string commandLine)
        {
            // A backslash never escapes a quote in this stub, unlike the usual Windows rules
            // (CommandLineToArgvW), where \" gives a literal quote inside an argument.
            var result = new List<string>();
            var current = new StringBuilder();
            bool quoted = false, any = false;
            foreach (var c in commandLine)
            {
                if (c == '"')
                {
                    quoted = !quoted;
                    any = true;
                }
                else if (char.IsWhiteSpace(c) && !quoted)
                {
                    if (any) result.Add(current.ToString());
                    current.Clear();
                    any = false;
                }
                else
                {
                    current.Append(c);
                    any = true;
                }
            }
            if (any) result.Add(current.ToString());
            return result;
        }

        /// <summary>cmd [/e:on ...] /c|/k md|mkdir "folder" or rd|rmdir [/s] [/q] "folder": other commands are not
        /// recognized (exit code 1).</summary>
        private int RunCmd(List<string> arguments, string folder)
        {
            var command = arguments.SkipWhile(a => !a.Equals("/c", StringComparison.OrdinalIgnoreCase) && !a.Equals("/k", StringComparison.OrdinalIgnoreCase)).Skip(1).ToList();
            // Without /c or /k this stub ends at once with exit code 0, where cmd would start an
            // interactive shell and wait for commands.
            if (command.Count == 0)
                return 0;
            switch (command[0].ToLowerInvariant())
            {
                case "md":
                case "mkdir":
                    if (command.Count < 2)
                        return 1;
                    // Only the first folder named is created here; cmd's md creates every folder
                    // it is given.
                    var local = Disk.ToLocal(Disk.Combine(folder, command[1]));
                    if (local == null || Directory.Exists(local) || File.Exists(local))
                        return 1;
                    Directory.CreateDirectory(local);
                    return 0;
                case "rd":
                case "rmdir":
                    var path = command.Skip(1).LastOrDefault(a => !a.StartsWith("/", StringComparison.Ordinal));
                    var target = path == null ? null : Disk.ToLocal(Disk.Combine(folder, path));
                    if (target == null || !Directory.Exists(target))
                        return 1;
                    Directory.Delete(target, command.Any(a => a.Equals("/s", StringComparison.OrdinalIgnoreCase)));
                    return 0;
                default:
                    Log($"'{command[0]}' is not recognized as an internal or external command");
                    return 1;
            }
        }

        /// <summary>attrib [+h|-h|+r|-r|+s|-s|+a|-a ...] path: only the hidden attribute is kept.</summary>
        private int RunAttrib(List<string> arguments, string folder)
        {
            var path = arguments.LastOrDefault(a => !a.StartsWith("+", StringComparison.Ordinal) && !a.StartsWith("-", StringComparison.Ordinal) && !a.StartsWith("/", StringComparison.Ordinal));
            // Without a path this stub lists nothing and ends with 0, while attrib prints the
            // attributes of the files in the current folder.
            if (path == null)
                return 0;
            var windowsPath = Disk.Combine(folder, path);
            var local = Disk.ToLocal(windowsPath);
            if (local == null || (!File.Exists(local) && !Directory.Exists(local)))
                return 1;
            lock (Sync)
            {
                // The read-only, system and archive switches are accepted but change nothing in
                // this stub, unlike attrib, which sets or clears those attributes.
                if (arguments.Any(a => a.Equals("+h", StringComparison.OrdinalIgnoreCase)))
                    _hidden.Add(windowsPath);
                if (arguments.Any(a => a.Equals("-h", StringComparison.OrdinalIgnoreCase)))
                    _hidden.Remove(windowsPath);
            }
            return 0;
        }

        /// <summary>
        /// msiexec /i package [/quiet|/qn] [PROPERTY=value ...] [/l*v log]: installs the anti-malware client. Exit codes
        /// as Windows Installer's: 0 success, 1619 the package cannot be opened, 1603 fatal error (here: commservice=1
        /// without the authinfo package), 1639 invalid command line.
        /// </summary>
        private int RunMsiexec(List<string> arguments, string folder)
        {
            string package = null, logFile = null;
            var properties = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            for (var i = 0; i < arguments.Count; i++)
            {
                var argument = arguments[i];
                if (argument.Equals("/i", StringComparison.OrdinalIgnoreCase) && i + 1 < arguments.Count)
                    package = arguments[++i];
                else if (argument.StartsWith("/l", StringComparison.OrdinalIgnoreCase) && i + 1 < arguments.Count)
                    logFile = arguments[++i];
                else if (!argument.StartsWith("/", StringComparison.Ordinal) && argument.Contains("="))
                    properties[argument.Substring(0, argument.IndexOf('='))] = argument.Substring(argument.IndexOf('=') + 1);
            }

            var log = new StringBuilder();
            Action<string> write = line =>
            {
                log.AppendLine($"MSI (s) ({DateTime.Now:HH:mm:ss:fff}): {line}");
                Log("msiexec: " + line);
            };
            var localLog = logFile == null ? null : Disk.ToLocal(Disk.Combine(folder, logFile));
            try
            {
                log.AppendLine($"=== Verbose logging started: {DateTime.Now:dd.MM.yyyy  HH:mm:ss}  Calling process: {SystemFolder}\\msiexec.exe ===");
                if (package == null)
                {
                    write("Error 1639. Invalid command line argument.");
                    return 1639;
                }
                var packagePath = Disk.Combine(folder, package);
                var localPackage = Disk.ToLocal(packagePath);
                // Any existing file is taken as the package in this stub; Windows Installer
                // answers 1620 for a file that is not a valid installation package.
                if (localPackage == null || !File.Exists(localPackage))
                {
                    write($"Error 1619. This installation package could not be opened: {packagePath}");
                    return 1619;
                }

                string localAuthInfo = null;
                var withCommService = properties.TryGetValue("COMMSERVICE", out var commService) && commService == "1";
                if (withCommService)
                {
                    string authInfo;
                    properties.TryGetValue("AUTHINFO", out authInfo);
                    localAuthInfo = string.IsNullOrEmpty(authInfo) ? null : Disk.ToLocal(Disk.Combine(folder, authInfo));
                    if (localAuthInfo == null || !File.Exists(localAuthInfo))
                    {
                        write($"Error 1603. The communication service needs its authinfo package, which was not found: {authInfo}");
                        return 1603;
                    }
                }

                write($"Product: {ProductName} -- installing from {packagePath}");
                WriteProgramFile(InstallFolder + @"\a2service.exe");
                WriteProgramFile(InstallFolder + @"\CommService.exe");
                InstallService(ProtectionService, ProductName, $"\"{InstallFolder}\\a2service.exe\"", RunProtection);
                if (withCommService)
                    InstallCommunicationService(localAuthInfo);
                write($"Product: {ProductName} -- Installation completed successfully.");
                return 0;
            }
            finally
            {
                if (localLog != null && Directory.Exists(Path.GetDirectoryName(localLog)))
                    File.AppendAllText(localLog, log.ToString());
            }
        }

        /// <summary>CommService.exe /install /silent NAME /authinfo=package, or /uninstall /silent NAME.</summary>
        private int RunCommService(List<string> arguments, string folder)
        {
            var name = arguments.FirstOrDefault(a => !a.StartsWith("/", StringComparison.Ordinal)) ?? CommunicationService;
            if (arguments.Any(a => a.Equals("/uninstall", StringComparison.OrdinalIgnoreCase)))
            {
                DeleteService(name);
                return 0;
            }
            if (!arguments.Any(a => a.Equals("/install", StringComparison.OrdinalIgnoreCase)))
                return 1;
            var authInfo = arguments.FirstOrDefault(a => a.StartsWith("/authinfo=", StringComparison.OrdinalIgnoreCase))?.Substring("/authinfo=".Length);
            var localAuthInfo = string.IsNullOrEmpty(authInfo) ? null : Disk.ToLocal(Disk.Combine(folder, authInfo));
            if (localAuthInfo == null || !File.Exists(localAuthInfo))
            {
                Log($"CommService: the authinfo package {authInfo} was not found");
                return 2;
            }
            InstallCommunicationService(localAuthInfo);
            return 0;
        }

        private void InstallCommunicationService(string localAuthInfo)
        {
            var package = Disk.ToLocal(InstallFolder + @"\Package.dat");
            File.Copy(localAuthInfo, package, true);
            InstallService(CommunicationService, "Ralnetro Communication Service", $"\"{InstallFolder}\\CommService.exe\"", RunCommunication);
        }

        private void InstallService(string name, string displayName, string pathName, Action<Service, CancellationToken> body)
        {
            DeleteService(name);
            var service = new Service { Name = name, DisplayName = displayName, PathName = pathName, Body = body };
            lock (Sync)
                _services.Add(name, service);
            Log($"installed the service {name} ({pathName})");
            StartService(service);
        }

        private void StartService(Service service)
        {
            var executable = service.PathName.Trim('"');
            service.Process = AddProcess(NextProcessId(), Path.GetFileName(executable.Replace('\\', '/')), service.PathName, executable, _servicesProcessId);
            service.Stopping = new CancellationTokenSource();
            service.State = "Running";
            var token = service.Stopping.Token;
            service.Thread = new Thread(() =>
            {
                service.Body(service, token);
                RemoveProcess(service.Process);
                service.State = "Stopped";
            }) { IsBackground = true, Name = service.Name };
            service.Thread.Start();
        }

        private void StopService(Service service)
        {
            // The system's own services are not run by this stand-in and keep running.
            if (service.State != "Running" || service.Stopping == null)
                return;
            service.State = "Stop Pending";
            service.Stopping.Cancel();
            service.Thread.Join(TimeSpan.FromSeconds(15));
            service.State = "Stopped";
            Log($"stopped the service {service.Name}");
        }

        private void DeleteService(string name)
        {
            Service service;
            lock (Sync)
            {
                if (!_services.TryGetValue(name, out service))
                    return;
            }
            StopService(service);
            lock (Sync)
                _services.Remove(name);
            Log($"deleted the service {name}");
        }

        private void StopServices()
        {
            List<Service> services;
            lock (Sync)
                services = _services.Values.ToList();
            foreach (var service in services)
                StopService(service);
        }

        /// <summary>The protection service: the scanning engine is not played here (the managed client stand-in
        /// answers for the whole product); it runs until stopped.</summary>
        private void RunProtection(Service service, CancellationToken stopping)
        {
            stopping.WaitHandle.WaitOne();
        }

        /// <summary>The communication service: runs the managed client with the installed package; when the client
        /// ends, starts it again after 10 seconds, until the service is stopped.</summary>
        private void RunCommunication(Service service, CancellationToken stopping)
        {
            var package = Disk.ToLocal(InstallFolder + @"\Package.dat");
            var isMono = Type.GetType("Mono.Runtime") != null;
            while (!stopping.IsCancellationRequested)
            {
                var arguments = $"--package \"{package}\" --name \"{Name}\" --domain \"{Domain}\" --os \"{OsCaption} {OsVersion}\"";
                var start = new ProcessStartInfo
                {
                    FileName = isMono ? "mono" : ClientProgram,
                    Arguments = isMono ? $"\"{ClientProgram}\" {arguments}" : arguments,
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    RedirectStandardInput = true
                };
                Process client;
                try
                {
                    client = Process.Start(start);
                }
                catch (Exception e)
                {
                    Log($"[{service.Name}] cannot start the managed client {ClientProgram}: {e.Message}");
                    return;
                }
                Log($"[{service.Name}] started the managed client (local process {client.Id}): {ClientProgram} {arguments}");
                client.OutputDataReceived += (s, e) => { if (e.Data != null) Log($"[{service.Name}] {e.Data}"); };
                client.ErrorDataReceived += (s, e) => { if (e.Data != null) Log($"[{service.Name}] {e.Data}"); };
                client.BeginOutputReadLine();
                client.BeginErrorReadLine();
                using (client)
                {
                    while (!client.WaitForExit(500))
                    {
                        if (!stopping.IsCancellationRequested)
                            continue;
                        try
                        {
                            client.Kill();
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        client.WaitForExit(5000);
                        return;
                    }
                    Log($"[{service.Name}] the managed client ended with code {client.ExitCode}; the service starts it again in 10 seconds");
                }
                stopping.WaitHandle.WaitOne(TimeSpan.FromSeconds(10));
            }
        }
    }
}
