using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities;
using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Tasks;
using BranoMex.Server.Feeds;
using Ralnetro.Tests.GarnoTro;
using Ralnetro.Tests.Server;
using Xunit;
using Paths = BranoMex.Common.Paths;

namespace Ralnetro.Tests.WindowsHosts
{
    /// <summary>
    /// The server (ServerFixture) and, in the share folder where the server's installer synchronization puts it,
    /// a stand-in of the anti-malware installer: an MSI database (made with msitools' msibuild) holding only its
    /// ProductVersion; the real one comes from the vendor's feed, which is not reachable here. Installers that were
    /// there before are left as they are.
    /// </summary>
    public sealed class WindowsHostsFixture : IDisposable
    {
        internal const string InstallerVersion = "4.0.1.35";

        private readonly List<string> _installers = new List<string>();

        public ServerFixture Server { get; } = new ServerFixture();

        public WindowsHostsFixture()
        {
            using (var proxy = Server.CreateProxy())
            using (var tools = new TestTools())
            {
                DeployTests.Connect(proxy);
                var configuration = proxy.Executor.Execute(s => s.GetApplicationConfiguration());
                EAMInstallerType installerType;
                Enum.TryParse(configuration[ApplicationConfigEntry.System.EamInstallerType].Value, out installerType);
                var feed = FeedFactory.CreateEAMFeed(tools, configuration[ApplicationConfigEntry.System.EamDownloadFeed].Value, installerType,
                                                     new IniSkin().GetString("eam-filename", "RalnetroAntiMalware"));
                foreach (var action in new[] { UrlActions.download_antimalware_msi_32, UrlActions.download_antimalware_msi_64,
                                               UrlActions.download_antimalware_small_msi_32, UrlActions.download_antimalware_small_msi_64 })
                {
                    var installer = Paths.Combine(ApplicationShortName.Client.GetShareFolder(), Path.GetFileName(feed.GetInstallerFullPath(action, ApplicationShortName.Client)));
                    if (File.Exists(installer))
                        continue;
                    Directory.CreateDirectory(Path.GetDirectoryName(installer));
                    var table = Path.Combine(Path.GetTempPath(), "Property.idt");
                    File.WriteAllText(table, "Property\tValue\ns72\tl0\nProperty\tProperty\nProductVersion\t" + InstallerVersion + "\n");
                    using (var msibuild = Process.Start(new ProcessStartInfo("msibuild", $"\"{installer}\" -i \"{table}\"") { UseShellExecute = false }))
                        msibuild.WaitForExit();
                    _installers.Add(installer);
                }
            }
        }

        public void Dispose()
        {
            _installers.ForEach(File.Delete);
            Server.Dispose();
        }

        private sealed class TestTools : ApplicationTools
        {
            public TestTools()
                : base(new ManualResetEvent(false), ApplicationInfo.CmdApplicationName)
            {
            }
        }
    }

    /// <summary>Run alone: the deployed client connects to the server's SSL daemon on its one fixed port 8082.</summary>
    [CollectionDefinition("WindowsHosts", DisableParallelization = true)]
    public class WindowsHostsCollection : ICollectionFixture<WindowsHostsFixture>
    {
    }

    /// <summary>
    /// The deploy task against the stand-in of a remote Windows computer (stubs/WindowsComputer, reached through the
    /// WMI stand-in stubs/WMI): WMI logon, registry, shared folder, copies over \\NAME\share, msiexec, services, and
    /// the installed client (stubs/ManagedClient with the package's certificate) connecting to the server.
    /// </summary>
    [Collection("WindowsHosts")]
    public class DeployTests
    {
        private readonly WindowsHostsFixture _fixture;

        public DeployTests(WindowsHostsFixture fixture)
        {
            _fixture = fixture;
        }

        internal static void Connect(Proxy proxy)
        {
            Assert.True(proxy.Connect(new IdentificationInfo { Login = new Login("admin"), Password = new Password("admin") }, CultureInfo.GetCultureInfo("en-US")));
        }

        private static string NewComputerName() => "PCT" + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();

        /// <summary>Registers WORKGROUP\name unless the server knows it, runs a task of the operation on it with the remote user admin and the
        /// password, and returns its host job once the job has ended.</summary>
        private static HostJob RunTask(Proxy proxy, Operation operation, string name, string password, out Computer target)
        {
            if (proxy.Executor.Execute(s => s.GetComputer("WORKGROUP", name)) == null)
                proxy.Executor.Execute(s => s.AddNewComputer(@"WORKGROUP\" + name, null, null));
            var computer = target = proxy.Executor.Execute(s => s.GetComputer("WORKGROUP", name));
            Assert.NotNull(computer);

            var arguments = new DeployTaskArguments(operation, new List<OperationArgumentValue>());
            arguments.Targets.Computers = new List<Computer> { computer };
            var task = proxy.Executor.Execute(s => s.CreateDeployTask(arguments));
            var local = new Identification { IdentificationType = ComputerType.Windows, UserName = "user", Password = "pw", DomainName = string.Empty, LogonType = LogonType.LogonNewCredentials };
            var network = new Identification { IdentificationType = ComputerType.Domain, DomainName = "WORKGROUP", UserName = "admin", Password = password, LogonType = LogonType.LogonMessageSend };
            var job = proxy.Executor.Execute(s => s.ExecuteDeployTask(new RunDeployTaskArguments(local, network, task)));

            var watch = Stopwatch.StartNew();
            while (job.State != JobState.Closed && job.State != JobState.Finished && watch.Elapsed < TimeSpan.FromMinutes(5))
            {
                Thread.Sleep(1000);
                var jobId = job.JobId;
                job = proxy.Executor.Execute(s => s.GetJob(jobId));
            }

            return proxy.Executor.Execute(s => s.GetHostJobs(job)).Single();
        }

        /// <summary>The version the console's Deploy and Add-computers wait for: "20" and the installer's ProductVersion,
        /// read through Windows Installer (stubs/WindowsInstaller).</summary>
        [Fact]
        public void DeployInstallerVersionIsReadFromTheInstaller()
        {
            using (var proxy = _fixture.Server.CreateProxy())
            {
                Connect(proxy);
                Assert.Equal("20" + WindowsHostsFixture.InstallerVersion, proxy.Executor.Execute(s => s.GetDeployInstallerVersion()));
            }
        }

        [Fact]
        public void DeployTaskCompletesAndTheComputerIsManaged()
        {
            var name = NewComputerName();
            using (var computer = new WindowsComputerProcess(name, "WORKGROUP", "admin:pw"))
            using (var proxy = _fixture.Server.CreateProxy())
            {
                Connect(proxy);
                Computer target;
                var hostJob = RunTask(proxy, Operation.Deploy, name, "pw", out target);
                Assert.True(hostJob.Result == JobResult.Completed, $"host job {hostJob.State} {hostJob.Result}; the computer said:\n{computer.Output}");

                var properties = proxy.Executor.Execute(s => s.GetAntimalwarePropertiesAllComputers()).Single(p => p.ComputerId == target.ComputerId);
                Assert.Equal(ConnectionStatus.Connected, properties.Connection);
                Assert.Contains("Installation completed successfully", computer.Output);
                Assert.Contains("connected to", computer.Output);
                // The folder the installer and package were copied to is deleted again.
                Assert.Empty(Directory.GetDirectories(Path.Combine(computer.Root, "C", "Windows", "TEMP")));
            }
        }

        /// <summary>022's uninstall operation (joined into the server's task engine): WMI logon and the look for the
        /// protection service before and after its uninstall step, which runs nothing.</summary>
        [Fact]
        public void UninstallTaskLogsOnAndLooksForTheService()
        {
            var name = NewComputerName();
            using (var computer = new WindowsComputerProcess(name, "WORKGROUP", "admin:pw"))
            using (var proxy = _fixture.Server.CreateProxy())
            {
                Connect(proxy);
                Computer target;
                var hostJob = RunTask(proxy, Operation.Uninstall, name, "pw", out target);
                Assert.True(hostJob.Result == JobResult.Completed, $"host job {hostJob.State} {hostJob.Result}; the computer said:\n{computer.Output}");
                Assert.Contains("admin connected to", computer.Output);
                // The console's job list names the job after its operation.
                var job = proxy.Executor.Execute(s => s.GetJob(hostJob.JobId));
                Assert.Equal("Uninstall", proxy.Executor.Execute(s => s.GetJobName(job)));

                var refused = RunTask(proxy, Operation.Uninstall, name, "not-the-password", out target);
                Assert.Equal(JobResult.Failed, refused.Result);
            }
        }

        /// <summary>Runs GarnoTro's DEPLOY of WORKGROUP\name with the remote user admin, the password and the further arguments,
        /// and returns its output.</summary>
        private string RunGarnoTroDeploy(string name, string password, params string[] arguments)
        {
            using (var runner = new GarnoTroRunner(_fixture.Server.TcpPort, _fixture.Server.HttpPort))
            {
                // Mono's Process.Start splits its argument string as a shell does: a backslash escapes the next
                // character, so it is given twice there.
                var backslash = Type.GetType("Mono.Runtime") != null ? @"\\" : @"\";
                return runner.Run(new[] { "DEPLOY", "PASSWORD=admin", "COMPUTER=WORKGROUP" + backslash + name,
                                          "REMOTEUSER=WORKGROUP" + backslash + "admin:" + password, "LOCALUSER=user:pw" }.Concat(arguments).ToArray());
            }
        }

        /// <summary>The console's DEPLOY with a wrong password of the remote user: the computer refuses the WMI logon
        /// and the host job fails with the deploy's "access denied" text.</summary>
        [Fact]
        public void WrongRemotePasswordFailsTheDeployWithAccessDenied()
        {
            var name = NewComputerName();
            using (var computer = new WindowsComputerProcess(name, "WORKGROUP", "admin:pw"))
            {
                var output = RunGarnoTroDeploy(name, "not-the-password");

                Assert.True(output.Contains("Connection failed. Access is denied."), output);
                Assert.Contains($@"WORKGROUP\{name}: WMILogin", output);
                Assert.Contains("Finished Failed", output);
                Assert.Contains("refused", computer.Output);
            }
        }

        /// <summary>The console's DEPLOY with KEY: the key is registered and stored as the enterprise key before the task
        /// is created, so the deployed package carries it and the installed client reports it.</summary>
        [Fact]
        public void DeployKeyReachesTheDeployedClient()
        {
            var name = NewComputerName();
            using (var computer = new WindowsComputerProcess(name, "WORKGROUP", "admin:pw"))
            using (var proxy = _fixture.Server.CreateProxy())
            {
                var output = RunGarnoTroDeploy(name, "pw", "KEY=ABCDE-12345");
                Assert.True(output.Contains("Finished Completed"), output + "\nThe computer said:\n" + computer.Output);

                Connect(proxy);
                var target = proxy.Executor.Execute(s => s.GetComputer("WORKGROUP", name));
                var properties = proxy.Executor.Execute(s => s.GetAntimalwarePropertiesAllComputers()).Single(p => p.ComputerId == target.ComputerId);
                Assert.Equal("ABCDE-12345", properties.License);
            }
        }
    }
}
