/*
 * Prepares a throwaway copy of the built GarnoTro tool so that tests can run it against chosen
 * local ports and read what it prints. The constructor finds the repository's bin folder, copies
 * the executable into a new temp folder (with its DLLs when not on Mono), and rewrites two
 * addresses in the copied config. Run then starts that copy, waits for it to end and records
 * ExitCode. Dispose deletes the folder, and Run may be called any number of times before that.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;

namespace Ralnetro.Tests.GarnoTro
{
    /// <summary>
    /// Runs the built bin/GarnoTro.exe (through mono when the tests run on Mono) from a folder of
    /// its own, so that its configuration file, which CONFIG writes, is the test's: serviceAddress
    /// and streamAddress point at the given ports on localhost.
    /// </summary>
    internal sealed class GarnoTroRunner : IDisposable
    {
        /// <summary>
        /// The Mono.Runtime type exists only under Mono, so this decides both how Run launches the
        /// tool and whether the constructor copies libraries.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private readonly string _binFolder;

        public string Folder { get; }

        public string ExePath => Path.Combine(Folder, "GarnoTro.exe");

        public string ConfigPath => ExePath + ".config";

        public GarnoTroRunner(int tcpPort, int httpPort)
        {
            _binFolder = Path.Combine(FindRepositoryRoot(), "bin");
            Folder = Path.Combine(Path.GetTempPath(), "GarnoTroTests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);

            File.Copy(Path.Combine(_binFolder, "GarnoTro.exe"), ExePath);
            // On Mono the DLLs stay in bin, and Run points MONO_PATH there instead.
            if (!IsMono)
            {
                foreach (var library in Directory.GetFiles(_binFolder, "*.dll"))
                {
                    File.Copy(library, Path.Combine(Folder, Path.GetFileName(library)));
                }
            }

            var config = XDocument.Load(Path.Combine(_binFolder, "GarnoTro.exe.config"));
            var settings = config.Root.Element("appSettings").Elements("add").ToList();
            settings.Single(e => (string)e.Attribute("key") == "serviceAddress")
                    .SetAttributeValue("value", $"net.tcp://localhost:{tcpPort}/EnterpriseService");
            settings.Single(e => (string)e.Attribute("key") == "streamAddress")
                    .SetAttributeValue("value", $"http://localhost:{httpPort}/EnterpriseStreamService");
            config.Save(ConfigPath);
        }

        /// <summary>
        /// A runner whose server address has nothing listening.
        /// </summary>
        public static GarnoTroRunner WithoutServer() => new GarnoTroRunner(FreePort(), FreePort());

        /// <summary>The exit code of the last run.</summary>
        public int ExitCode { get; private set; }

        /// <summary>
        /// Runs the tool with the given arguments and returns its standard output and error.
        /// </summary>
        public string Run(params string[] args)
        {
            // Quote wraps only arguments containing a space, quote or tab, so a b"c becomes "a
            // b\"c".
            var arguments = string.Join(" ", args.Select(Quote));
            var start = new ProcessStartInfo
            {
                FileName = IsMono ? "mono" : ExePath,
                Arguments = IsMono ? Quote(ExePath) + " " + arguments : arguments,
                WorkingDirectory = Folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true
            };
            if (IsMono)
            {
                start.EnvironmentVariables["MONO_PATH"] = _binFolder;
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
            }

            using (var process = Process.Start(start))
            {
                // With stdin closed at once, a read of input gets end of stream rather than
                // waiting until the timeout.
                process.StandardInput.Close();
                // Both streams are drained while the process runs, so output filling a pipe cannot
                // stall the tool before WaitForExit returns.
                var error = process.StandardError.ReadToEndAsync();
                var output = process.StandardOutput.ReadToEndAsync();
                // The limit is 180000 ms, which is three minutes.
                if (!process.WaitForExit(180000))
                {
                    process.Kill();
                    throw new TimeoutException("GarnoTro " + arguments + " did not end");
                }
                ExitCode = process.ExitCode;
                // Standard error is appended after all of standard output, not interleaved with
                // it.
                return output.Result + error.Result;
            }
        }

        public void Dispose()
        {
            // An IOException from deleting the folder is ignored, so a file still held open does
            // not fail the test. Other exceptions still propagate.
            try
            {
                Directory.Delete(Folder, true);
            }
            catch (IOException)
            {
            }
        }

        private static string Quote(string argument) =>
            argument.IndexOfAny(new[] { ' ', '"', '\t' }) < 0 ? argument : "\"" + argument.Replace("\"", "\\\"") + "\"";

        private static int FreePort()
        {
            // Port 0 lets the OS pick a free port. The listener is stopped before returning, so
            // nothing listens there, which WithoutServer relies on.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepositoryRoot()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test's base directory to the first folder holding Ralnetro.sln,
            // and throws if the file system root is passed without finding it.
            while (directory != null && !File.Exists(Path.Combine(directory.FullName, "Ralnetro.sln")))
            {
                directory = directory.Parent;
            }

            return directory?.FullName ?? throw new DirectoryNotFoundException("Ralnetro.sln not found above the test folder");
        }
    }
}
