using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Localization;
using DevExpress.Mvvm;
using FenlaVio.Context;
using FenlaVio.Controls;
using FenlaVio.Screens.Common;
using ManagedClient;
using BranoMex.Entities.Db.System;
using Xunit;
using Ralnetro.Tests.Gui;
using Ralnetro.Tests.Server;

namespace Ralnetro.Tests.GuiPolicies
{
    /// <summary>
    /// A server started in the test (ServerFixture) and the console's context as
    /// FenlaVioApplicationContext builds it (GuiTools, Proxy logged in as admin, a form, GuiContext
    /// and the services the Policies screens take from ServiceContainer), so the screens run
    /// against it.
    /// </summary>
    public sealed class GuiPoliciesFixture : IDisposable
    {
        public ServerFixture Server { get; }
        public Proxy Proxy { get; }
        public GuiContext Context { get; }
        public Form Form { get; }

        public GuiPoliciesFixture()
        {
            Server = new ServerFixture();
            ServiceContainer.Default.RegisterService(new LocalizationService());
            var tools = new GuiTools(new ManualResetEvent(false), ApplicationInfo.GuiApplicationName);
            Proxy = GuiDriver.ConnectAdmin(Server, tools);

            Form = new Form();
            Context = new GuiContext(Proxy, Form, new FormContext(SynchronizationContext.Current ?? new SynchronizationContext()), tools);
            ServiceContainer.Default.RegisterService(Context);
            ServiceContainer.Default.RegisterService(new LoadingCircle());
        }

        /// <summary>A screen controller over a panel of the form, as MainForm gives the tabs.</summary>
        public ScreenController NewController()
        {
            var panel = new Panel { Dock = DockStyle.Fill };
            Form.Controls.Add(panel);
            return new ScreenController(Context, panel);
        }

        /// <summary>
        /// A managed computer: added (to the group, or the default group), given an installation
        /// package, and its stand-in client started with it, logged on as the user.
        /// </summary>
        public EamClient LogOn(string host, string userName, ComputerGroup group)
        {
            var executor = Proxy.Executor;
            executor.Execute(s => s.AddNewComputer(host, false, group));
            var computer = executor.Execute(s => s.GetComputers(null)).Single(c => c.HostName == host);
            var package = executor.Execute(s => s.CreateArchivePackage(new List<Computer> { computer }, "localhost",
                ApplicationInfo.CommandPort.ToString(CultureInfo.InvariantCulture), "GP-KEY", DateTime.Now.AddDays(1), false));
            var options = ClientOptions.Parse(new[]
            {
                "--package", BranoMex.Common.Paths.Combine(ApplicationShortName.Server.GetPackagesFolderInSharePath(), package),
                "--name", host, "--user", userName
            });
            var client = new EamClient(options, ClientCertificates.Load(options, null), null);
            client.Start();
            Assert.True(client.Accepted.WaitOne(TimeSpan.FromSeconds(60)), "the server did not take the managed client in");
            return client;
        }




        public void Dispose()
        {
            try
            {
                Form.Dispose();
                Proxy.Dispose();
            }
            finally
            {
                Server.Dispose();
            }
        }

    }
}
