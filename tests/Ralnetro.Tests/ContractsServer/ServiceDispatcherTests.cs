using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using Xunit;

namespace Ralnetro.Tests.ContractsServer
{
    /// <summary>
    /// Four services declared with the names the server's own services use ([ServiceId(Mail)],
    /// [Dependency(MailSender)], ...): the dispatcher starts them in dependency order and stops them
    /// in reverse.
    /// </summary>
    public sealed class ServiceDispatcherTests : IDisposable
    {
        /// <summary>
        /// Static because the dispatcher builds the services from factories, with no reference to
        /// the test instance.
        /// </summary>
        private static readonly List<string> Events = new List<string>();

        /// <summary>
        /// Records events by class name, e.g. "start Pool".
        /// </summary>
        private abstract class RecordingService : ServerService
        {
            protected RecordingService(ServerTools tools) : base(tools)
            {
            }

            protected override void OnStart() => Events.Add("start " + GetType().Name);

            protected override void OnStop() => Events.Add("stop " + GetType().Name);
        }

        // DalManager is a BaseServerService: it has no dependencies.
        [ServiceId(ServiceId.DalManager)]
        private sealed class Data : BaseServerService
        {
            public Data(ServerTools tools) : base(tools)
            {
            }

            /// <summary>
            /// Data does not derive from RecordingService, so it records its own events.
            /// </summary>
            protected override void OnStart() => Events.Add("start Data");

            protected override void OnStop() => Events.Add("stop Data");
        }

        [ServiceId(ServiceId.ConfigurationProvider), Dependency(ServiceId.DalManager)]
        private sealed class Configuration : RecordingService
        {
            public Configuration(ServerTools tools) : base(tools)
            {
            }
        }

        [ServiceId(ServiceId.Mail)]
        [Dependency(ServiceId.LastRequestInfoManager)]
        private sealed class Mail : RecordingService
        {
            public Mail(ServerTools tools) : base(tools)
            {
            }
        }

        [ServiceId(ServiceId.ClientConnectionPool), Dependency(ServiceId.ConfigurationManager), Dependency(ServiceId.MailSender)]
        private sealed class Pool : RecordingService
        {
            public Pool(ServerTools tools) : base(tools)
            {
            }
        }

        private readonly ServerTools _tools = new ServerTools(new ManualResetEvent(false), "ServiceDispatcherTests");

        [Fact]
        public void StartsInDependencyOrderAndStopsInReverse()
        {
            // The static list survives between tests, so it is emptied first.
            Events.Clear();
            // Registered in an order that is not the start order.
            ServiceDispatcher.CreateService(_tools, tools => new Pool(tools));
            ServiceDispatcher.CreateService(_tools, tools => new Mail(tools));
            ServiceDispatcher.CreateService(_tools, tools => new Configuration(tools));
            ServiceDispatcher.CreateService(_tools, tools => new Data(tools));

            ServiceDispatcher.StartServices(_tools);

            Assert.Equal(4, Events.Count);
            // Data has no dependencies and Pool has two, so they come first and last;
            // Configuration and Mail have no fixed order between them and are only checked to be
            // present.
            Assert.Equal("start Data", Events[0]);
            Assert.Equal("start Pool", Events[3]);
            Assert.Contains("start Configuration", Events);
            Assert.Contains("start Mail", Events);
            // GetService returns the one registered instance each time.
            Assert.Same(ServiceDispatcher.GetService<Pool>(), ServiceDispatcher.GetService<Pool>());
            Assert.Equal(ServiceId.ConnectionPool, ServiceDispatcher.GetService<Pool>().Id);

            // The start order is kept before clearing so the stop order can be compared against
            // it.
            var started = Events.ToArray();
            Events.Clear();
            ServiceDispatcher.StopServices(_tools);

            Assert.Equal(4, Events.Count);
            for (var i = 0; i < started.Length; i++)
            {
                // The i-th stop matches the i-th start counted from the end: "start Data" at 0
                // must be "stop Data" at 3.
                Assert.Equal(started[started.Length - 1 - i].Replace("start", "stop"), Events[i]);
            }
        }

        /// <summary>
        /// The dispatcher is process-wide: empty it so no other test sees these services.
        /// </summary>
        public void Dispose()
        {
            // The private static fields are read by reflection; each is cleared as an IList or an
            // IDictionary, whichever it is.
            foreach (var name in new[] { "idToControllerMap", "typeToIdMap", "startedControllers" })
            {
                var field = typeof(ServiceDispatcher).GetField(name, BindingFlags.NonPublic | BindingFlags.Static);
                (field.GetValue(null) as IList)?.Clear();
                (field.GetValue(null) as IDictionary)?.Clear();
            }
            // The tools are disposed only after the dispatcher no longer holds services built with
            // them.
            _tools.Dispose();
        }
    }
}
