using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Ralnetro.Tests.WinEventLog
{
    public class EventLogToolTests
    {
        private static void Run(string logFolder, params string[] args)
        {
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BranoMex.WinEventLog.exe");
            var info = new ProcessStartInfo("mono", "\"" + exe + "\" " + string.Join(" ", args))
            {
                UseShellExecute = false
            };
            // Mono's event log then keeps each log as files in a folder under logFolder, so the
            // test can inspect them on disk.
            info.EnvironmentVariables["MONO_EVENTLOG_TYPE"] = "local:" + logFolder;
            using (var process = Process.Start(info))
            {
                // A hung tool fails the test after 60 s instead of blocking the run. The exit code
                // is not checked.
                Assert.True(process.WaitForExit(60000));
            }
        }

        [Fact]
        public void CreateWritesAnEntryAndDeleteRemovesLogAndSource()
        {
            var folder = Path.Combine(Path.GetTempPath(), "ralnetro-el-" + Guid.NewGuid().ToString("N"));

            // Without a log name, /create must not make the RalnetroTest log.
            Run(folder, "/create");
            Assert.False(Directory.Exists(Path.Combine(folder, "RalnetroTest")));

            Run(folder, "/create", "RalnetroTest");
            var log = Path.Combine(folder, "RalnetroTest");
            // The source appears as a folder of the same name inside its log's folder.
            Assert.True(Directory.Exists(Path.Combine(log, "RalnetroTest")));
            Assert.Contains("written for test purpose", File.ReadAllText(Directory.GetFiles(log, "*.log")[0]));

            Run(folder, "/delete", "RalnetroTest");
            Assert.False(Directory.Exists(log));
        }
    }
}
