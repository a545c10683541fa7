using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Localization;
using BranoMex.Messages;
using BranoMex.Messages.Structures;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Grid.FilterControlClasses.Service;
using FenlaVio.Screens.Common;
using ManagedClient;
using Ralnetro.Tests.Server;
using Ralnetro.Tests.Gui;
using Xunit;

namespace Ralnetro.Tests.GuiClients
{
    /// <summary>
    /// A server started in the test (ServerFixture), the console's context as
    /// FenlaVioApplicationContext builds it (GuiTools, Proxy logged in as admin, a form, GuiContext,
    /// ServerProxy and the localizer the Clients screens take from ServiceContainer), and the
    /// stand-in managed client connected to the server's SSL daemon with the package the server
    /// made for its computer. The client has two quarantined files, sent one forensics log entry,
    /// and reports one infection per scan.
    /// </summary>
    public sealed class GuiClientsFixture : IDisposable
    {
        public const string Domain = "WORKGROUP";
        public const string ForensicsMessage = "C:\\Users\\anna\\run.exe started";

        public ServerFixture Server { get; }
        public Proxy Proxy { get; }
        public GuiContext Context { get; }
        public Form Form { get; }
        public EamClient Client { get; }
        /// <summary>The client's options; it reads its answers (quick command result …) from them as it answers.</summary>
        public ClientOptions Options { get; private set; }
        public Computer Computer { get; private set; }
        public string ComputerName { get; } = "GUI22-" + Guid.NewGuid().ToString("N").Substring(0, 6).ToUpperInvariant();

        /// <summary>The console's ServerProxy (quarantine, forensics and EAM-settings services).</summary>
        public object ServerProxy { get; }

        public GuiClientsFixture()
        {
            // The SSL daemon listens on the fixed port 8082 (ApplicationInfo.CommandPort), which another server on
            // this machine may hold for a while: wait until the one started here has it.
            var end = DateTime.Now.AddMinutes(15);
            while (true)
            {
                GuiDriver.WaitFor(() => CommandPortIsFree(), 15 * 60);
                Server = new ServerFixture();
                if (GuiDriver.WaitFor(CommandPortIsOurs, 10) || DateTime.Now > end) break;
                Server.Dispose();
            }
            ServiceContainer.Default.RegisterService(new LocalizationService());
            var tools = new GuiTools(new ManualResetEvent(false), ApplicationInfo.GuiApplicationName);
            Proxy = GuiDriver.ConnectAdmin(Server, tools);

            Form = new Form();
            Context = new GuiContext(Proxy, Form, new FormContext(new SynchronizationContext()), tools);
            ServerProxy = Activator.CreateInstance(typeof(GuiContext).Assembly.GetType("FenlaVio.Context.ServerProxy"),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { Context }, null);
            ServiceContainer.Default.RegisterService(Context);
            ServiceContainer.Default.RegisterService(ServerProxy);
            ServiceContainer.Default.RegisterService(new GeneralLocalizer(tools));
            ServiceContainer.Default.RegisterService(new LoadingCircle());
            ServiceContainer.Default.RegisterService(Activator.CreateInstance(typeof(GuiContext).Assembly.GetType("FenlaVio.Context.QuickCommandService"),
                BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { Context }, null));
            ServiceContainer.Default.RegisterService(new FilterTileManager(Context, new ServerTileStorage(Proxy)));

            Client = ConnectClient();
        }

        private static bool CommandPortIsFree()
        {
            var listener = new TcpListener(IPAddress.Any, ApplicationInfo.CommandPort);
            try
            {
                listener.Start();
                listener.Stop();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>Whether this process has the listening socket of port 8082 (Linux: /proc/net/tcp*, /proc/self/fd).</summary>
        private static bool CommandPortIsOurs()
        {
            if (!Directory.Exists("/proc/self/fd")) return true;
            var port = ":" + ApplicationInfo.CommandPort.ToString("X4");
            var inodes = new[] { "/proc/net/tcp", "/proc/net/tcp6" }.Where(File.Exists)
                .SelectMany(File.ReadLines).Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(f => f.Length > 9 && f[1].EndsWith(port) && f[3] == "0A").Select(f => "socket:[" + f[9] + "]").ToList();
            return Directory.GetFiles("/proc/self/fd").Any(fd => inodes.Contains(ReadLink(fd)));
        }

        [DllImport("libc", EntryPoint = "readlink")]
        private static extern int readlink(string path, byte[] buffer, int size);

        private static string ReadLink(string path)
        {
            var buffer = new byte[256];
            var length = readlink(path, buffer, buffer.Length);
            return length > 0 ? System.Text.Encoding.ASCII.GetString(buffer, 0, length) : null;
        }

        /// <summary>As the "Add computers" wizard and its package: the computer, then a package for it.</summary>
        private EamClient ConnectClient()
        {
            var executor = Proxy.Executor;
            executor.Execute(s => s.AddNewComputer(Domain + "\\" + ComputerName, null, null));
            Computer = executor.Execute(s => s.GetComputer(Domain, ComputerName));
            var package = executor.Execute(s => s.CreateArchivePackage(new List<Computer> { Computer }, "localhost",
                ApplicationInfo.CommandPort.ToString(CultureInfo.InvariantCulture), "GUI22-KEY", DateTime.Now.AddDays(1), false));
            var forensics = new LogInfo
            {
                Message = ForensicsMessage, Time = DateTime.Now, LogType = (int)LogInfoTypes.Info, UserName = "anna",
                ForensicsLogInfo = new ForensicsLogInfo { Component = 1, Action = 2 }
            };
            var options = Options = ClientOptions.Parse(new[]
            {
                "--package", BranoMex.Common.Paths.Combine(ApplicationShortName.Server.GetPackagesFolderInSharePath(), package),
                "--name", ComputerName, "--domain", Domain, "--user", "anna",
                "--scan-infection", "Trojan.Gui22|C:\\bad.exe", "--scan-seconds", "3",
                "--quarantine", "q-gui22-1|C:\\one.exe|Adware.One", "--quarantine", "q-gui22-2|C:\\two.exe|Adware.Two",
                "--send-xml", CommunicationMessageHelper.GetSerializedMessage(MessageTypes.None, ContentTypes.Logs, forensics)
            });
            var client = new EamClient(options, ClientCertificates.Load(options, null), text => Console.WriteLine($"[{DateTime.Now:HH:mm:ss}] client: {text}"));
            client.Start();
            Assert.True(client.Accepted.WaitOne(TimeSpan.FromSeconds(60)), "the server did not take the managed client in");
            // The server handles the client's answers and its log entry on threads of its own, after the client has sent them.
            Assert.True(GuiDriver.WaitFor(() => executor.Execute(s => s.GetAntimalwareProperties(Computer.ComputerId)).Connection == ConnectionStatus.Connected
                && executor.Execute(s => s.GetForensicsLogs(new[] { Computer })).Any(l => l.Details == ForensicsMessage), 60),
                "the server did not record the managed client's state and log entry");
            return client;
        }

        /// <summary>A screen controller over a panel of the form, as MainForm gives the tabs.</summary>
        public ScreenController NewController()
        {
            var panel = new Panel { Dock = DockStyle.Fill };
            Form.Controls.Add(panel);
            return new ScreenController(Context, panel);
        }



        public void Dispose()
        {
            try
            {
                Client.Dispose();
                Proxy.Executor.Execute(s => s.DeleteComputers(new List<Computer> { Computer }));
                Form.Dispose();
                Proxy.Dispose();
            }
            finally
            {
                Server.Dispose();
            }
        }

    }

    /// <summary>Run alone, after the other collections: the server's SSL daemon has the one fixed port 8082.</summary>
    [CollectionDefinition("GuiClients", DisableParallelization = true)]
    public class GuiClientsCollection : ICollectionFixture<GuiClientsFixture>
    {
    }
}
