/*
 * Shows the live progress and logs of one host job. The constructor starts a HostJobWatcher whose
 * ProgressChanged events update the state label, the two progress bars, the message and the abort
 * button. A nested ScreenController fills the log panel with a LogMonitorScreen that pulls the
 * job's entity logs through the proxy. Back steps through the log panel's own history before
 * leaving the screen. OnClose unhooks the handler, stops the watcher and closes the nested
 * controller.
 */
using System;
using DevExpress.XtraEditors;
using BranoMex.Entities;
using FenlaVio.Dialogs;
using FenlaVio.Screens.Common;
using BranoMex.Entities.Db.System;
using DevExpress.XtraLayout.Utils;
using FenlaVio.Localization;
using BranoMex.Common;
using FenlaVio.Context;
using System.Collections.Generic;
using BranoMex.Contracts;
using BranoMex.Entities.Db.Log;

namespace FenlaVio.Screens
{
    internal sealed class HostJobWatchScreen : Screen
    {
        /// <summary>
        /// True only when the form hosting the container is a JobsViewDialog. It is false if the
        /// controller or container is null. This decides whether the Close item shows and whether
        /// Abort stays visible after the job finishes.
        /// </summary>
        public bool IsJobViewDialogParent => ScreenController?.Container?.FindForm() is Dialogs.JobsViewDialog;

        private readonly HostJobWatcher watcher;
        /// <summary>
        /// Bound to pLogContent, so log navigation keeps its own history apart from the outer
        /// ScreenController.
        /// </summary>
        private readonly ScreenController _logViewScreenController;

        public HostJobWatchScreen(HostJob hostJob, ScreenController screenController)
            : base(screenController.GuiContext)
        {
            Contract.NotNull(new { hostJob });
            InitializeComponent();
            ScreenController = screenController;

            watcher = new HostJobWatcher(GuiContext, hostJob);
            watcher.ProgressChanged += OnProgressChanged;
            // The handler is attached before watching starts, so events raised as soon as watching
            // begins already reach OnProgressChanged.
            watcher.StartWatch();

            // Given to LogMonitorScreen, which supplies the id. That id goes to GetEntityLogs as
            // the third argument, after the job id and table id read from watcher.HostJob at call
            // time. A failing call is logged and yields an empty list, so the monitor keeps
            // running.
            Func<IGuiContext, long, IEnumerable<LogMessage>> getLogMessages = (context, id) =>
            {
                List<LogMessage> entityLogs;

                try
                {
                    entityLogs = context.Proxy.Executor.Execute(s => s.GetEntityLogs(watcher.HostJob.GetId(),
                        watcher.HostJob.GetTableId(), id));
                }
                catch (Exception e)
                {
                    context.Tools.LogException(e);
                    entityLogs = new List<LogMessage>();
                }

                return entityLogs;
            };

            _logViewScreenController = new ScreenController(GuiContext, pLogContent);
            // The factory builds the monitor and starts its timer before handing it to the nested
            // controller.
            _logViewScreenController.Switch(() =>
            {
                var logMonitor = new LogMonitorScreen(_logViewScreenController, getLogMessages);
                logMonitor.StartTimer();
                return logMonitor;
            });

            // Abort is disabled before the request so a second click cannot resend it. Inside
            // GuiContext.Try, a later progress event for an unfinished job enables it again.
            bAbort.Click += (o, e) => GuiContext.Try(() =>
            {
                bAbort.Enabled = false;
                HostJobService.AbortHostJob(GuiContext, watcher.HostJob);
            });

            bBack.Click += (o, e) =>
            {
                // Pages opened inside the log panel are unwound first; only with no log history
                // does Back leave this screen.
                if (_logViewScreenController != null && _logViewScreenController.HaveHistory())
                {
                    _logViewScreenController.Back();
                }
                else
                {
                    ScreenController.Back();
                }
            };

            IsResizable = true;
            IsMaxMinBoxesVisible = true;
            SetBestSize(800, 640);
        }

        protected override void LoadData()
        {
            // Clears the message and zeroes both bars until the first progress event arrives.
            lMessageValue.Text = string.Empty;
            progressBarStep.EditValue = 0;
            progressBarJob.EditValue = 0;
        }

        protected override void LoadLanguage()
        {
            lciComputer.Text = GuiContext.Tools.GetString(Localization.HostJobWatchScreen.ComputerTitle);
            lciMessage.Text = GuiContext.Tools.GetString(Localization.HostJobWatchScreen.Message);
            lciProgress.Text = GuiContext.Tools.GetString(Localization.HostJobWatchScreen.JobProgress);
            lciStepProgress.Text = GuiContext.Tools.GetString(Localization.HostJobWatchScreen.StepProgress);
            pLogs.Text = GuiContext.Tools.GetString(Localization.HostJobWatchScreen.Logs);
            bAbort.Text = GuiContext.Tools.GetString(Localization.HostJobWatchScreen.Abort);
            bBack.Text = GuiContext.Tools.GetString(Localization.Common.Back);
            lciClose.Visibility = IsJobViewDialogParent ? LayoutVisibility.Always : LayoutVisibility.Never;
        }

        private void OnProgressChanged(object sender, ProgressChangedEventArgs args)
        {
            var progress = args.Progress;
            // Progress for any other HostJobId is ignored.
            if (progress.HostJob.HostJobId != watcher.HostJob.HostJobId)
                return;

            GuiContext.ChangeGuiControls(_ =>
            {
                // A negative step progress is shown as 0.
                progressBarStep.EditValue = progress.StepProgress < 0 ? 0 : progress.StepProgress;
                progressBarJob.Properties.Maximum = progress.StepCount;
                // The value counts steps started, not steps done. With StepCount 5 and StepNumber
                // 2 the bar shows 3 of 5. With StepCount 0 the maximum is 0 and StepNumber is used
                // unchanged.
                if (progress.StepCount > 0)
                {
                    progressBarJob.EditValue = progress.StepNumber + 1;
                }
                else
                {
                    progressBarJob.EditValue = progress.StepNumber;
                }
                bAbort.Enabled = progress.State != JobState.Finished;
                // Abort stays visible while the job runs. Inside a JobsViewDialog it stays visible
                // after finishing, but disabled.
                lciAbort.Visibility = bAbort.Enabled || IsJobViewDialogParent ? LayoutVisibility.Always : LayoutVisibility.Never;

                lState.Text = string.Format(GuiContext.Tools.GetString(Localization.HostJobWatchScreen.ComputerState),
                    progress.Computer, progress.State);

                // While running the label reads "StepName. Message", or just StepName when Message
                // is empty. Once finished it shows the Result.
                if (progress.State != JobState.Finished)
                {
                    var format = "{0}";
                    if (!string.IsNullOrEmpty(progress.Message))
                        format = "{0}. {1}";
                    lMessageValue.Text = string.Format(format, progress.StepName, progress.Message);
                }
                else
                {
                    lMessageValue.Text = progress.Result.ToString();
                }
            });
        }

        /// <summary>
        /// The handler is removed before StopWatch, so no update reaches controls being torn down,
        /// and then the log panel's controller is closed.
        /// </summary>
        protected override void OnClose()
        {
            base.OnClose();
            watcher.ProgressChanged -= OnProgressChanged;
            watcher.StopWatch();
            _logViewScreenController.Close();
        }

        private void Abort_Click(object sender, EventArgs e)
        {
            GuiContext.Proxy.Executor.Execute(s => s.StopHostJob(watcher.HostJob));
        }

        /// <summary>
        /// Closes the whole hosting form rather than navigating back; the Close item is shown only
        /// inside a JobsViewDialog.
        /// </summary>
        private void CloseClick(object sender, EventArgs e)
        {
            ScreenController.Container.FindForm()?.Close();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The progress layout is docked at the top, the button layout at the bottom, and the log
        /// group fills the rest. The step-progress item starts hidden, and the Close item stays
        /// hidden until LoadLanguage shows it.
        /// </summary>
        private void InitializeComponent()
        {
            progressBarJob = new ProgressBarControl();
            lcProgress = new DevExpress.XtraLayout.LayoutControl();
            lState = new LabelControl();
            lMessageValue = new LabelControl();
            progressBarStep = new ProgressBarControl();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciProgress = new DevExpress.XtraLayout.LayoutControlItem();
            lciStepProgress = new DevExpress.XtraLayout.LayoutControlItem();
            lciMessage = new DevExpress.XtraLayout.LayoutControlItem();
            lciComputer = new DevExpress.XtraLayout.LayoutControlItem();
            pLogsInnerLayer = new System.Windows.Forms.Panel();
            pLogs = new GroupControl();
            pLogContent = new System.Windows.Forms.Panel();
            lcState = new DevExpress.XtraLayout.LayoutControl();
            btnClose = new FenlaVio.Controls.CustomButton();
            bAbort = new FenlaVio.Controls.CustomButton();
            bBack = new FenlaVio.Controls.CustomButton();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            lciBack = new DevExpress.XtraLayout.LayoutControlItem();
            lciAbort = new DevExpress.XtraLayout.LayoutControlItem();
            lciClose = new DevExpress.XtraLayout.LayoutControlItem();
            pLogsOutLayer = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)progressBarJob.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lcProgress).BeginInit();
            lcProgress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)progressBarStep.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciProgress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciStepProgress).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciMessage).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciComputer).BeginInit();
            pLogsInnerLayer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pLogs).BeginInit();
            pLogs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lcState).BeginInit();
            lcState.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciBack).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciAbort).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lciClose).BeginInit();
            pLogsOutLayer.SuspendLayout();
            SuspendLayout();
            // 
            // progressBarJob
            // 
            progressBarJob.Location = new System.Drawing.Point(122, 98);
            progressBarJob.MaximumSize = new System.Drawing.Size(0, 15);
            progressBarJob.Name = "progressBarJob";
            progressBarJob.Size = new System.Drawing.Size(1098, 15);
            progressBarJob.StyleController = lcProgress;
            progressBarJob.TabIndex = 11;
            // 
            // lcProgress
            // 
            lcProgress.Controls.Add(lState);
            lcProgress.Controls.Add(lMessageValue);
            lcProgress.Controls.Add(progressBarStep);
            lcProgress.Controls.Add(progressBarJob);
            lcProgress.Dock = System.Windows.Forms.DockStyle.Top;
            lcProgress.Location = new System.Drawing.Point(0, 0);
            lcProgress.Name = "lcProgress";
            lcProgress.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(722, 441, 327, 350);
            lcProgress.Root = layoutControlGroup2;
            lcProgress.Size = new System.Drawing.Size(1240, 178);
            lcProgress.TabIndex = 23;
            lcProgress.Text = "layoutControl2";
            // 
            // lState
            // 
            lState.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            lState.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            lState.Appearance.Options.UseFont = true;
            lState.Appearance.Options.UseTextOptions = true;
            lState.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            lState.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            lState.Location = new System.Drawing.Point(122, 20);
            lState.Name = "lState";
            lState.Size = new System.Drawing.Size(51, 19);
            lState.StyleController = lcProgress;
            lState.TabIndex = 11;
            lState.Text = "_lblState";
            // 
            // lMessageValue
            // 
            lMessageValue.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            lMessageValue.Appearance.Options.UseFont = true;
            lMessageValue.Appearance.Options.UseTextOptions = true;
            lMessageValue.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            lMessageValue.AutoSizeMode = LabelAutoSizeMode.None;
            lMessageValue.Location = new System.Drawing.Point(122, 137);
            lMessageValue.Name = "lMessageValue";
            lMessageValue.Size = new System.Drawing.Size(1098, 19);
            lMessageValue.StyleController = lcProgress;
            lMessageValue.TabIndex = 12;
            lMessageValue.Text = "_lblMessageValue";
            // 
            // progressBarStep
            // 
            progressBarStep.Location = new System.Drawing.Point(122, 59);
            progressBarStep.MaximumSize = new System.Drawing.Size(0, 15);
            progressBarStep.Name = "progressBarStep";
            progressBarStep.Size = new System.Drawing.Size(1098, 15);
            progressBarStep.StyleController = lcProgress;
            progressBarStep.TabIndex = 10;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciProgress, lciStepProgress, lciMessage, lciComputer });
            layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup2.Name = "Root";
            layoutControlGroup2.Size = new System.Drawing.Size(1240, 178);
            layoutControlGroup2.TextVisible = false;
            // 
            // lciProgress
            // 
            lciProgress.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            lciProgress.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(0, 134, 198);
            lciProgress.AppearanceItemCaption.Options.UseFont = true;
            lciProgress.AppearanceItemCaption.Options.UseForeColor = true;
            lciProgress.Control = progressBarJob;
            lciProgress.Location = new System.Drawing.Point(0, 78);
            lciProgress.Name = "lciProgress";
            lciProgress.Padding = new Padding(10, 10, 10, 10);
            lciProgress.Size = new System.Drawing.Size(1220, 39);
            lciProgress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lciProgress.TextSize = new System.Drawing.Size(92, 19);
            lciProgress.TextToControlDistance = 10;
            // 
            // lciStepProgress
            // 
            lciStepProgress.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            lciStepProgress.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(0, 134, 198);
            lciStepProgress.AppearanceItemCaption.Options.UseFont = true;
            lciStepProgress.AppearanceItemCaption.Options.UseForeColor = true;
            lciStepProgress.Control = progressBarStep;
            lciStepProgress.Location = new System.Drawing.Point(0, 39);
            lciStepProgress.Name = "lciStepProgress";
            lciStepProgress.Padding = new Padding(10, 10, 10, 10);
            lciStepProgress.Size = new System.Drawing.Size(1220, 39);
            lciStepProgress.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            lciStepProgress.TextSize = new System.Drawing.Size(92, 19);
            lciStepProgress.TextToControlDistance = 10;
            lciStepProgress.Visibility = LayoutVisibility.Never;
            // 
            // lciMessage
            // 
            lciMessage.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            lciMessage.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(0, 134, 198);
            lciMessage.AppearanceItemCaption.Options.UseFont = true;
            lciMessage.AppearanceItemCaption.Options.UseForeColor = true;
            lciMessage.Control = lMessageValue;
            lciMessage.Location = new System.Drawing.Point(0, 117);
            lciMessage.Name = "lciMessage";
            lciMessage.Padding = new Padding(10, 10, 10, 10);
            lciMessage.Size = new System.Drawing.Size(1220, 41);
            lciMessage.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            lciMessage.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lciMessage.TextSize = new System.Drawing.Size(92, 19);
            lciMessage.TextToControlDistance = 10;
            // 
            // lciComputer
            // 
            lciComputer.AppearanceItemCaption.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            lciComputer.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(0, 134, 198);
            lciComputer.AppearanceItemCaption.Options.UseFont = true;
            lciComputer.AppearanceItemCaption.Options.UseForeColor = true;
            lciComputer.Control = lState;
            lciComputer.Location = new System.Drawing.Point(0, 0);
            lciComputer.Name = "lciComputer";
            lciComputer.Padding = new Padding(10, 10, 10, 10);
            lciComputer.Size = new System.Drawing.Size(1220, 39);
            lciComputer.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            lciComputer.TextSize = new System.Drawing.Size(92, 19);
            lciComputer.TextToControlDistance = 10;
            // 
            // pLogsInnerLayer
            // 
            pLogsInnerLayer.Controls.Add(pLogs);
            pLogsInnerLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            pLogsInnerLayer.Location = new System.Drawing.Point(0, 178);
            pLogsInnerLayer.Name = "pLogsInnerLayer";
            pLogsInnerLayer.Padding = new System.Windows.Forms.Padding(3);
            pLogsInnerLayer.Size = new System.Drawing.Size(1240, 559);
            pLogsInnerLayer.TabIndex = 22;
            // 
            // pLogs
            // 
            pLogs.Appearance.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            pLogs.Appearance.Options.UseFont = true;
            pLogs.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 10.5f);
            pLogs.AppearanceCaption.Options.UseFont = true;
            pLogs.Controls.Add(pLogContent);
            pLogs.Dock = System.Windows.Forms.DockStyle.Fill;
            pLogs.Location = new System.Drawing.Point(3, 3);
            pLogs.Name = "pLogs";
            pLogs.Size = new System.Drawing.Size(1234, 553);
            pLogs.TabIndex = 20;
            pLogs.Text = "_plLogs";
            // 
            // pLogContent
            // 
            pLogContent.BackColor = System.Drawing.Color.White;
            pLogContent.Dock = System.Windows.Forms.DockStyle.Fill;
            pLogContent.Location = new System.Drawing.Point(2, 26);
            pLogContent.Name = "pLogContent";
            pLogContent.Size = new System.Drawing.Size(1230, 525);
            pLogContent.TabIndex = 18;
            // 
            // lcState
            // 
            lcState.Controls.Add(btnClose);
            lcState.Controls.Add(bAbort);
            lcState.Controls.Add(bBack);
            lcState.Dock = System.Windows.Forms.DockStyle.Bottom;
            lcState.Location = new System.Drawing.Point(0, 737);
            lcState.Name = "lcState";
            lcState.Root = layoutControlGroup1;
            lcState.Size = new System.Drawing.Size(1240, 59);
            lcState.TabIndex = 19;
            lcState.Text = "layoutControl1";
            // 
            // btnClose
            // 
            btnClose.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnClose.AutoWidthInLayoutControl = true;
            btnClose.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnClose.Location = new System.Drawing.Point(1080, 10);
            btnClose.MinimumSize = new System.Drawing.Size(150, 34);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(150, 34);
            btnClose.StyleController = lcState;
            btnClose.TabIndex = 4;
            btnClose.Text = "Close";
            btnClose.Click += CloseClick;
            // 
            // bAbort
            // 
            bAbort.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bAbort.AutoWidthInLayoutControl = true;
            bAbort.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            bAbort.Location = new System.Drawing.Point(910, 10);
            bAbort.MinimumSize = new System.Drawing.Size(150, 34);
            bAbort.Name = "bAbort";
            bAbort.Size = new System.Drawing.Size(150, 34);
            bAbort.StyleController = lcState;
            bAbort.TabIndex = 0;
            bAbort.Text = "Abort";
            // 
            // bBack
            // 
            bBack.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            bBack.AutoWidthInLayoutControl = true;
            bBack.CustomStyle = FenlaVio.Controls.CustomStyle.Invert;
            bBack.Location = new System.Drawing.Point(740, 10);
            bBack.MinimumSize = new System.Drawing.Size(150, 34);
            bBack.Name = "bBack";
            bBack.Size = new System.Drawing.Size(150, 34);
            bBack.StyleController = lcState;
            bBack.TabIndex = 1;
            bBack.Text = "Back";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { lciBack, lciAbort, lciClose });
            layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(1240, 59);
            layoutControlGroup1.TextVisible = false;
            // 
            // lciBack
            // 
            lciBack.Control = bBack;
            lciBack.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            lciBack.Location = new System.Drawing.Point(0, 0);
            lciBack.Name = "lciBack";
            lciBack.Padding = new Padding(10, 10, 10, 10);
            lciBack.Size = new System.Drawing.Size(900, 59);
            lciBack.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.SupportHorzAlignment;
            lciBack.TextSize = new System.Drawing.Size(0, 0);
            lciBack.TextVisible = false;
            // 
            // lciAbort
            // 
            lciAbort.Control = bAbort;
            lciAbort.Location = new System.Drawing.Point(900, 0);
            lciAbort.Name = "lciAbort";
            lciAbort.Padding = new Padding(10, 10, 10, 10);
            lciAbort.Size = new System.Drawing.Size(170, 59);
            lciAbort.TextSize = new System.Drawing.Size(0, 0);
            lciAbort.TextVisible = false;
            // 
            // lciClose
            // 
            lciClose.Control = btnClose;
            lciClose.Location = new System.Drawing.Point(1070, 0);
            lciClose.Name = "lciClose";
            lciClose.Padding = new Padding(10, 10, 10, 10);
            lciClose.Size = new System.Drawing.Size(170, 59);
            lciClose.TextSize = new System.Drawing.Size(0, 0);
            lciClose.TextVisible = false;
            lciClose.Visibility = LayoutVisibility.Never;
            // 
            // pLogsOutLayer
            // 
            pLogsOutLayer.Controls.Add(pLogsInnerLayer);
            pLogsOutLayer.Controls.Add(lcProgress);
            pLogsOutLayer.Controls.Add(lcState);
            pLogsOutLayer.Dock = System.Windows.Forms.DockStyle.Fill;
            pLogsOutLayer.Location = new System.Drawing.Point(0, 0);
            pLogsOutLayer.Name = "pLogsOutLayer";
            pLogsOutLayer.Size = new System.Drawing.Size(1240, 796);
            pLogsOutLayer.TabIndex = 16;
            // 
            // HostJobWatchScreen
            // 
            Appearance.BackColor = System.Drawing.Color.White;
            Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            Appearance.ForeColor = System.Drawing.Color.FromArgb(0, 134, 198);
            Appearance.Options.UseBackColor = true;
            Appearance.Options.UseFont = true;
            Appearance.Options.UseForeColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(pLogsOutLayer);
            Name = "HostJobWatchScreen";
            Size = new System.Drawing.Size(1240, 796);
            ((System.ComponentModel.ISupportInitialize)progressBarJob.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lcProgress).EndInit();
            lcProgress.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)progressBarStep.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup2).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciProgress).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciStepProgress).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciMessage).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciComputer).EndInit();
            pLogsInnerLayer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pLogs).EndInit();
            pLogs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lcState).EndInit();
            lcState.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup1).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciBack).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciAbort).EndInit();
            ((System.ComponentModel.ISupportInitialize)lciClose).EndInit();
            pLogsOutLayer.ResumeLayout(false);
            ResumeLayout(false);
        }

        private LabelControl lState;
        private ProgressBarControl progressBarStep;
        private ProgressBarControl progressBarJob;
        private System.Windows.Forms.Panel pLogsInnerLayer;
        private GroupControl pLogs;
        private System.Windows.Forms.Panel pLogContent;
        private DevExpress.XtraLayout.LayoutControl lcState;
        private FenlaVio.Controls.CustomButton bAbort;
        private FenlaVio.Controls.CustomButton bBack;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciBack;
        private DevExpress.XtraLayout.LayoutControlItem lciAbort;
        private System.Windows.Forms.Panel pLogsOutLayer;
        private DevExpress.XtraLayout.LayoutControl lcProgress;
        private LabelControl lMessageValue;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem lciProgress;
        private DevExpress.XtraLayout.LayoutControlItem lciStepProgress;
        private DevExpress.XtraLayout.LayoutControlItem lciMessage;
        private DevExpress.XtraLayout.LayoutControlItem lciComputer;
        private FenlaVio.Controls.CustomButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem lciClose;
    }
}
