/*
 * Runs the GarnoTro tool's EXPORT command against a server shared by the tests through
 * ServerFixture, with each run in a runner folder of its own. The first test checks the written
 * CSV against the server's own computer list, which it reads over a proxy connection. The other
 * two check the outcome when the password is wrong, and the exit code when the target folder does
 * not exist.
 */
using System;
using System.Globalization;
using System.IO;
using BranoMex.Common;
using Ralnetro.Tests.Server;
using Xunit;

namespace Ralnetro.Tests.GarnoTro
{
    /// <summary>
    /// GarnoTro.exe against a server started in the test (ServerFixture, free loopback ports).
    /// </summary>
    public class ExportAgainstServerTests : IClassFixture<ServerFixture>
    {
        /// <summary>
        /// The first line of the export must equal this text exactly, column for column, so any
        /// added, renamed or reordered column makes the first test fail.
        /// </summary>
        private const string Header =
            "ID,Computer name,IP,Domain/Workgroup,Is Domain,OS,Managed,Last connected,Version,License,Protection," +
            "Surf Protection,File Guard,Behavior Blocker,Last update,Last scan,Last alert,Computer policy,Last user," +
            "User permissions,Status,Issues,Edited,Findings in last 30 days";

        private readonly ServerFixture _fixture;

        public ExportAgainstServerTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// A header line, then one line per computer the server knows (none on an empty server).
        /// </summary>
        [Fact]
        public void ExportWritesAHeaderAndOneLinePerComputer()
        {
            using (var proxy = _fixture.CreateProxy())
            using (var runner = new GarnoTroRunner(_fixture.TcpPort, _fixture.HttpPort))
            {
                var target = Path.Combine(runner.Folder, "computers.csv");
                var output = runner.Run("EXPORT", "PASSWORD=admin", "TARGETFILE=" + target);

                Assert.True(File.Exists(target), output);
                var lines = File.ReadAllLines(target);
                Assert.Equal(Header, lines[0]);

                // Logs in as admin/admin, the same password the tool was given, so the proxy sees
                // the computers that the export wrote.
                Assert.True(proxy.Connect(new IdentificationInfo { Login = new Login("admin"), Password = new Password("admin") },
                                          CultureInfo.GetCultureInfo("en-US")));
                var computers = proxy.Executor.Execute(s => s.GetComputers(null));
                // One line per computer plus the header: on an empty server the file holds the
                // header line alone, so lines.Length is 1.
                Assert.Equal(computers.Count + 1, lines.Length);
                foreach (var computer in computers)
                {
                    // Each computer's line must begin with its id and host name followed by a
                    // comma, matching the first two columns of the header.
                    Assert.Contains(lines, l => l.StartsWith(computer.ComputerId + "," + computer.HostName + ",", StringComparison.Ordinal));
                }
            }
        }

        [Fact]
        public void WrongPasswordIsReported()
        {
            using (var runner = new GarnoTroRunner(_fixture.TcpPort, _fixture.HttpPort))
            {
                var output = runner.Run("EXPORT", "PASSWORD=not-the-password", "TARGETFILE=" + Path.Combine(runner.Folder, "c.csv"));

                Assert.Contains("Authentication failed", output);
                // The failed login must stop the tool before it creates the target file.
                Assert.False(File.Exists(Path.Combine(runner.Folder, "c.csv")));
            }
        }

        /// <summary>
        /// A command that fails with an error of its own (here the target folder is missing) ends the tool with -1.
        /// </summary>
        [Fact]
        public void FailedExportEndsWithAnErrorExitCode()
        {
            using (var runner = new GarnoTroRunner(_fixture.TcpPort, _fixture.HttpPort))
            {
                var output = runner.Run("EXPORT", "PASSWORD=admin", "TARGETFILE=" + Path.Combine(runner.Folder, "missing", "c.csv"));

                Assert.Contains("DirectoryNotFoundException", output);
                // Only the low byte is compared, so that -1 counts on every platform: on Windows
                // it is 0xFFFFFFFF, whose low byte is 0xFF, and where only 8 bits of an exit code
                // survive it arrives as 255.
                Assert.Equal(255, runner.ExitCode & 0xFF);
            }
        }
    }
}
