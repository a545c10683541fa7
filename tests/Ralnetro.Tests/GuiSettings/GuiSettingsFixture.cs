using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Client;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Localization;
using DevExpress.Mvvm;
using FenlaVio.Context;
using Ralnetro.Tests.Gui;
using Ralnetro.Tests.Server;
using Xunit;

namespace Ralnetro.Tests.GuiSettings
{
    /// <summary>
    /// xUnit builds one GuiSettingsFixture for every class in the "GuiSettings" collection and runs
    /// those classes one after another. All of them share one server, one admin proxy and one
    /// Messages list.
    /// </summary>
    [CollectionDefinition("GuiSettings")]
    public class GuiSettingsCollection : ICollectionFixture<GuiSettingsFixture>
    {
    }

    /// <summary>
    /// A server started in the test and the console's context as FenlaVioApplicationContext builds
    /// it (GuiTools, a Proxy logged in as admin, GuiContext), with the messages the screens show
    /// recorded instead of shown.
    /// </summary>
    public sealed class GuiSettingsFixture : IDisposable
    {
        public const string Admin = "admin";
        public const string AdminPassword = "admin";

        public ServerFixture Server { get; }
        public GuiTools Tools { get; }
        public Proxy Proxy { get; }
        public RecordingContext Context { get; }

        public GuiSettingsFixture()
        {
            Server = new ServerFixture();
            ServiceContainer.Default.RegisterService(new LocalizationService());
            Tools = new GuiTools(new ManualResetEvent(false), ApplicationInfo.GuiApplicationName);
            Proxy = Connect(AdminPassword);
            // GeneralLocalizer is given Tools, so it can only be registered after Tools exists.
            ServiceContainer.Default.RegisterService(new BranoMex.Contracts.Localization.GeneralLocalizer(Tools));
            Context = new RecordingContext(new GuiContext(Proxy, new Form(), new FormContext(SynchronizationContext.Current), Tools));
        }

        /// <summary>A proxy to the test's server, logged in as admin with the password.</summary>
        public Proxy Connect(string password) => GuiDriver.ConnectAdmin(Server, Tools, password);

        /// <summary>The GUI's ServerProxy (internal) over the context.</summary>
        public T ServerProxy<T>() =>
            (T)Activator.CreateInstance(typeof(IGuiContext).Assembly.GetType("FenlaVio.Context.ServerProxy"), Context);

        /// <summary>Runs a static method in the server's application domain.</summary>
        public void InServer(CrossAppDomainDelegate action) => Server.InServer(action);

        public AppDomain ServerDomain => Server.Domain;



        public void Dispose()
        {
            // The proxy is disposed inside try, so the server is still stopped when Proxy.Dispose
            // throws.
            try
            {
                Proxy.Dispose();
            }
            finally
            {
                Server.Dispose();
            }
        }

    }

    /// <summary>
    /// GuiContext with its message boxes recorded (Messages) and questions answered yes.
    /// </summary>
    public sealed class RecordingContext : IGuiContext
    {
        private readonly GuiContext _inner;

        public RecordingContext(GuiContext inner)
        {
            _inner = inner;
        }

        /// <summary>
        /// The list is never cleared here and lives as long as the fixture. A test that reports it
        /// clears it first.
        /// </summary>
        public List<string> Messages { get; } = new List<string>();

        public Proxy Proxy => _inner.Proxy;
        public GuiTools Tools => _inner.Tools;
        public Form Form => _inner.Form;
        public FormContext FormContext => _inner.FormContext;
        public string LORDEMEXName => _inner.LORDEMEXName;
        public string EAMName => _inner.EAMName;
        public string CompanyShortName => _inner.CompanyShortName;
        public string GetScreenTitle(Type type) => _inner.GetScreenTitle(type);
        public string GetScreenDescription(Type type) => _inner.GetScreenDescription(type);

        /// <summary>
        /// A caught exception is not rethrown; its full text is recorded and onCatch still runs.
        /// The message and showErrorMessage arguments are not used.
        /// </summary>
        public void Try(Action action, LocalString message = null, Action<Exception> onCatch = null, Action onFinally = null, bool showErrorMessage = false)
        {
            try
            {
                action?.Invoke();
            }
            catch (Exception e)
            {
                Messages.Add(e.ToString());
                onCatch?.Invoke(e);
            }
            finally
            {
                onFinally?.Invoke();
            }
        }

        /// <summary>
        /// With no message the record starts with a single space before the exception text.
        /// </summary>
        public void LogAndShowError(Exception exception, LocalString message = null, params object[] args) =>
            Messages.Add((message == null ? "" : Tools.GetString(message, args)) + " " + exception);
        public void ShowError(LocalString message, params object[] args) => Messages.Add(Tools.GetString(message, args));
        public void ShowError(string message) => Messages.Add(message);
        public void ShowInfo(LocalString message, Control owner = null, params object[] args) => Messages.Add(Tools.GetString(message, args));
        public void ShowWarning(LocalString message, params object[] args) => Messages.Add(Tools.GetString(message, args));
        public void ShowWarning(string message) => Messages.Add(message);
        /// <summary>
        /// Every question is answered yes, so screens take their confirm paths without a dialog.
        /// </summary>
        public bool AskUserAction(LocalString message, params object[] args) => true;
        public bool AskUserAction(LocalString message, LocalString caption, params object[] args) => true;
        public bool AskUserAction(Control parentControl, LocalString message, LocalString caption, params object[] args) => true;
        /// <summary>
        /// Always no, so a retry loop stops after its first failure.
        /// </summary>
        public bool AskUserRetry(LocalString message, params object[] args) => false;
        public void TryLogException(Exception exception) => Messages.Add(exception.ToString());
        /// <summary>
        /// Runs the action at once on the caller's thread, with no form synchronization.
        /// </summary>
        public void ChangeGuiControls(Action<object> action, object args = null) => action(args);
        public bool CheckForManaged(IManaged managed, Control owner) => _inner.CheckForManaged(managed, owner);
        /// <summary>
        /// No process is started; only "start " plus the name is recorded.
        /// </summary>
        public void ProcessStart(string process, LocalString invalidOperationMessage = null) => Messages.Add("start " + process);
    }
}
