using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;

namespace Ralnetro.Tests.WindowsHosts
{
    /// <summary>
    /// Runs bin/WindowsComputer.exe, the stand-in for a remote Windows computer (stubs/WindowsComputer), with a disk
    /// of its own in the temporary folder; it answers WMI once it has written its endpoint line. Disposing ends its
    /// standard input: it stops its services (and the managed client they run) and leaves the network.
    /// </summary>
    internal sealed class WindowsComputerProcess : IDisposable
    {
        /// <summary>
        /// The Mono.Runtime type exists only under Mono, where the executable must be started
        /// through the mono launcher.
        /// </summary>
        private static readonly bool IsMono = Type.GetType("Mono.Runtime") != null;

        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();
        private readonly ManualResetEvent _started = new ManualResetEvent(false);

        public string Name { get; }
        public string Root { get; }

        public string Output
        {
            get
            {
                // Lines arrive on reader threads while a test may read Output, so every access
                // holds the same lock.
                lock (_output)
                    return _output.ToString();
            }
        }

        public WindowsComputerProcess(string name, string domain, params string[] accounts)
        {
            Name = name;
            Root = Path.Combine(Path.GetTempPath(), "WindowsHostsTests-" + Guid.NewGuid().ToString("N"));
            var exe = Path.Combine(FindRepositoryRoot(), "bin", "WindowsComputer.exe");
            // Name and domain are not quoted, so they must not contain spaces.
            var arguments = $"--name {name} --domain {domain} --root \"{Root}\"";
            foreach (var account in accounts)
                arguments += $" --user \"{account}\"";

            _process = Process.Start(new ProcessStartInfo
            {
                FileName = IsMono ? "mono" : exe,
                Arguments = IsMono ? $"\"{exe}\" {arguments}" : arguments,
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Both handlers are attached before reading starts so no early line is missed.
            // Draining both pipes also keeps the child from blocking on a full buffer.
            _process.OutputDataReceived += (s, e) => Append(e.Data);
            _process.ErrorDataReceived += (s, e) => Append(e.Data);
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // The exception text carries everything written so far, to show why start-up stalled.
            if (!_started.WaitOne(TimeSpan.FromSeconds(60)))
                throw new TimeoutException("the Windows computer stand-in did not start: " + Output);
        }

        private void Append(string line)
        {
            // A null line marks the end of that stream.
            if (line == null)
                return;
            lock (_output)
                _output.AppendLine(line);
            // A line on either stream containing "WMI at " counts as started.
            if (line.Contains("WMI at "))
                _started.Set();
        }

        public void Dispose()
        {
            try
            {
                // Closing standard input is the stop signal. Kill only after 30 s without exit.
                _process.StandardInput.Close();
                if (!_process.WaitForExit(30000))
                    _process.Kill();
            }
            finally
            {
                _process.Dispose();
                try
                {
                    // The folder is removed only once the process is gone. A locked file leaves it
                    // behind rather than failing Dispose.
                    Directory.Delete(Root, true);
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// Walks up from the test output folder to the one holding Ralnetro.sln, and throws if none
        /// does.
        /// </summary>
        private static string FindRepositoryRoot()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (directory != null && !File.Exists(Path.Combine(directory.FullName, "Ralnetro.sln")))
                directory = directory.Parent;
            return directory?.FullName ?? throw new DirectoryNotFoundException("Ralnetro.sln not found above the test folder");
        }
    }
}
