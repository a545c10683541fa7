using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Reports;
using BranoMex.Entities.Tasks;
using BranoMex.Interop;
using BranoMex.Interop.Scan;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Messages.Structures.QuickCommandMessage;
using Xunit;

namespace Ralnetro.Tests.ManagedClient
{
    /// <summary>The server's client-facing jobs, each through one stand-in managed client session.</summary>
    [Collection("ManagedClientServer")]
    public class ClientJobsTests
    {
        private readonly ManagedClientServerFixture _fixture;
        /// <summary>
        /// xUnit makes a new instance for each test, so each test connects its client under a fresh
        /// six-character host name. Tests in the same collection therefore do not see each other's
        /// computers or infections.
        /// </summary>
        private readonly string _name = "MC-" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

        public ClientJobsTests(ManagedClientServerFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Reads the server's view of the computer: connection, IP, version and protection.
        /// </summary>
        private BranoMex.Contracts.AntimalwareInfo.AntimalwareProperties Properties(Computer computer) =>
            _fixture.Call(s => s.GetAntimalwareProperties(computer.ComputerId));

        /// <summary>
        /// The default filter with InfectionListOptions.All, so the infections the tests look for
        /// are not filtered out of the report.
        /// </summary>
        private static InfectionReportFilter AllInfections()
        {
            var filter = InfectionReportFilter.Default;
            filter.InfectionListOptions = InfectionListOptions.All;
            return filter;
        }

        [Fact]
        public void ConnectedClientAndItsInfoAppearInGetComputers()
        {
            using (var session = _fixture.Connect(_name))
            {
                // The properties are polled because the client's first messages reach the server
                // after Connect returns.
                Assert.True(ManagedClientServerFixture.WaitFor(() => Properties(session.Computer).Connection == ConnectionStatus.Connected));
                var computer = _fixture.Call(s => s.GetComputers(null)).Single(c => c.HostName == _name);
                Assert.True(computer.IsAuthorized);
                // The license is expected to be "MC-KEY-" followed by the host name, as the
                // fixture connects the session.
                Assert.Equal("MC-KEY-" + _name, computer.License);
                var properties = Properties(session.Computer);
                Assert.Equal("127.0.0.1", properties.IP);
                // The reported version must equal the version of the client's assembly.
                Assert.Equal(typeof(global::ManagedClient.EamClient).Assembly.GetName().Version.ToString(), properties.Version);
                Assert.Equal(ProtectionStatus.Protected, properties.Protection);
            }
        }

        [Fact]
        public void ReportedInfectionAppearsInTheInfectionsReport()
        {
            var infection = new LogInfo
            {
                Message = "Trojan." + _name, Time = DateTime.UtcNow, LogType = (int)LogInfoTypes.Infection, UserName = "anna",
                AttachedInfo = new InfectionInfo
                {
                    Name = "Trojan." + _name, ObjectName = @"C:\Users\anna\x.exe", Risk = (int)Risk.High, FoundTime = DateTime.Now,
                    IsQuarantined = true, UID = Guid.NewGuid().ToString()
                }
            };
            // --send-xml makes the client send this serialized Logs message, with one infection
            // entry, after it connects.
            using (_fixture.Connect(_name, null, "--send-xml", CommunicationMessageHelper.GetSerializedMessage(MessageTypes.None, ContentTypes.Logs, infection)))
            {
                Infection found = null;
                // found is assigned inside the lambda, so after the wait it holds the first
                // infection whose name matches.
                Assert.True(ManagedClientServerFixture.WaitFor(() =>
                    (found = _fixture.Call(s => s.GetInfectionsReport(AllInfections())).Infections.FirstOrDefault(i => i.Name == "Trojan." + _name)) != null));
                Assert.Equal(@"C:\Users\anna\x.exe", found.Data);
                Assert.True(found.IsQuarantined);
                Assert.Equal("anna", found.User);
            }
        }

        [Fact]
        public void QuickCommandReachesTheClientAndItsAnswerIsRecorded()
        {
            // --quick-result 0 scripts the client to answer every quick command with 0.
            using (var session = _fixture.Connect(_name, null, "--quick-result", "0"))
            {
                var jobId = _fixture.Call(s => s.StartUpdate(session.Computer));
                // The job is polled until the server no longer marks the quick command as running,
                // meaning the client's answer has been recorded.
                Assert.True(ManagedClientServerFixture.WaitFor(() => !_fixture.Call(s => s.IsQuickCommandInProgress(jobId))));
                Assert.Equal(0, _fixture.Call(s => s.GetQuickCommandResult(jobId)));
                // The session keeps the messages the client received, so the command sent can be
                // checked against the job id the server returned.
                var command = session.Received.Select(m => m.MessageBody).OfType<QuickCommandSettings>().First();
                Assert.Equal(QuickCommandType.StartUpdate, command.CommandType);
                Assert.Equal(jobId, command.ServerJobId);
            }
        }

        private static ScanTaskArguments ScanArguments(Computer computer)
        {
            // Seven arguments for a Smart-preset scan: detect everything, quarantine infections,
            // no shutdown, default scan parameters and empty exclude and include lists.
            var arguments = new ScanTaskArguments(Operation.Scan, new List<OperationArgumentValue>
            {
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.Alert.OperationArgumentId, Value = DetectionFilter.DETECT_ALL.ToString() },
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.ScanPreset.OperationArgumentId, Value = ScanPreset.Smart.ToString() },
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.ScanSettings.OperationArgumentId, Value = new MalwareScanParameters().Serialize() },
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.ExcludeList.OperationArgumentId, Value = string.Empty },
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.IncludeList.OperationArgumentId, Value = string.Empty },
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.InfectScanAction.OperationArgumentId, Value = InfectScanAction.Quarantine.ToString() },
                new OperationArgumentValue { OperationArgumentId = OperationArgument.Scan.ShutdownComputer.OperationArgumentId, Value = false.ToString() }
            });
            // The targets are this one computer and no groups, so the job has one host job.
            arguments.Targets.Computers = new List<Computer> { computer };
            arguments.Targets.ComputerGroups = new List<ComputerGroup>();
            return arguments;
        }

        [Fact]
        public void AbortedScanJobIsClosedAsAborted()
        {
            // --scan-seconds 60 keeps the client's scan running long enough for the test to stop
            // it while it runs.
            using (var session = _fixture.Connect(_name, null, "--scan-seconds", "60"))
            {
                var task = _fixture.Call(s => s.CreateScanTask(ScanArguments(session.Computer)));
                var job = _fixture.Call(s => s.ExecuteScanTask(new RunScanTaskArguments(task)));
                // Waits for Running so that StopJob aborts a scan the client has started.
                Assert.True(ManagedClientServerFixture.WaitFor(() => _fixture.Call(s => s.GetJob(job.JobId)).State == JobState.Running));

                _fixture.Proxy.Executor.Execute(s => s.StopJob(job));

                // Closing waits on the client's reaction, and up to 90 seconds are allowed for it.
                Assert.True(ManagedClientServerFixture.WaitFor(() => _fixture.Call(s => s.GetJob(job.JobId)).State == JobState.Closed, 90));
                Assert.Equal(JobResult.Aborted, _fixture.Call(s => s.GetJob(job.JobId)).Result);
            }
        }

        [Fact]
        public void ScanJobEndsWithTheResultsTheClientSent()
        {
            // The client reports one infection, given as name and path separated by "|", and ends
            // its scan after one second.
            using (var session = _fixture.Connect(_name, null, "--scan-infection", "Trojan.Scan" + _name + "|C:\\bad.exe", "--scan-seconds", "1"))
            {
                var arguments = ScanArguments(session.Computer);
                var task = _fixture.Call(s => s.CreateScanTask(arguments));
                var job = _fixture.Call(s => s.ExecuteScanTask(new RunScanTaskArguments(task)));

                Assert.True(ManagedClientServerFixture.WaitFor(() =>
                {
                    var state = _fixture.Call(s => s.GetJob(job.JobId)).State;
                    // Either state counts as done, since the job may pass Finished before the wait
                    // sees it.
                    return state == JobState.Finished || state == JobState.Closed;
                }, 90));
                Assert.Equal(JobResult.Completed, _fixture.Call(s => s.GetJob(job.JobId)).Result);
                var hostJob = _fixture.Call(s => s.GetHostJobs(job)).Single();
                Assert.Equal(JobResult.Completed, hostJob.Result);
                // The client must have received the scan settings message that starts a scan.
                Assert.Contains(session.Received, m => m.DataType == ContentTypes.StartScanSettings);
                // The infection must be recorded against the one host job of this scan.
                Assert.Contains(_fixture.Call(s => s.GetInfectionsReport(AllInfections())).Infections,
                    i => i.Name == "Trojan.Scan" + _name && i.HostJobId == hostJob.HostJobId);
            }
        }

        /// <summary>
        /// The client goes silent as a computer that vanished does (a relay stops passing its traffic and answers the
        /// server's next packet with a reset). The server's check timer (every 30 s) pings clients silent for over a
        /// minute; as its threshold has no setting, the test ages the client's last receive time by two minutes.
        /// </summary>
        [Fact]
        public void SilentClientIsMarkedDisconnected()
        {
            // The relay forwards to the server's port 8082, and the session connects to the
            // relay's port instead of the server.
            using (var relay = new Relay(8082))
            using (var session = _fixture.Connect(_name, relay.Port))
            {
                Assert.True(ManagedClientServerFixture.WaitFor(() => Properties(session.Computer).Connection == ConnectionStatus.Connected));
                // From now on, client-to-server data is dropped, and the server's next packet is
                // answered with a reset.
                relay.Vanish();
                // Runs in the server, so the next check finds the client silent for over a minute
                // without waiting a real minute.
                _fixture.Server.InServer(AgeClients);
                // 75 seconds cover up to 30 seconds until the next check, plus the ping and its
                // reset.
                Assert.True(ManagedClientServerFixture.WaitFor(() => Properties(session.Computer).Connection == ConnectionStatus.Offline, 75));
                // The fast property list must agree with the detailed properties and not show the
                // computer as Connected.
                Assert.DoesNotContain(_fixture.Call(s => s.GetFastAntimalwareProperties()), p => p.ComputerId == session.Computer.ComputerId && p.Connection == ConnectionStatus.Connected);
            }
        }

        private static void AgeClients()
        {
            // Moves every connected client's last receive time two minutes back.
            foreach (var client in BranoMex.Server.Context.SSLDaemonProviderService.Clients)
                client.RecieveTime = client.RecieveTime.AddMinutes(-2);
        }

        /// <summary>Passes one TCP connection on to the target port until Vanish; after that resets the server's side.</summary>
        private sealed class Relay : IDisposable
        {
            /// <summary>
            /// Port 0 lets the system choose a free loopback port, which Port reports.
            /// </summary>
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
            /// <summary>
            /// Written by the test thread and read by both pump threads.
            /// </summary>
            private volatile bool _vanished;
            private TcpClient _client, _server;

            public Relay(int target)
            {
                _listener.Start();
                // A background thread accepts a single client connection, connects to the target,
                // and starts one pump for each direction. The catch ends the thread when the
                // listener is stopped.
                new Thread(() =>
                {
                    try
                    {
                        _client = _listener.AcceptTcpClient();
                        _server = new TcpClient("127.0.0.1", target);
                        Pump(_client, _server, false);
                        Pump(_server, _client, true);
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            public int Port => ((IPEndPoint)_listener.LocalEndpoint).Port;

            public void Vanish() => _vanished = true;

            private void Pump(TcpClient from, TcpClient to, bool fromServer)
            {
                new Thread(() =>
                {
                    var buffer = new byte[8192];
                    try
                    {
                        int count;
                        // Read returns 0 when the other side closes, which ends the loop.
                        while ((count = from.GetStream().Read(buffer, 0, buffer.Length)) > 0)
                        {
                            if (!_vanished)
                                to.GetStream().Write(buffer, 0, count);
                            else if (fromServer)
                            {
                                // A linger time of 0 makes Close send a reset to the server
                                // instead of a normal close. Client-to-server data after Vanish is
                                // just dropped.
                                from.Client.LingerState = new LingerOption(true, 0);
                                from.Close();
                                return;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Stopping the listener ends a pending accept, and closing both connections ends the
            /// pumps through their catch.
            /// </summary>
            public void Dispose()
            {
                _listener.Stop();
                _client?.Close();
                _server?.Close();
            }
        }
    }
}
