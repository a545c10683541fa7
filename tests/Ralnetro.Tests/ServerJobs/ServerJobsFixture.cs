using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Xml.Linq;
using BranoMex.Common;
using Xunit;

namespace Ralnetro.Tests.ServerJobs
{
    /// <summary>
    /// Starts the server as LORDEMEXServer.exe does (new Server, Start, Open, Dispose) in an
    /// application domain of its own, with the start's App.config on free loopback ports, and
    /// places a ServerJobsProbe in that domain to reach the server's services. The data folder is
    /// the one the code fixes (Paths: under Mono /usr/share/Ralnetro Enterprise Console).
    /// </summary>
    public sealed class ServerJobsFixture : IDisposable
    {
        private readonly AppDomain _domain;
        private readonly string _configFile;

        public BranoMex.Server.Server Server { get; }
        public ServerJobsProbe Probe { get; }

        public ServerJobsFixture()
        {
            var config = XDocument.Load(Path.Combine(FindRepositoryRoot(), "019_BranoMexServer", "Host", "App.config"));
            var appSettings = config.Root.Element("appSettings").Elements("add").ToList();
            appSettings.Single(e => (string)e.Attribute("key") == "tcpPort").SetAttributeValue("value", FreePort());
            appSettings.Single(e => (string)e.Attribute("key") == "httpPort").SetAttributeValue("value", FreePort());
            _configFile = Path.Combine(Path.GetTempPath(), $"RalnetroServerJobs-{Guid.NewGuid():N}.config");
            config.Save(_configFile);

            _domain = AppDomain.CreateDomain("LORDEMEXServer-Jobs", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory,
                ConfigurationFile = _configFile
            });

            Server = (BranoMex.Server.Server)_domain.CreateInstanceAndUnwrap(
                typeof(BranoMex.Server.Server).Assembly.FullName,
                typeof(BranoMex.Server.Server).FullName,
                false, 0, null, new object[] { ApplicationInfo.ServerApplicationName }, null, null);
            Server.Start();
            Server.Open();

            Probe = (ServerJobsProbe)_domain.CreateInstanceAndUnwrap(typeof(ServerJobsProbe).Assembly.FullName, typeof(ServerJobsProbe).FullName);
        }

        public void Dispose()
        {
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

        public static int FreePort()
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
            while (directory != null && !File.Exists(Path.Combine(directory.FullName, "Ralnetro.sln")))
            {
                directory = directory.Parent;
            }

            return directory?.FullName ?? throw new DirectoryNotFoundException("Ralnetro.sln not found above the test folder");
        }
    }

    [CollectionDefinition(Name)]
    public sealed class ServerJobsCollection : ICollectionFixture<ServerJobsFixture>
    {
        public const string Name = "Server jobs";
    }
}
