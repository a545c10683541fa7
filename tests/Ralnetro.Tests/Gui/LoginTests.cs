using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.Config;
using BranoMex.Localization;
using DevExpress.Mvvm;
using FenlaVio;
using FenlaVio.Context;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Grid.FilterControlClasses.Service;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.GeneralControls;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Model;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Service;
using FenlaVio.Services;
using FenlaVio.Workflow;
using Ralnetro.Tests.Server;
using Xunit;

namespace Ralnetro.Tests.Gui
{
    /// <summary>
    /// The console's start as FenlaVioApplicationContext runs it (MainForm shown, GuiContext, the
    /// services it registers, the StartUp workflow over the form's main panel), with the proxy of
    /// a server started in the test. The login screen's Connect puts the password into the
    /// LoginActivity and moves the workflow on (WorkflowManager.Next); on success the handler of
    /// the workflow's end checks the password and sets the main screen.
    /// </summary>
    public class LoginTests : IClassFixture<ServerFixture>
    {
        private const string NewPassword = "Login-Test-1";
        private static readonly Assembly Gui = typeof(MainForm).Assembly;
        private readonly ServerFixture _server;

        public LoginTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void AdminLogsInThroughTheStartUpWorkflowAndGetsTheMainScreen()
        {
            _server.InServer(RememberAdmin);
            try
            {
                LogInAndGetTheMainScreen();
            }
            finally
            {
                _server.InServer(RestoreAdmin);
            }
        }

        private void LogInAndGetTheMainScreen()
        {
            Run((form, context, panel, manager, workflow) =>
            {
                var exited = false;
                workflow.Exited += (s, e) => exited = true;

                // A first-run server (an empty data folder): the login screen logs in with the
                // default password and sets the new one it asked for (LoggingNewScreen.SetNewPassword).
                SetPassword(workflow, "admin");
                manager.Next();
                context.Proxy.Executor.Execute(s => s.SetNewPassword(new Password(NewPassword)));

                Assert.True(exited);
                Assert.True(workflow.Completed);
                Assert.True(context.Proxy.IsConnected);

                // OnStartUpWorkflowExited: the password check, then FinalStep: on a first run the
                // FirstRun workflow, whose start clears the flag, then the main screen.
                context.Proxy.Executor.Execute(s => s.ValidatePassword());
                if (bool.Parse(context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value))
                {
                    new WorkflowManager((IWorkflow)Create("FenlaVio.Workflow.Definitions.FirstRun", 2L), new ScreenController(context, panel)).Start();
                    context.Proxy.ReloadApplicationConfiguration();
                    Assert.False(bool.Parse(context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value));
                }

                form.SetMainScreen(context);
                Assert.Same(MainControl.GetInstance(), panel.Controls.OfType<MainControl>().Single());
            });
        }

        [Fact]
        public void WrongPasswordEndsBackAtTheLoginScreen()
        {
            Run((form, context, panel, manager, workflow) =>
            {
                var exited = false;
                workflow.Exited += (s, e) => exited = true;

                SetPassword(workflow, "not the password");
                manager.Next();

                Assert.False(exited);
                Assert.False(context.Proxy.IsConnected);
                Assert.Same(LoginActivity(workflow), manager.CurrentWorkflowActivityNode.Value);
                var screen = panel.Controls.OfType<FenlaVio.Screens.Common.Screen>().Single();
                Assert.Equal("ActivityNewScreen", screen.GetType().Name);
                Assert.Contains(Descendants(screen), c => c.GetType().FullName == "FenlaVio.Screens.Workflows.LoggingNewScreen");

                // The refusal leaves the client usable: the right password then logs in.
                SetPassword(workflow, "admin");
                Assert.Equal(WorkflowActivityValidationResult.Complete, LoginActivity(workflow).Initialize(manager));
                Assert.True(context.Proxy.IsConnected);

                // A too short new password comes back as the fault the screens name (SetNewPassword).
                Assert.Throws<System.ServiceModel.FaultException<Password.PasswordLengthError>>(() => context.Proxy.Executor.Execute(s => s.SetNewPassword(new Password("admin"))));
            });
        }

        private void Run(Action<MainForm, GuiContext, Control, WorkflowManager, IWorkflow> test)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ServiceContainer.Default.RegisterService(new LocalizationService());
            var shutdown = new ManualResetEvent(false);
            var tools = new GuiTools(shutdown, ApplicationInfo.GuiApplicationName);
            var proxy = _server.CreateProxy();
            // One first request alone: under Mono, of first requests reaching a fresh server together
            // (the login screen's state watcher and loader, the login) one is now and then not answered
            // for minutes.
            proxy.Executor.Execute(s => s.GetServerState());
            var form = new MainForm();
            form.Show();
            try
            {
                var context = new GuiContext(proxy, form, new FormContext(form.SynchronizationContext), tools);
                ServiceContainer.Default.RegisterService(context);
                ServiceContainer.Default.RegisterService(Create("FenlaVio.Context.QuickCommandService", context));
                ServiceContainer.Default.RegisterService(new FilterTileManager(context, new ServerTileStorage(proxy)));
                ServiceContainer.Default.RegisterService(new ReportFilterTileManager(context, new ReportServerTileStorage(proxy)));
                ServiceContainer.Default.RegisterService(new HelpService());
                ServiceContainer.Default.RegisterService(Create("FenlaVio.Context.ServerProxy", context));
                ServiceContainer.Default.RegisterService(form.LoadingControl);
                ServiceContainer.Default.RegisterService(new GeneralLocalizer(tools));
                ServiceContainer.Default.RegisterService(new IniSettings(tools));

                // MainForm.StartWorkflow → WorkflowDispatcher: a manager over pnlMain, started.
                var panel = (Control)typeof(MainForm).GetField("pnlMain", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                var workflow = (IWorkflow)Create("FenlaVio.Workflow.Definitions.StartUp", 1L);
                var manager = new WorkflowManager(workflow, new ScreenController(context, panel));
                manager.Start();
                Application.DoEvents();

                // The connection step shows the login screen; nothing is tried without a password.
                Assert.False(proxy.IsConnected);
                Assert.NotSame(LoginActivity(workflow), manager.CurrentWorkflowActivityNode.Value);
                Assert.Contains(Descendants(panel), c => c.GetType().FullName == "FenlaVio.Screens.Workflows.LoggingNewScreen");

                test(form, context, panel, manager, workflow);
                Application.DoEvents();
            }
            finally
            {
                shutdown.Set();
                form.Dispose();
                proxy.Dispose();
            }
        }

        /// <summary>What the login screen's check does with the typed password (SetIdentificationValues, Culture).</summary>
        private static void SetPassword(IWorkflow workflow, string password)
        {
            var activity = LoginActivity(workflow);
            var identification = (IdentificationInfo)activity.GetType().GetProperty("Identification").GetValue(activity);
            identification.Password = new Password(password);
            activity.GetType().GetProperty("Culture").SetValue(activity, System.Globalization.CultureInfo.GetCultureInfo("en-US"));
        }

        private static WorkflowActivity LoginActivity(IWorkflow workflow) =>
            (WorkflowActivity)workflow.GetType().GetProperty("LoggingInActivity").GetValue(workflow);

        private static object Create(string type, params object[] args) =>
            Activator.CreateInstance(Gui.GetType(type, true), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args, null);

        private static EnterpriseUserConfigEntry AdminPasswordRow()
        {
            var db = ServiceDispatcher.GetService<IServerEnvironment>().DalService.ConfigDbExecutor;
            var admin = db.Execute(d => d.FirstOrDefault<EnterpriseUser>(u => u.UpperCasedLogin == "ADMIN"));
            return db.Execute(d => d.FirstOrDefault<EnterpriseUserConfigEntry>(e => e.EnterpriseUserId == admin.EnterpriseUserId && e.EntryTypeId == EnterpriseUserConfigEntry.System.Password.EntryTypeId));
        }

        /// <summary>In the server: the admin's password row and the first-run flag, as the test found them.</summary>
        private static void RememberAdmin()
        {
            var row = AdminPasswordRow();
            AppDomain.CurrentDomain.SetData("login.password", row.EntryValue);
            AppDomain.CurrentDomain.SetData("login.modified", row.Modified);
            AppDomain.CurrentDomain.SetData("login.firstRun", ServiceDispatcher.GetService<IServerConfigurationProvider>().GetApplicationConfiguration()[ApplicationConfigEntry.Application.FirstRun].Value);
        }

        /// <summary>
        /// Puts them back: the hash through the server's cached configuration (so a later login
        /// sees it), then the row's Modified time, which the save stamps now.
        /// </summary>
        private static void RestoreAdmin()
        {
            var db = ServiceDispatcher.GetService<IServerEnvironment>().DalService.ConfigDbExecutor;
            var admin = db.Execute(d => d.FirstOrDefault<EnterpriseUser>(u => u.UpperCasedLogin == "ADMIN"));
            var provider = ServiceDispatcher.GetService<IServerConfigurationProvider>();
            provider.GetUserConfiguration(admin)[EnterpriseUserConfigEntry.System.Password].Value = (string)AppDomain.CurrentDomain.GetData("login.password");
            provider.SaveUserConfiguration(admin);
            var modified = (DateTime)AppDomain.CurrentDomain.GetData("login.modified");
            db.Execute(d => d.UpdateItem((EnterpriseUserConfigEntry e) => e.EnterpriseUserId == admin.EnterpriseUserId && e.EntryTypeId == EnterpriseUserConfigEntry.System.Password.EntryTypeId,
                                         e => new EnterpriseUserConfigEntry { Modified = modified }));
            provider.GetApplicationConfiguration()[ApplicationConfigEntry.Application.FirstRun].Value = (string)AppDomain.CurrentDomain.GetData("login.firstRun");
            provider.SaveApplicationConfiguration();
        }

        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
    }
}
