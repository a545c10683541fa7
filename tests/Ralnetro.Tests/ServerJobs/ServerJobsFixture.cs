using System;
using Ralnetro.Tests.Server;
using Xunit;

namespace Ralnetro.Tests.ServerJobs
{
    /// <summary>
    /// The server started as LORDEMEXServer.exe does (ServerFixture), with a ServerJobsProbe placed in
    /// its application domain to reach the server's services.
    /// </summary>
    public sealed class ServerJobsFixture : IDisposable
    {
        public ServerFixture Server { get; } = new ServerFixture();
        public ServerJobsProbe Probe { get; }

        public ServerJobsFixture()
        {
            Probe = (ServerJobsProbe)Server.Domain.CreateInstanceAndUnwrap(typeof(ServerJobsProbe).Assembly.FullName, typeof(ServerJobsProbe).FullName);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition(Name)]
    public sealed class ServerJobsCollection : ICollectionFixture<ServerJobsFixture>
    {
        public const string Name = "Server jobs";
    }
}
