using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities.Db.System;
using ManagedClient;
using Ralnetro.Tests.Server;
using Xunit;

namespace Ralnetro.Tests.ManagedClient
{
    /// <summary>
    /// A server started in the test (ServerFixture) and a console logged in as admin; each test
    /// adds a computer, has the server make its package (as the "Add computers" wizard does) and
    /// runs one stand-in managed client session with it against the server's SSL daemon.
    /// </summary>
    public sealed class ManagedClientServerFixture : IDisposable
    {
        public const string Domain = "WORKGROUP";

        public ServerFixture Server { get; } = new ServerFixture();
        public Proxy Proxy { get; }

        public ManagedClientServerFixture()
        {
            Proxy = Server.CreateProxy();
            Proxy.Connect(new IdentificationInfo { Login = new Login("admin"), Password = new Password("admin") }, CultureInfo.GetCultureInfo("en-US"));
        }

        public T Call<T>(Func<IEnterpriseService, T> call) => Proxy.Executor.Execute(call);

        /// <summary>The computer, its package, and a client that the server has taken in.</summary>
        public Session Connect(string name, int? port = null, params string[] args)
        {
            Call(s => { s.AddNewComputer(Domain + "\\" + name, null, null); return 0; });
            var computer = Call(s => s.GetComputer(Domain, name));
            var package = Call(s => s.CreateArchivePackage(new List<Computer> { computer }, "localhost",
                ApplicationInfo.CommandPort.ToString(CultureInfo.InvariantCulture), "MC-KEY-" + name, DateTime.Now.AddDays(1), false));
            var options = ClientOptions.Parse(new List<string>
            {
                "--package", BranoMex.Common.Paths.Combine(ApplicationShortName.Server.GetPackagesFolderInSharePath(), package),
                "--name", name, "--domain", Domain, "--user", "anna", "--os", "Windows 10 Pro"
            }.Concat(args).ToArray());
            options.Port = port ?? options.Port;
            var client = new EamClient(options, ClientCertificates.Load(options, null), null);
            var session = new Session(this, computer, client);
            client.Received += m => { if (m != null) session.Received.Add(m); };
            client.Start();
            Assert.True(client.Accepted.WaitOne(TimeSpan.FromSeconds(60)), "the server did not take the client in");
            return session;
        }

        /// <summary>Polls until the condition holds (true) or the time is up (false).</summary>
        public static bool WaitFor(Func<bool> condition, int seconds = 60)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Thread.Sleep(250);
            }
            return true;
        }

        public void Dispose()
        {
            try
            {
                Proxy.Dispose();
            }
            finally
            {
                Server.Dispose();
            }
        }

        public sealed class Session : IDisposable
        {
            private readonly ManagedClientServerFixture _fixture;

            public Session(ManagedClientServerFixture fixture, Computer computer, EamClient client)
            {
                _fixture = fixture;
                Computer = computer;
                Client = client;
            }

            public Computer Computer { get; }
            public EamClient Client { get; }
            public System.Collections.Concurrent.BlockingCollection<BranoMex.Messages.CommunicationMessage> Received { get; } =
                new System.Collections.Concurrent.BlockingCollection<BranoMex.Messages.CommunicationMessage>();

            public void Dispose()
            {
                Client.Dispose();
                _fixture.Call(s => { s.DeleteComputers(new List<Computer> { Computer }); return 0; });
            }
        }
    }

    /// <summary>Run alone, after the other collections: the server's SSL daemon has the one fixed port 8082.</summary>
    [CollectionDefinition("ManagedClientServer", DisableParallelization = true)]
    public class ManagedClientServerCollection : ICollectionFixture<ManagedClientServerFixture>
    {
    }
}
