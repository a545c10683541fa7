// Stand-in for a remote Windows computer on the network, for the server's deploy and uninstall over WMI: starts the
// computer (Computer.cs), registers it under its name, and runs until Ctrl+C, SIGTERM or the end of standard input;
// then its services (and the managed client they run) stop, its shares go and its name leaves the network.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace WindowsComputer
{
    public static class Program
    {
        private const string Usage =
@"WindowsComputer.exe: a remote Windows computer that answers the server's WMI calls (deploy, uninstall).

  --name NAME             computer name (required), e.g. PC1
  --domain NAME           its workgroup or domain (default WORKGROUP)
  --user NAME:PASSWORD    a local administrator account; repeatable (default admin:admin)
  --root DIR              the computer's disk: DIR/C is drive C: (default: WindowsComputer-NAME in the temporary folder)
  --os-caption TEXT       Win32_OperatingSystem.Caption (default Microsoft Windows 10 Pro)
  --os-version V          Win32_OperatingSystem.Version (default 10.0.19045)
  --architecture TEXT     Win32_OperatingSystem.OSArchitecture (default 64-bit)
  --network-root DIR      where its shares appear to this machine, as DIR/NAME/share (default /, which is where Mono
                          with MONO_IOMAP=all opens \\NAME\share)
  --client PATH           the managed client the installed communication service runs (default ManagedClient.exe
                          beside this program)

The computer registers its endpoint in the folder WMI_NETWORK (default WMI-network in the temporary folder), where
the server's WMI (stubs/WMI) looks it up by name.";

        public static int Main(string[] args)
        {
            string name = null, domain = "WORKGROUP", root = null, caption = "Microsoft Windows 10 Pro", version = "10.0.19045", architecture = "64-bit";
            string networkRoot = "/", client = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ManagedClient.exe");
            var accounts = new List<Account>();
            try
            {
                for (var i = 0; i < args.Length; i++)
                {
                    var option = args[i];
                    Func<string> value = () =>
                    {
                        if (++i >= args.Length) throw new ArgumentException(option + " needs a value");
                        return args[i];
                    };
                    switch (option.ToLowerInvariant())
                    {
                        case "--name": name = value(); break;
                        case "--domain": domain = value(); break;
                        case "--user":
                            var user = value();
                            var colon = user.IndexOf(':');
                            if (colon <= 0) throw new ArgumentException("--user takes NAME:PASSWORD");
                            accounts.Add(new Account { Name = user.Substring(0, colon), Password = user.Substring(colon + 1) });
                            break;
                        case "--root": root = value(); break;
                        case "--os-caption": caption = value(); break;
                        case "--os-version": version = value(); break;
                        case "--architecture": architecture = value(); break;
                        case "--network-root": networkRoot = value(); break;
                        case "--client": client = value(); break;
                        default: throw new ArgumentException("unknown option " + option);
                    }
                }
                if (string.IsNullOrEmpty(name))
                    throw new ArgumentException("--name is needed");
            }
            catch (ArgumentException e)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine(Usage);
                return 2;
            }
            if (accounts.Count == 0)
                accounts.Add(new Account { Name = "admin", Password = "admin" });

            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            new Thread(() => { while (Console.In.ReadLine() != null) { } stop.Set(); }) { IsBackground = true }.Start();
            WaitForUnixSignals(stop);

            using (var computer = new Computer(name, domain, accounts, root ?? Path.Combine(Path.GetTempPath(), "WindowsComputer-" + name),
                                               caption, version, architecture, networkRoot, client))
            {
                var endPoint = computer.Start();
                computer.Log($"{caption} {version} ({architecture}), {domain}\\{name}, disk C: at {computer.Disk.Root}/C; WMI at {endPoint} (registered in {WMI.Network.Folder})");
                stop.WaitOne();
                computer.Log("shutting down");
            }
            return 0;
        }

        /// <summary>
        /// Under Mono, SIGTERM (and SIGINT) reach the program only through Mono.Posix's UnixSignal, which is loaded by
        /// name since it exists only there.
        /// </summary>
        private static void WaitForUnixSignals(EventWaitHandle stop)
        {
            if (Type.GetType("Mono.Runtime") == null)
                return;
            var posix = System.Reflection.Assembly.Load("Mono.Posix, Version=4.0.0.0, Culture=neutral, PublicKeyToken=0738eb9f132ed756");
            var signum = posix.GetType("Mono.Unix.Native.Signum", true);
            var unixSignal = posix.GetType("Mono.Unix.UnixSignal", true);
            var signals = Array.CreateInstance(unixSignal, 2);
            signals.SetValue(Activator.CreateInstance(unixSignal, Enum.Parse(signum, "SIGTERM")), 0);
            signals.SetValue(Activator.CreateInstance(unixSignal, Enum.Parse(signum, "SIGINT")), 1);
            var waitAny = unixSignal.GetMethod("WaitAny", new[] { signals.GetType() });
            new Thread(() => { waitAny.Invoke(null, new object[] { signals }); stop.Set(); }) { IsBackground = true }.Start();
        }
    }
}
