/*
 * Runs a remote-task workflow inside a modeless dialog and keeps the user informed about its jobs
 * from the system tray. ShowForm builds the dialog, and InitControl hands a workflow factory and a
 * ScreenController to the WorkflowDispatcher. Each screen switch stores that screen's activator
 * and remembers the latest JobViewScreen, whose job list drives the balloon tips, the tray tooltip
 * and the close-to-tray rule. The IForceClose members use that same screen and stored activator to
 * return to the job list, show or abort a job, or close the dialog despite running jobs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Common;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using FenlaVio.Localization;
using FenlaVio.Screens;
using FenlaVio.Screens.Common;
using JobViewScreen = FenlaVio.Screens.JobViewScreen;
using FenlaVio.Workflow;
using FenlaVio.Workflow.Definitions;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace FenlaVio.Dialogs
{
    public class JobsViewDialog : BaseFormDialog, IForceClose
    {
        private readonly IGuiContext _mainFormContext;
        private readonly IRemoteTaskWorkflowBuilder _builder;
        /// <summary>
        /// Maps a screen's GetHashCode to the activator last reported for it, so the job view
        /// screen can be re-entered later through BackToScreen.
        /// </summary>
        private readonly Dictionary<int, Func<Screen>> _activators;
        /// <summary>
        /// Null until a JobViewScreen becomes current; the tray, menu and IForceClose handlers read
        /// jobs through it.
        /// </summary>
        private JobViewScreen _jobViewScreen;
        private ScreenController _screenController;
        /// <summary>
        /// Once set, screen switches no longer recenter the dialog, so a position the user chose is
        /// kept.
        /// </summary>
        private bool _isCustomLocation;
        /// <summary>
        /// Set only by ForceClose, letting FormClosing skip its minimize-to-tray rule.
        /// </summary>
        private bool _forceClose;
        private System.Windows.Forms.NotifyIcon notifyIcon;
        private ToolTipController toolTip;
        private System.Windows.Forms.ContextMenuStrip cms;
        private System.Windows.Forms.ToolStripMenuItem tsmiShow;
        private System.Windows.Forms.ToolStripMenuItem tsmiRestartJobs;

        /// <summary>
        /// The dialog is modeless and owned by the main form; the returned instance serves as the
        /// caller's IForceClose handle.
        /// </summary>
        public static JobsViewDialog ShowForm(IRemoteTaskWorkflowBuilder builder, IGuiContext context)
        {
            var dlg = new JobsViewDialog(builder, context);

            dlg.Show(context.Form);

            return dlg;
        }

        private JobsViewDialog(IRemoteTaskWorkflowBuilder builder, IGuiContext mainFormContext)
        {
            Contract.NotNull(new { mainFormContext, builder });

            _mainFormContext = mainFormContext;
            _builder = builder;
            _activators = new Dictionary<int, Func<Screen>>();

            // InitializeComponent creates the menu items, so it must run before their localized
            // texts are assigned below.
            InitializeComponent();
            InitControl();

            tsmiShow.Text = mainFormContext.Tools.GetString(FenlaVio.Localization.JobsViewDialog.Show);
            tsmiRestartJobs.Text = mainFormContext.Tools.GetString(FenlaVio.Localization.JobsViewDialog.Restart);
        }

        private void InitControl()
        {
            // Screens in this dialog share the main form's proxy and tools but use this form and
            // the SynchronizationContext of the thread that constructs it.
            var guiContext = new GuiContext(_mainFormContext.Proxy, this, new FormContext(SynchronizationContext.Current), _mainFormContext.Tools);

            SetTextTitle(_mainFormContext.Tools.GetString(_builder.Name));

            // Given a job id, the factory builds a workflow with its screen and job-data steps
            // bound to this dialog's context.
            Func<long, IWorkflow> f = (id) => _builder.Create(id)
                                                .AddScreen(guiContext)
                                                .LoadJobData(guiContext)
                                                .Build();

            // Both handlers are attached before StartWorkflow, so the first screen switch is
            // already observed.
            _screenController = new ScreenController(guiContext, GetPanel());
            _screenController.OnClose += FormScreenController_OnClose;
            _screenController.ScreenSwitched += FormScreenController_ScreenSwitched;

            WorkflowDispatcher.GetInstance().StartWorkflow(f, _screenController);
        }

        private void FormScreenController_ScreenSwitched(object sender, ScreenEventArgs e)
        {
            SetMaxMinBoxesVisibility(false);

            if (_screenController.CurrentScreen == null)
            {
                Close();
            }

            if (e.Screen == null)
                return;

            // A screen that becomes current again replaces its stored activator, so the most
            // recent one is used.
            int jobsViewCode = e.Screen.GetHashCode();
            if (_activators.ContainsKey(jobsViewCode))
            {
                _activators[jobsViewCode] = e.ScreenActivator;
            }
            else
            {
                _activators.Add(jobsViewCode, e.ScreenActivator);
            }

            SetDialogParameters(_screenController.CurrentScreen);

            JobViewScreen s = _screenController.CurrentScreen as JobViewScreen;

            if (s != null)
            {
                _jobViewScreen = s;
                _jobViewScreen.OnSelectedItemChanged += JobViewScreen_OnSelectedItemChanged;
            }

            // The dialog is recentered on every screen switch until the user has moved it.
            if (!_isCustomLocation)
            {
                CenterToScreen();
            }
        }

        void JobViewScreen_OnSelectedItemChanged(Screens.Common.Screen jobViewScreen, Screens.ProgressChangedEventArgs e)
        {
            List<HostJobListItem> hostJobs = _jobViewScreen.GetHostJobs(_mainFormContext);

            // All is also true for an empty list. For example, with three jobs all Finished, the
            // window is restored and the back button appears; with one still Running, only the
            // balloon is attempted.
            if (hostJobs.All(j => j.Job.State == JobState.Finished))
            {
                ShowBalloonTip(e.Progress);
                BringWindowToFront();

                _jobViewScreen.SetBackButtonVisibility(LayoutVisibility.Always);

            }
            else
            {
                ShowBalloonTip(e.Progress);
            }
        }

        private void ShowBalloonTip(BranoMex.Entities.HostJobProgress progress)
        {
            // Balloons are shown only while the dialog is minimized to the tray.
            if (WindowState != FormWindowState.Minimized)
                return;

            switch (progress.Result)
            {
                case JobResult.Completed:
                    notifyIcon.BalloonTipIcon = ToolTipIcon.Info;
                    break;
                case JobResult.Failed:
                    notifyIcon.BalloonTipIcon = ToolTipIcon.Error;
                    break;
            }

            // A job without a result yet is not reported; a balloon appears only for a result and
            // stays for 5000 ms.
            if (progress.Result != JobResult.Unknown)
            {
                notifyIcon.ShowBalloonTip(5000, Text, String.Format("{0}-{1}", progress.Computer, progress.Result), ToolTipIcon.Info);
            }
        }

        private void FormScreenController_OnClose()
        {
            if (_screenController.CurrentScreen == null)
            {
                Close();
            }
        }

        private void BeforeJobDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is cancelled only when the user closes the form, no force close is pending,
            // and at least one job is Running. The dialog then hides in the tray instead: with
            // three jobs and one Running, it minimizes; with none Running, it closes.
            if (!_forceClose && _jobViewScreen != null &&
                !_jobViewScreen.GetHostJobs(_mainFormContext).All(job => job.Job.State != JobState.Running) &&
                   e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                notifyIcon.Visible = true;
                WindowState = FormWindowState.Minimized;
            }
        }

        private void BringWindowToFront()
        {
            // The tray icon is visible only while the dialog sits minimized because of running
            // jobs.
            notifyIcon.Visible = false;
            this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            Activate();
            BringToFront();
        }

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            MouseEventArgs mouseEvent = e as MouseEventArgs;

            // A left click, or a click that carries no mouse data, restores the window; a right
            // click is left to the context menu.
            if ((mouseEvent != null && (mouseEvent.Button == MouseButtons.Left)) || mouseEvent == null)
            {
                BringWindowToFront();
            }
        }

        private void notifyIcon_MouseMove(object sender, MouseEventArgs e)
        {
            if (_jobViewScreen == null)
            {
                return;
            }

            System.Text.StringBuilder ttipString = new System.Text.StringBuilder();

            List<HostJobListItem> hostJobs = _jobViewScreen.GetHostJobs(_mainFormContext);
            // With several jobs, the tooltip summarizes them by group; with one, it shows that
            // job's host and current step.
            if (hostJobs.Count > 1)
            {
                // Jobs that have a result are counted per result, and jobs without one are
                // counted per state, giving lines such as "Success - 3".
                List<IGrouping<JobResult, HostJobListItem>> resultGroup = hostJobs.Where(hj => hj.Job.Result != JobResult.Unknown)
                                    .GroupBy(hj => hj.Job.Result).ToList();
                List<IGrouping<JobState, HostJobListItem>> stateGroup = hostJobs.Where(hj => hj.Job.Result == JobResult.Unknown)
                                    .GroupBy(hj => hj.Job.State).ToList();
                                   
                foreach (IGrouping<JobResult, HostJobListItem> g in resultGroup)
                {
                    ttipString.AppendLine(string.Format("{0} - {1}", g.Key, g.Count()));
                }

                foreach (IGrouping<JobState, HostJobListItem> g in stateGroup)
                {
                    ttipString.AppendLine(string.Format("{0} - {1}", g.Key, g.Count()));
                }
            }
            else
            {
                BranoMex.Entities.HostJobProgress progress = hostJobs.First().Job.GetProgress(_mainFormContext);

                ttipString.AppendLine(string.Format("{0}-{1}", progress.Computer.HostName, progress.StepName));
            }

            // Keeps the tooltip at 63 characters at most. A 70-character summary becomes its first
            // 61 characters followed by "..".
            if (ttipString.Length > 61)
            {
                notifyIcon.Text = ttipString.ToString(0, 61) + "..";
            }
            else
            {
                notifyIcon.Text = ttipString.ToString();
            }
        }

        private void BeforeJobDialog_LocationChanged(object sender, EventArgs e)
        {
            // After MFirstClick is true, any move marks the position as custom.
            if (MFirstClick)
            {
                _isCustomLocation = true;
            }
        }

        private void BeforeJobDialog_Resize(object sender, EventArgs e)
        {
            // Restoring by any route, such as the taskbar, also hides the tray icon.
            if (this.WindowState != FormWindowState.Minimized)
            {
                notifyIcon.Visible = false;
            }
        }

        /// <summary>
        /// All jobs are aborted, and then the workflow returns to its first screen so they can be
        /// started again.
        /// </summary>
        private void RestartJobs_Click(object sender, EventArgs e)
        {
            BringWindowToFront();
            _jobViewScreen.AbortJobs();
            _screenController.BackToFirstScreen();
        }

        private void Show_Click(object sender, EventArgs e)
        {
            // Re-enters the job view screen through the activator stored for it when it was last
            // switched to.
            _screenController.BackToScreen(_jobViewScreen, _activators[_jobViewScreen.GetHashCode()]);
            BringWindowToFront();
        }

        #region IForceClose
        public bool ContainsJob(HostJob job)
        {
            // Jobs are matched by JobId, not by reference.
            return _jobViewScreen.GetHostJobs(_mainFormContext).Any(j => j.Job.JobId == job.JobId);
        }

        public void ShowActiveJob(HostJob hostJob)
        {
            _screenController.BackToScreen(_jobViewScreen, _activators[_jobViewScreen.GetHashCode()]);
            // The job view screen is made current first, so the watch action runs on the visible
            // list.
            _jobViewScreen.OnWatchClick(hostJob);
            BringWindowToFront();
        }

        public void AbortJob(HostJob hostJob)
        {
            _screenController.BackToScreen(_jobViewScreen, _activators[_jobViewScreen.GetHashCode()]);
            _jobViewScreen.AbortJob(hostJob);
            BringWindowToFront();
        }

        public void ForceClose()
        {
            // The flag must be set before Close, or FormClosing would cancel the close while jobs
            // are running.
            _forceClose = true;
            Close();
        }

        #endregion IForceClose

        #region Uninteresting code

        private IContainer components = null;

        /// <summary>
        /// The components container owns the tray icon, context menu and tooltip controller, so
        /// disposing it releases them too.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Besides layout, this wires the form's closing, move and resize handlers and the tray
        /// icon's click, mouse-move and menu handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(JobsViewDialog));
            notifyIcon = new System.Windows.Forms.NotifyIcon(components);
            cms = new System.Windows.Forms.ContextMenuStrip(components);
            tsmiShow = new System.Windows.Forms.ToolStripMenuItem();
            tsmiRestartJobs = new System.Windows.Forms.ToolStripMenuItem();
            toolTip = new ToolTipController(components);
            ((System.ComponentModel.ISupportInitialize)this.panelControl2).BeginInit();
            cms.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Margin = new System.Windows.Forms.Padding(0);
            this.panelControl2.Padding = new System.Windows.Forms.Padding(23, 23, 20, 23);
            this.panelControl2.Size = new System.Drawing.Size(794, 585);
            // 
            // notifyIcon
            // 
            this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.notifyIcon.BalloonTipTitle = "Jobs title";
            this.notifyIcon.ContextMenuStrip = cms;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
            this.notifyIcon.MouseMove += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseMove);
            // 
            // cms
            // 
            cms.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            tsmiShow,
            tsmiRestartJobs});
            cms.Name = "cms";
            cms.Size = new System.Drawing.Size(130, 48);
            // 
            // tsmiShow
            // 
            tsmiShow.Name = "tsmiShow";
            tsmiShow.Size = new System.Drawing.Size(129, 22);
            tsmiShow.Text = "Show";
            tsmiShow.Click += new System.EventHandler(this.Show_Click);
            // 
            // tsmiRestartJobs
            // 
            tsmiRestartJobs.Name = "tsmiRestartJobs";
            tsmiRestartJobs.Size = new System.Drawing.Size(129, 22);
            tsmiRestartJobs.Text = "Abort jobs";
            tsmiRestartJobs.Click += new System.EventHandler(this.RestartJobs_Click);
            // 
            // toolTip
            // 
            this.toolTip.ShowBeak = true;
            // 
            // JobsViewDialog
            // 
            this.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(800, 640);
            this.CloseBox = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsResizable = true;
            this.Name = "JobsViewDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BeforeJobDialog_FormClosing);
            this.LocationChanged += new System.EventHandler(this.BeforeJobDialog_LocationChanged);
            this.Resize += new System.EventHandler(this.BeforeJobDialog_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            cms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
