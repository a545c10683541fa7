/*
 * Runs the WinForms application around the main form. The constructor registers shared services in
 * the DevExpress service container, hooks the exception, update and disconnection handlers, and
 * queues the startup workflow. Each workflow is built by a factory that subscribes an Exited
 * handler, and that handler picks the next step. A completed startup validates the password on the
 * server, then leads to change-password, first-run or the main screen; an incomplete workflow
 * calls Close. A lost connection clears the screen and restarts startup, and closing the main form
 * saves the filter tiles while connected before unhooking everything.
 */
using System;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Autoupdate.Manager;
using BranoMex.Client;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.Config;
using BranoMex.Entities.Errors;
using BranoMex.Localization;
using BranoMex.Reporting.Filter;
using FenlaVio.Dialogs;
using FenlaVio.Extensions;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Grid.FilterControlClasses.Service;
using FenlaVio.Localization;
using FenlaVio.QuickCommands;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Model;
using FenlaVio.Screens.Reports.ReportFilterControlClasses.Service;
using FenlaVio.Services;
using FenlaVio.Workflow;
using FenlaVio.Workflow.Definitions;
using DevExpress.Mvvm;

namespace FenlaVio.Context
{
    internal sealed partial class FenlaVioApplicationContext : ApplicationContext
    {
        #region Static Fields

        /// <summary>
        /// Set to the instance in its constructor and read by GuiContext.Try to restart the startup
        /// workflow; before any instance exists it is null.
        /// </summary>
        public static FenlaVioApplicationContext CurrentContext;

        #endregion

        #region Fields

        private readonly IGuiContext _context;

        /// <summary>
        /// Created unset and handed to GuiTools; Close sets it as the shutdown signal.
        /// </summary>
        private readonly ManualResetEvent _shutdownEvent;
        private readonly GuiTools _tools;
        private readonly IUpdateManager _updateManager;
        /// <summary>
        /// True while the new-version dialog is open, so a further update event cannot open a
        /// second one.
        /// </summary>
        private bool _updateWindowIsShowed;

        #endregion

        #region Constructors

        public FenlaVioApplicationContext(string applicationName)
        {
            ServiceContainer.Default.RegisterService(new LocalizationService());

            CurrentContext = this;
            _shutdownEvent = new ManualResetEvent(false);
            _tools = new GuiTools(_shutdownEvent, applicationName);
            Proxy = new Proxy(_tools, null);
            // These two lines must stay before MainForm is created, because
            // Application.SetUnhandledExceptionMode throws once a window exists on the thread;
            // CatchException routes UI-thread exceptions to Application_ThreadException.
            Application.ThreadException += Application_ThreadException;
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // The base ApplicationContext.MainForm property is not set in this class, so
            // OnMainFormClosed runs only through the manual Closed subscription below.
            GetMainForm = new MainForm();
            GetMainForm.Show();
            GetMainForm.Closed += OnMainFormClosed;
            // FormContext captures the main form's SynchronizationContext, and the same form owns
            // the dialogs and is the Invoke target in GuiContext.
            _context = new GuiContext(Proxy, GetMainForm, new FormContext(GetMainForm.SynchronizationContext), _tools);
            ServiceContainer.Default.RegisterService(_context);
            ServiceContainer.Default.RegisterService(new QuickCommandService(_context));
            // Both tile managers store through the proxy, which is why OnMainFormClosed saves them
            // only while it is connected.
            ServiceContainer.Default.RegisterService(new FilterTileManager(_context, new ServerTileStorage(_context.Proxy)));
            ServiceContainer.Default.RegisterService(new ReportFilterTileManager(_context, new ReportServerTileStorage(_context.Proxy)));
            ServiceContainer.Default.RegisterService(new HelpService());
            ServiceContainer.Default.RegisterService(new ServerProxy(_context));
            ServiceContainer.Default.RegisterService(GetMainForm.LoadingControl);
            ServiceContainer.Default.RegisterService(new GeneralLocalizer(_context.Tools));
            IniSettings iniSettings = new IniSettings(_tools);
            ServiceContainer.Default.RegisterService(iniSettings);
            _updateManager = new UpdateManager(_tools, iniSettings, iniSettings, _tools);
            ServiceContainer.Default.RegisterService(_updateManager);
            _updateManager.ProgressChanged += _updateManager_ProgressChanged;

            Proxy.Disconnected += OnProxyDisconnected;

            // workflow
            _context.Tools.QueueThread(StartStartUpWorkflow);
        }

        #endregion

        #region Properties

        /// <summary>
        ///     Main Bus Class to PELVEVO Service
        /// </summary>
        private Proxy Proxy { get; }

        public MainForm GetMainForm { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Only a finished check with an update ready (UpdateReady) shows the dialog; every other
        /// progress event is ignored.
        /// </summary>
        private void _updateManager_ProgressChanged(object sender, UpdateProgressArgs e)
        {
            if (e.UpdateType != UpdateProgressTypeArgs.Finished || e.UpdateSubType != UpdateProgressSubTypeArgs.UpdateReady || _updateWindowIsShowed)
                return;

            try
            {
                // ChangeGuiControls runs the dialog synchronously, through Control.Invoke or a
                // direct call on the UI thread, so the flag stays true for as long as the modal
                // dialog is open. It is reset in finally even if showing the dialog throws.
                _updateWindowIsShowed = true;
                _context.ChangeGuiControls(_ =>
                {
                    // e.Result must be a string, or the cast throws; the dialog is disposed once
                    // ShowDialog returns.
                    using (NewVersionDialog newVersionDialog = new NewVersionDialog(_context, (string) e.Result, UpdateAvailableScreen.NotNowButton))
                    {
                        newVersionDialog.ShowDialog(GetMainForm);
                    }
                }, _context);
            }
            finally
            {
                _updateWindowIsShowed = false;
            }
        }

        /// <summary>
        /// The three Start methods take an unused object so they fit QueueThread; each one moves
        /// StartWorkflow onto the UI thread with its matching factory.
        /// </summary>
        private void StartFirstRunWorkflow(object data)
        {
            _context.ChangeGuiControls(_ => GetMainForm.StartWorkflow(CreateFirstRunWorkflow, _context));
        }

        private void StartStartUpWorkflow(object data)
        {
            _context.ChangeGuiControls(_ => GetMainForm.StartWorkflow(CreateStartupWorkflow, _context));
        }

        private void StartChangePasswordWorkflow(object data)
        {
            _context.ChangeGuiControls(_ => GetMainForm.StartWorkflow(CreateChangePasswordWorkflow, _context));
        }

        /// <summary>
        /// The context is passed as the ChangeGuiControls argument and cast back to IGuiContext
        /// inside the lambda.
        /// </summary>
        private void OpenMainScreen(object data)
        {
            _context.ChangeGuiControls(a => { GetMainForm.SetMainScreen((IGuiContext) a); }, _context);
        }

        /// <summary>
        /// Each factory gets its id from StartWorkflow and subscribes the exit handler that decides
        /// the next step.
        /// </summary>
        private IWorkflow CreateStartupWorkflow(long id)
        {
            FenlaVio.Workflow.Definitions.StartUp startupWorkflow = new FenlaVio.Workflow.Definitions.StartUp(id);
            startupWorkflow.Exited += OnStartUpWorkflowExited;
            return startupWorkflow;
        }

        private IWorkflow CreateFirstRunWorkflow(long id)
        {
            FirstRun firstRunWorkflow = new FirstRun(id);
            firstRunWorkflow.Exited += OnFirstRunWorkflowExited;
            return firstRunWorkflow;
        }

        private IWorkflow CreateChangePasswordWorkflow(long id)
        {
            Workflow.Definitions.ChangePassword changePasswordWorkflow = new Workflow.Definitions.ChangePassword(id);
            changePasswordWorkflow.Exited += OnChangePasswordWorkflowExited;
            return changePasswordWorkflow;
        }

        /// <summary>
        ///     Eventhandler fired when Startup Workflow has exited.
        /// </summary>
        /// <param name="sender">This controls. (A <see cref="Workflow.Definitions.StartUp" />)</param>
        /// <param name="e">
        ///     A <see cref="EventArgs" />that contains the event data.
        ///     This is always <see cref="EventArgs.Empty" /> in this case.
        /// </param>
        private void OnStartUpWorkflowExited(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if another workflow type raises this handler.
            FenlaVio.Workflow.Definitions.StartUp startupWorkflow = (FenlaVio.Workflow.Definitions.StartUp) sender;
            // The FirstRun setting is parsed before the Completed check, so a value that
            // bool.Parse rejects throws FormatException even for a cancelled workflow.
            bool firstRun = bool.Parse(_context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value);

            if (!startupWorkflow.Completed)
            {
                Close();
            }
            else
            {
                try
                {
                    // Each fault type picks a route. Server and unauthorized faults queue startup
                    // again, and an expired password queues change-password; any other exception
                    // propagates out of this handler.
                    _context.Proxy.Executor.Execute(service => service.ValidatePassword());
                }
                catch (FaultException<ServerError> ex)
                {
                    _context.Tools.LogException(ex);
                    _context.Tools.QueueThread(StartStartUpWorkflow);
                    return;
                }
                catch (FaultException<PasswordExpiredError> ex)
                {
                    _context.Tools.LogException(ex);
                    _context.Tools.QueueThread(StartChangePasswordWorkflow);
                    // On a first run only the change-password workflow starts; otherwise the
                    // expiry warning is also shown, filled with the product name.
                    if (!firstRun)
                    {
                        CurrentContext._context.ShowWarning(_context.Tools.GetString(ChangePasswordScreen.ExpiredPassword, _context.LORDEMEXName));
                    }
                    return;
                }
                catch (FaultException<UnauthorizedAccessError> ex)
                {
                    _context.Tools.LogException(ex);
                    _context.Tools.QueueThread(StartStartUpWorkflow);
                    return;
                }

                // Reached only when ValidatePassword returned without a fault.
                FinalStep();
            }
        }

        /// <summary>
        /// Shared by the startup and change-password exits, so it re-reads FirstRun itself: true
        /// queues the first-run workflow and false queues the main screen.
        /// </summary>
        private void FinalStep()
        {
            bool firstRun = bool.Parse(_context.Proxy.ApplicationConfiguration[ApplicationConfigEntry.Application.FirstRun].Value);
            if (firstRun)
            {
                _context.Tools.QueueThread(StartFirstRunWorkflow);
            }
            else
            {
                _context.Tools.QueueThread(OpenMainScreen);
            }
        }

        /// <summary>
        ///     Eventhandler fired when FirstRun Workflow has exited.
        /// </summary>
        /// <param name="sender">This controls. (A <see cref="Workflow.Definitions.FirstRun" />)</param>
        /// <param name="e">
        ///     A <see cref="EventArgs" />that contains the event data.
        ///     This is always <see cref="EventArgs.Empty" /> in this case.
        /// </param>
        private void OnFirstRunWorkflowExited(object sender, EventArgs e)
        {
            FenlaVio.Workflow.Definitions.FirstRun firstRunWorkflow = (FenlaVio.Workflow.Definitions.FirstRun) sender;

            // Completing first run opens the main screen directly, without re-reading the setting.
            if (!firstRunWorkflow.Completed)
            {
                Close();
            }
            else
                _context.Tools.QueueThread(OpenMainScreen);
        }

        /// <summary>
        ///     Eventhandler fired when ChangePassword Workflow has exited.
        /// </summary>
        /// <param name="sender">This controls. (A <see cref="Workflow.Definitions.ChangePassword" />)</param>
        /// <param name="e">
        ///     A <see cref="EventArgs" />that contains the event data.
        ///     This is always <see cref="EventArgs.Empty" /> in this case.
        /// </param>
        private void OnChangePasswordWorkflowExited(object sender, EventArgs e)
        {
            Workflow.Definitions.ChangePassword changePasswordWorkflow = (Workflow.Definitions.ChangePassword) sender;

            // After a completed password change, FinalStep chooses between first run and the main
            // screen.
            if (!changePasswordWorkflow.Completed)
            {
                Close();
            }
            else
                FinalStep();
        }

        /// <summary>
        /// Returns the UI to the start. Child windows close, the screen is cleared on the UI
        /// thread, and then the startup workflow is queued again.
        /// </summary>
        private void OnProxyDisconnected(object sender, EventArgs e)
        {
            ControlExtensions.CloseAllChildWindows();
            _context.ChangeGuiControls(_ => GetMainForm.ClearScreen());
            _context.Tools.QueueThread(StartStartUpWorkflow);
        }

        /// <summary>
        /// Reverses the constructor's hooks and sets the shutdown event, but does not end the
        /// message loop itself. Once the Closed subscription is removed, closing the form no longer
        /// reaches OnMainFormClosed.
        /// </summary>
        private void Close()
        {
            _updateManager.ProgressChanged -= _updateManager_ProgressChanged;
            _updateManager.Dispose();
            GetMainForm.Closed -= OnMainFormClosed;
            _shutdownEvent.Set();
            Application.ThreadException -= Application_ThreadException;
            AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
        }

        protected override void OnMainFormClosed(object sender, EventArgs e)
        {
            // Saving happens only while connected, since both tile storages were built on the
            // proxy.
            if (Proxy != null && Proxy.IsConnected)
            {
                ServiceContainer.Default.GetService<IFilterTileManager>().Save();
                ServiceContainer.Default.GetService<IReportFilterTileManager>().Save();
            }

            base.OnMainFormClosed(sender, e);

            Close();
            ExitThread();
        }

        protected override void Dispose(bool disposing)
        {
            // Only an explicit Dispose closes the form, detaches the disconnection handler and
            // disposes the proxy and tools; the finalizer path stops after the base call.
            base.Dispose(disposing);

            if (!disposing) return;
            GetMainForm.Close();
            Proxy.Disconnected -= OnProxyDisconnected;
            Proxy.Dispose();
            _tools.Dispose();
        }

        /// <summary>
        /// Called from GuiContext.Try on an empty password or an unauthorized fault. The read-only
        /// Proxy property means the same disposed instance stays in place while startup is queued.
        /// </summary>
        public void RestartMainWorkFlow()
        {
            Proxy.Dispose();
            _context.Tools.QueueThread(StartStartUpWorkflow);
        }

        #endregion
    }
}
