using System;
using System.Threading;
using BranoMex.Common;

namespace BranoMex.Server.Host
{
    /// <summary>
    /// The server's start: starts and opens the server, then runs until Ctrl+C, SIGTERM or the end
    /// of standard input.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (sender, e) => stop.Set();
            new Thread(() => { while (Console.In.ReadLine() != null) { } stop.Set(); }) { IsBackground = true }.Start();
            WaitForUnixSignals(stop);

            using (var server = new Server(ApplicationInfo.ServerApplicationName))
            {
                server.Start();
                server.Open();
                stop.WaitOne();
            }
        }

        /// <summary>
        /// Under Mono, SIGTERM (and SIGINT) reach the program only through Mono.Posix's UnixSignal,
        /// which is loaded by name since it exists only there.
        /// </summary>
        private static void WaitForUnixSignals(EventWaitHandle stop)
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                return;
            }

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
