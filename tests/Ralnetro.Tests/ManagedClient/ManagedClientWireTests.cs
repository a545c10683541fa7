using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using BranoMex.CertManager;
using BranoMex.Common;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using BranoMex.Messages.Structures.AttachedInfo;
using BranoMex.Messages.Structures.LicenseMessage;
using BranoMex.Messages.Structures.QuarantineMessage;
using BranoMex.Messages.Structures.QuickCommandMessage;
using ManagedClient;
using nsoftware.IPWorks;
using Ralnetro.Tests.CertManager;
using Xunit;

namespace Ralnetro.Tests.ManagedClient
{
    /// <summary>
    /// The stand-in client against a daemon set up the way the server's SSLDaemonProvider sets up its Ipdaemon (TLS
    /// from the first byte, client certificates, "[END_OF_MESSAGE]", content and marker sent apart, ClientInfo request
    /// when ready), with a CA, SSL and client certificate made by 002 CertManager in stores of the test's own.
    /// </summary>
    public sealed class ManagedClientWireTests : IDisposable
    {
        private const string SslSubject = "CN=Ralnetro SSL Network, OU=Ralnetro Enterprise Console, O=Ralnetro Ltd, L=NZ";

        private readonly string _id = Guid.NewGuid().ToString("N").Substring(0, 8);
        private readonly string _folder;
        private readonly Ipdaemon _daemon = new Ipdaemon();
        private readonly BlockingCollection<string> _received = new BlockingCollection<string>();
        private readonly StringBuilder _buffer = new StringBuilder();
        private readonly Certificate _authority;
        private string _connectionId;
        private EamClient _client;

        private string RootStore => "RalnetroTests-" + _id + "-Root";
        private string MyStore => "RalnetroTests-" + _id + "-My";

        public ManagedClientWireTests()
        {
            _folder = Path.Combine(Path.GetTempPath(), "RalnetroClientTests-" + _id);
            Directory.CreateDirectory(_folder);
            _authority = CertificationManager.CreateCertificate(new TestCertificateOptions(CertificateConstants.ServerSubject,
                CertificateConstants.ServerSubject, RootStore, Path.Combine(_folder, Paths.SERVER_PFX_FILE)), null);

            _daemon.OnSSLClientAuthentication += (s, e) => e.Accept = e.CertIssuer == _authority.Subject;
            _daemon.OnConnected += (s, e) => { if (e.StatusCode == 0) _connectionId = e.ConnectionId; };
            _daemon.OnReadyToSend += (s, e) => Send(CommunicationMessageHelper.ClientInfoRequest);
            _daemon.OnDataIn += (s, e) =>
            {
                _buffer.Append(Encoding.UTF8.GetString(e.TextB));
                if (!e.EOL) return;
                _received.Add(_buffer.ToString());
                _buffer.Clear();
            };
            _daemon.SSLStartMode = IpdaemonSSLStartModes.sslImplicit;
            _daemon.SSLAuthenticateClients = true;
            _daemon.DefaultMaxLineLength = 4096;
            _daemon.DefaultEOL = "[END_OF_MESSAGE]";
            _daemon.LocalPort = FreePort();
            _daemon.SSLCert = _authority.GenerateSignedCertificate(new TestCertificateOptions(SslSubject, _authority.Subject, MyStore, null), null);
            _daemon.Listening = true;
        }

        /// <summary>A package as the client gets it: its certificate, the server's CA and the InstallInfo.</summary>
        private string MakePackage(string computerName, string token)
        {
            var package = Path.Combine(_folder, "package");
            Directory.CreateDirectory(package);
            var pfx = Path.Combine(package, Paths.CLIENT_CERT_NAME);
            var clientSubject = new ClientCertificateOptions(_authority.Subject, computerName, CryptographyService.GetServerSecurePassword(), pfx).Subject;
            var options = new TestCertificateOptions(clientSubject, _authority.Subject, MyStore, pfx);
            _authority.ExportCertificate(options, null);
            CertificationManager.ExportServerPublicCertificate(_authority, CertificateConstants.DAYS_OF_VALIDATION, package);
            new XElement("InstallInfo",
                new XElement("Token", token),
                new XElement("Server", "localhost"),
                new XElement("Port", _daemon.LocalPort),
                new XElement("LicenseKey", "KEY-1"),
                new XElement("CertPassword", options.StorePassword)).Save(Path.Combine(package, "InstallInfo.xml"));
            return package;
        }

        private EamClient StartClient(params string[] args)
        {
            var options = ClientOptions.Parse(args);
            _client = new EamClient(options, ClientCertificates.Load(options, null), null);
            _client.Start();
            return _client;
        }

        /// <summary>As SSLDaemonProvider.SendMessage: the content, then the end marker.</summary>
        private void Send(string content)
        {
            _daemon.Send(_connectionId, Encoding.UTF8.GetBytes(content));
            _daemon.Send(_connectionId, Encoding.UTF8.GetBytes(_daemon.DefaultEOL));
        }

        private void Send(MessageTypes type, ContentTypes content, object body = null) =>
            Send(CommunicationMessageHelper.GetSerializedMessage(type, content, body));

        private CommunicationMessage Next(MessageTypes type, ContentTypes content)
        {
            string text;
            Assert.True(_received.TryTake(out text, TimeSpan.FromSeconds(20)), $"no {type} {content} came");
            var message = CommunicationMessage.Deserialize(text);
            Assert.Equal(type, message.MessageType);
            Assert.Equal(content, message.DataType);
            return message;
        }

        [Fact]
        public void ConnectsWithItsPackageAndAnswersTheHandshake()
        {
            var package = MakePackage("PC-" + _id, "token-" + _id);
            // The archive package as the server's PackageProvider makes it: a folder per computer holding its Package.dat.
            var archive = Path.Combine(_folder, "archive", "PC-" + _id);
            Directory.CreateDirectory(archive);
            ZipFile.CreateFromDirectory(package, Path.Combine(archive, "Package.dat"));
            Directory.CreateDirectory(Path.Combine(_folder, "archive", "OTHER"));
            File.Copy(Path.Combine(archive, "Package.dat"), Path.Combine(_folder, "archive", "OTHER", "Package.dat"));
            var zip = Path.Combine(_folder, "Package_1.zip");
            ZipFile.CreateFromDirectory(Path.Combine(_folder, "archive"), zip);
            var infection = new LogInfo { Message = "x", LogType = (int)LogInfoTypes.Infection, AttachedInfo = new InfectionInfo { Name = "Trojan.X" } };
            StartClient("--package", zip, "--name", "PC-" + _id, "--domain", "WORK", "--user", "anna",
                "--send-xml", CommunicationMessageHelper.GetSerializedMessage(MessageTypes.None, ContentTypes.Logs, infection) + "[END_OF_MESSAGE]");

            var info = Assert.IsType<ClientInfo>(Next(MessageTypes.Answer, ContentTypes.ClientInfo).MessageBody);
            Assert.Equal("PC-" + _id, info.ComputerName);
            Assert.Equal("WORK", info.DomainName);
            Assert.Equal("KEY-1", info.LicenseKey);

            Send(CommunicationMessageHelper.TokenInfoRequest);
            Assert.Equal("token-" + _id, Assert.IsType<TokenInfo>(Next(MessageTypes.Answer, ContentTypes.TokenInfo).MessageBody).Token);

            Send(CommunicationMessageHelper.EAMInfoRequest);
            var eam = Assert.IsType<ClientEAMInfo>(Next(MessageTypes.Answer, ContentTypes.EAMInfo).MessageBody);
            Assert.True(eam.EAMInstalled);
            Assert.Equal("anna", Assert.IsType<EAMPermissionsInfoRequest>(Next(MessageTypes.Request, ContentTypes.EAMPermissionsInfo).MessageBody).UserName);
            var sent = Assert.IsType<LogInfo>(Next(MessageTypes.None, ContentTypes.Logs).MessageBody);
            Assert.Equal("Trojan.X", Assert.IsType<InfectionInfo>(sent.AttachedInfo).Name);

            // Asked again after a settings push: an update, not another answer.
            Send(MessageTypes.SetInfo, ContentTypes.EAMSettingsInfo, new EAMSettingsInfo());
            Send(CommunicationMessageHelper.ClientInfoRequest);
            Next(MessageTypes.None, ContentTypes.ClientInfo);

            Send("TEST");
            string ping;
            Assert.True(_received.TryTake(out ping, TimeSpan.FromSeconds(20)));
            Assert.Equal("TEST", ping);
        }

        [Fact]
        public void AnswersCommandsWithTheResultsTheServerReads()
        {
            var package = MakePackage("PC-" + _id, "t");
            StartClient("--package", Path.Combine(package, "InstallInfo.xml"), "--name", "PC-" + _id, "--user", "",
                "--scan-infection", "Trojan.Y|C:\\bad.exe", "--scan-seconds", "0.2",
                "--quarantine", "q1|C:\\old.exe|Adware.Z", "--license-result", "Offline");
            Next(MessageTypes.Answer, ContentTypes.ClientInfo);

            Send(MessageTypes.None, ContentTypes.QuickCommand, new QuickCommandSettings
            {
                ServerJobId = 7, CommandType = QuickCommandType.EnableProtection,
                Parameters = new EnableComponentParameters { FileGuard = true }
            });
            var answer = Assert.IsType<QuickCommandAnswer>(Next(MessageTypes.Answer, ContentTypes.QuickCommandResult).MessageBody);
            Assert.Equal(7, answer.ServerJobId);
            Assert.Equal(QuickCommandType.EnableProtection, answer.CommandType);
            Assert.Equal(0, answer.Result);

            Send(MessageTypes.None, ContentTypes.StartChangeLicenseSettings, new StartChangeLicenseSettings { ServerJobId = 8, LicenseKey = "NEW" });
            var licence = Assert.IsType<ChangeLicenseResult>(Next(MessageTypes.Answer, ContentTypes.ChangeLicenseResult).MessageBody);
            Assert.Equal(8, licence.ServerJobId);
            Assert.Equal(ChangeLicenseResultType.Offline, licence.ResultType);

            Send(MessageTypes.None, ContentTypes.StartScanSettings, new StartScanSettings { ServerJobId = 9 });
            var found = Assert.IsType<LogInfo>(Next(MessageTypes.None, ContentTypes.Logs).MessageBody);
            Assert.Equal("9", found.Source);
            Assert.Equal((int)LogInfoTypes.Infection, found.LogType);
            Assert.Equal("C:\\bad.exe", Assert.IsType<InfectionInfo>(found.AttachedInfo).ObjectName);
            var done = Assert.IsType<LogInfo>(Next(MessageTypes.None, ContentTypes.Logs).MessageBody);
            Assert.Equal("9", done.Source);
            Assert.Equal(EamClient.CompletedScanMessage, done.Message);

            Send(MessageTypes.Command, ContentTypes.QuarantineInfo);
            var items = Assert.IsType<QuarantineInfo>(Next(MessageTypes.Answer, ContentTypes.QuarantineInfo).MessageBody).QuarantineItems;
            Assert.Equal(2, items.Count);
            Assert.Contains(items, i => i.QuarantineFile == "q1" && i.Detection == "Adware.Z");

            var delete = new DeleteQuarantineInfo();
            delete.QuarantineItems.Add(new QuarantineDeleteItem { QuarantineFile = "q1" });
            delete.QuarantineItems.Add(new QuarantineDeleteItem { QuarantineFile = "missing" });
            Send(MessageTypes.Command, ContentTypes.DeleteQuarantineInfo, delete);
            var results = Assert.IsType<DeleteQuarantineInfoResult>(Next(MessageTypes.Answer, ContentTypes.DeleteQuarantineInfoResult).MessageBody).QuarantineItems;
            Assert.Equal(new[] { 0, 1 }, results.Select(r => r.Result));

            Send(MessageTypes.Command, ContentTypes.RescanQuarantineInfo);
            Assert.Equal(0, Assert.IsType<RescanQuarantineInfoResult>(Next(MessageTypes.Answer, ContentTypes.RescanQuarantineInfoResult).MessageBody).Result);

            Send(MessageTypes.None, ContentTypes.QuickCommand, new QuickCommandSettings { ServerJobId = 10, CommandType = QuickCommandType.DisconnectFromConsole });
            Next(MessageTypes.Answer, ContentTypes.QuickCommandResult);
            Assert.True(_client.Ended.WaitOne(TimeSpan.FromSeconds(20)));
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            _client?.Dispose();
            _daemon.Listening = false;
            _daemon.Dispose();
            foreach (var name in new[] { RootStore, MyStore })
            {
                var store = new X509Store(name, StoreLocation.LocalMachine);
                store.Open(OpenFlags.ReadWrite);
                foreach (var certificate in store.Certificates.Cast<X509Certificate2>().ToList())
                {
                    store.Remove(certificate);
                    try
                    {
                        using (var key = new RSACryptoServiceProvider(new CspParameters
                        {
                            KeyContainerName = "IPWorks-" + certificate.Thumbprint,
                            Flags = CspProviderFlags.UseMachineKeyStore | CspProviderFlags.UseExistingKey
                        }))
                        {
                            key.PersistKeyInCsp = false;
                            key.Clear();
                        }
                    }
                    catch (CryptographicException)
                    {
                    }
                }
                store.Close();
                var folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), ".mono", "certs", name);
                if (Directory.Exists(folder) && !Directory.EnumerateFileSystemEntries(folder).Any())
                    Directory.Delete(folder);
            }
            Directory.Delete(_folder, true);
        }
    }
}
