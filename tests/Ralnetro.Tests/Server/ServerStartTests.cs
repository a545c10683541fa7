using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Xml.Linq;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;
using Xunit;

namespace Ralnetro.Tests.Server
{
    /// <summary>
    /// Starts the server the way LORDEMEXServer.exe does (new Server, Start, Open, Dispose), in an
    /// application domain of its own whose configuration is the start's App.config with free
    /// loopback ports. The data folder is the one the code fixes (Paths: %ProgramData%, under Mono
    /// /usr/share/Ralnetro Enterprise Console).
    /// </summary>
    public sealed class ServerFixture : IDisposable
    {
        private readonly AppDomain _domain;
        private readonly string _configFile;

        public BranoMex.Server.Server Server { get; }
        public AppDomain Domain => _domain;
        public int TcpPort { get; }
        public int HttpPort { get; }

        public ServerFixture()
        {
            // Each call lets the OS hand out an unused loopback port, which is then released for
            // the server to bind.
            TcpPort = FreePort();
            HttpPort = FreePort();

            // Only tcpPort and httpPort change. Single throws if either key is missing or listed
            // twice.
            var config = XDocument.Load(Path.Combine(FindRepositoryRoot(), "019_BranoMexServer", "Host", "App.config"));
            var appSettings = config.Root.Element("appSettings").Elements("add").ToList();
            appSettings.Single(e => (string)e.Attribute("key") == "tcpPort").SetAttributeValue("value", TcpPort);
            appSettings.Single(e => (string)e.Attribute("key") == "httpPort").SetAttributeValue("value", HttpPort);
            // A unique temp name keeps fixtures from overwriting each other's configuration;
            // Dispose deletes the file.
            _configFile = Path.Combine(Path.GetTempPath(), $"RalnetroServerTests-{Guid.NewGuid():N}.config");
            config.Save(_configFile);

            var baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The same ApplicationBase resolves the test's assemblies. ConfigurationFile makes
            // configuration reads inside the domain see the patched ports.
            _domain = AppDomain.CreateDomain("LORDEMEXServer", null, new AppDomainSetup
            {
                ApplicationBase = baseDirectory,
                ConfigurationFile = _configFile
            });

            // The constructor gets the server application name as its only argument.
            Server = (BranoMex.Server.Server)_domain.CreateInstanceAndUnwrap(
                typeof(BranoMex.Server.Server).Assembly.FullName,
                typeof(BranoMex.Server.Server).FullName,
                false, 0, null, new object[] { ApplicationInfo.ServerApplicationName }, null, null);
            // Start and then Open, in the same order as the server executable.
            Server.Start();
            Server.Open();
        }

        /// <summary>Runs a static method in the server's application domain (to reach its Context).</summary>
        public void InServer(CrossAppDomainDelegate action)
        {
            // The delegate runs inside the server's domain, so it sees that domain's static state,
            // not the test domain's.
            _domain.DoCallBack(action);
        }

        public Proxy CreateProxy(IApplicationTools tools = null)
        {
            // The address uses the patched TcpPort and the EnterpriseService path the server
            // listens on.
            return new Proxy(tools ?? new TestTools(), new LoopbackParameters($"net.tcp://localhost:{TcpPort}/EnterpriseService"));
        }

        public void Dispose()
        {
            // The finally deletes the temp configuration even when Server.Dispose throws.
            try
            {
                Server.Dispose();
            }
            finally
            {
                // The domain is not unloaded: under Mono a stopped WCF listener thread left in it crashes
                // the test host when the domain goes away.
                File.Delete(_configFile);
            }
        }

        private static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepositoryRoot()
        {
            var directory = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test folder until a folder holding the solution file; at the root,
            // Parent is null and the loop ends.
            while (directory != null && !File.Exists(Path.Combine(directory.FullName, "Ralnetro.sln")))
            {
                directory = directory.Parent;
            }

            return directory?.FullName ?? throw new DirectoryNotFoundException("Ralnetro.sln not found above the test folder");
        }

        /// <summary>
        /// The console's binding (ProxyParameters) with the test's address.
        /// </summary>
        private sealed class LoopbackParameters : IProxyParametersProvider
        {
            public LoopbackParameters(string address)
            {
                // No transport security, and the size limits are raised to the maximum so large
                // replies are not cut off at the default 65536 bytes.
                Binding = new NetTcpBinding(SecurityMode.None) { MaxReceivedMessageSize = int.MaxValue, ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max };
                EndpointAddress = new EndpointAddress(address);
            }

            public Binding Binding { get; }
            public EndpointAddress EndpointAddress { get; }
        }

        private sealed class TestTools : ApplicationTools
        {
            public TestTools()
                : base(new ManualResetEvent(false), ApplicationInfo.CmdApplicationName)
            {
            }
        }
    }

    /// <summary>
    /// One started server is shared by every test of this class.
    /// </summary>
    public class ServerStartTests : IClassFixture<ServerFixture>
    {
        private const string DefaultLogin = "admin";
        private const string DefaultPassword = "admin";

        private readonly ServerFixture _fixture;

        public ServerStartTests(ServerFixture fixture)
        {
            _fixture = fixture;
        }

        private static IdentificationInfo Identification(string password) =>
            new IdentificationInfo { Login = new Login(DefaultLogin), Password = new Password(password) };

        [Fact]
        public void AdminLogsInAndChangesTheApplicationConfiguration()
        {
            using (var proxy = _fixture.CreateProxy())
            {
                Assert.True(proxy.Connect(Identification(DefaultPassword), CultureInfo.GetCultureInfo("en-US")));

                var configuration = proxy.Executor.Execute(s => s.GetApplicationConfiguration());
                var entry = ApplicationConfigEntry.Application.Filters;
                // Kept so the finally can put the entry back.
                var original = configuration[entry].Value;
                // A fresh value ensures the read-back shows this write, not one from an earlier
                // run.
                var changed = "test-" + Guid.NewGuid().ToString("N");

                configuration[entry].Value = changed;
                proxy.Executor.Execute(s => s.SetApplicationConfiguration(configuration));
                try
                {
                    Assert.Equal(changed, proxy.Executor.Execute(s => s.GetApplicationConfiguration())[entry].Value);
                }
                finally
                {
                    // A fresh read means only this entry is reset, on top of whatever the server
                    // now holds.
                    var restore = proxy.Executor.Execute(s => s.GetApplicationConfiguration());
                    restore[entry].Value = original;
                    proxy.Executor.Execute(s => s.SetApplicationConfiguration(restore));
                }
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithAuthenticationFailed()
        {
            using (var proxy = _fixture.CreateProxy())
            {
                // A wrong password makes Connect throw the fault; it does not return false.
                Assert.Throws<FaultException<AuthenticationFailed>>(() => proxy.Connect(Identification("not the password"), CultureInfo.GetCultureInfo("en-US")));
            }
        }
    }
}
