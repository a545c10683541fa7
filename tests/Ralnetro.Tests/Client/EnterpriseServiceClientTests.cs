using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using BranoMex.Client;
using BranoMex.Client.Aspects;
using BranoMex.Common;
using Xunit;

namespace Ralnetro.Tests.Client
{
    public class EnterpriseServiceClientTests
    {
        /// <summary>
        /// Service namespace shared by the contract, the reply body and the session header; it must
        /// be the one the client sends.
        /// </summary>
        private const string NS = "https://www.vendor.example/en/software/enterprise/";

        /// <summary>
        /// Stands in for the server on a free loopback port: it reads the session header the way
        /// BranoMex.Server's GetCallerId does, answers Connect with a session id and faults the rest.
        /// </summary>
        [ServiceContract(Namespace = NS, Name = "IEnterpriseService")]
        public interface IAnyMessage
        {
            /// <summary>
            /// Action and ReplyAction "*" route every incoming action to Handle, so one method
            /// answers Connect and any other operation.
            /// </summary>
            [OperationContract(Action = "*", ReplyAction = "*")]
            Message Handle(Message message);
        }

        /// <summary>
        /// A single instance lets the test read CallerIds from the object the host used; concurrent
        /// calls are why CallerIds is locked.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        public sealed class FakeServer : IAnyMessage
        {
            public readonly Guid SessionId = Guid.NewGuid();
            public readonly Dictionary<string, Guid> CallerIds = new Dictionary<string, Guid>();

            public Message Handle(Message message)
            {
                var action = message.Headers.Action;
                // The operation is the action's last segment: ".../IEnterpriseService/Connect"
                // gives "Connect".
                var operation = action.Substring(action.LastIndexOf('/') + 1);
                lock (CallerIds)
                {
                    // GetHeader throws when the header is absent, so the client must send it on
                    // Connect too, where it holds Guid.Empty.
                    CallerIds[operation] = OperationContext.Current.IncomingMessageHeaders.GetHeader<Guid>(
                        EnterpriseServiceClientEndpointBehavior.HEADER_NAME, NS);
                }

                if (operation == "Connect")
                {
                    var body = $"<ConnectResponse xmlns=\"{NS}\"><ConnectResult>{SessionId}</ConnectResult></ConnectResponse>";
                    // The reply action is the request action plus "Response", with the body in the
                    // service namespace.
                    return Message.CreateMessage(message.Version, action + "Response", XmlReader.Create(new System.IO.StringReader(body)));
                }

                // Every other operation is faulted, which the client sees as FaultException; its
                // header is already recorded.
                return Message.CreateMessage(message.Version, MessageFault.CreateFault(FaultCode.CreateSenderFaultCode("Test", NS), "not served"), "*");
            }
        }

        private sealed class LoopbackParameters : IProxyParametersProvider
        {
            public LoopbackParameters(string address)
            {
                // SecurityMode.None matches the host's binding; both ends must agree for the
                // channel to open.
                Binding = new NetTcpBinding(SecurityMode.None);
                EndpointAddress = new EndpointAddress(address);
            }

            public Binding Binding { get; }
            public EndpointAddress EndpointAddress { get; }
        }

        private static int FreePort()
        {
            // Port 0 asks the system for a free port; the listener is stopped so the ServiceHost
            // can bind it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        [Fact]
        public void SessionIdFromConnectTravelsInTheHeaderOfLaterCalls()
        {
            var address = $"net.tcp://127.0.0.1:{FreePort()}/BranoMex/EnterpriseService";
            var server = new FakeServer();
            var host = new ServiceHost(server);
            host.AddServiceEndpoint(typeof(IAnyMessage), new NetTcpBinding(SecurityMode.None), address);
            host.Open();
            try
            {
                using (var provider = new ProxyServiceProvider(null, new LoopbackParameters(address)))
                {
                    var identification = new IdentificationInfo { Login = new Login("admin"), Password = new Password("secret") };
                    Assert.True(provider.Connect(identification, CultureInfo.GetCultureInfo("en-US")));

                    // The fault is expected; the call only has to reach the server carrying the
                    // session header.
                    Assert.Throws<FaultException>(() => provider.Executor.Execute(s => s.GetServerState()));
                }

                // Connect runs before any session exists, so its header holds Guid.Empty.
                Assert.Equal(Guid.Empty, server.CallerIds["Connect"]);
                Assert.Equal(server.SessionId, server.CallerIds["GetServerState"]);
            }
            finally
            {
                // Closing in finally releases the port even when an assertion fails.
                host.Close();
            }
        }
    }
}
