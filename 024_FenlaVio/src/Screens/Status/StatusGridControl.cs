/*
 * Shows per-computer antimalware properties in a grid and keeps GridPanel.GridComputers in step
 * with what the server reports. There are three fetch paths: LoadData does a fast fetch behind a
 * wait dialog, a 5-second timer fetches all properties on a BackgroundWorker, and ReloadInfoTable
 * does the full fetch behind a wait dialog. Each path ends in UpdateGridComputers, which removes,
 * updates or adds rows by computer ID. The timer path and ReloadInfoTable share the
 * IsUpdateRunning flag, so neither starts while the other is fetching. Row objects raise
 * PropertyChanged, and an Issues change redraws just that row. The shared Instance is cleared on
 * dispose so the next GetInstance builds a new grid.
 */
using BranoMex.Contracts;
using BranoMex.Contracts.AntimalwareInfo;
using BranoMex.Contracts.Localization;
using BranoMex.Contracts.Server;
using BranoMex.Entities.Errors;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Grid;
using FenlaVio.Grid.Classes;
using FenlaVio.Grid.IssueResolver;
using FenlaVio.Localization;
using IssueManager = FenlaVio.Grid.IssueResolver.IssueManager;
using GridMainControl = FenlaVio.Grid.GridMainControl;
using FenlaVio.Screens.Common;
using DevExpress.Mvvm;
using System;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;
using BranoMex.Client;
using Timer = System.Windows.Forms.Timer;

namespace FenlaVio.Screens.Status
{
    public class StatusGridControl : Screen
    {
        /// <summary>
        /// Set once by GetInstance and reset to null in Dispose, which lets StatusControl obtain a
        /// fresh grid after disposing the old one.
        /// </summary>
        public static StatusGridControl Instance { get; private set; }
        public static StatusGridControl GetInstance(ScreenController screenController)
        {
            return Instance ?? (Instance = new StatusGridControl(screenController));
        }
        private readonly IssueManager _issueManager;
        /// <summary>
        /// A WinForms timer, so Tick runs on the UI thread. That is also where each
        /// BackgroundWorker is created, so its completion handler comes back to the UI thread.
        /// </summary>
        private readonly Timer _timerGridUpdater = new Timer();
        private System.ComponentModel.IContainer components = null;
        public GridMainControl GridPanel { get; }
        private StatusGridControl(ScreenController controller) : base(controller.GuiContext, controller)
        {
            _issueManager = new IssueManager(GuiContext);
            // The grid panel is built before InitializeComponent and added to Controls after it,
            // filling the whole screen.
            GridPanel = new GridMainControl(controller)
            {
                Dock = DockStyle.Fill
            };
            InitializeComponent();
            Controls.Add(GridPanel);
            if (GridPanel.FirstControl is GridControlClass)
            {
                var controlClass = (GridControlClass)GridPanel.FirstControl;
                controlClass.SetUpTheLook();
            }
            _timerGridUpdater.Tick += (o, e) => _Refresh();
            // Polling starts only once the control is loaded, not at construction.
            Load += (o, e) => EnableGridUpdater();
            IsUpdateRunning = false;
            // Binds the shared grid's data source to the computer collection, so rows added,
            // removed or updated in UpdateGridComputers show up in the view.
            GridControlClass.GetInstance().DataSource = GridMainControl.Instance.GridComputers;
        }

        private void EnableGridUpdater()
        {
            // Stopping first makes a repeated Load restart the timer cleanly at 5000 ms instead of
            // stacking on a running interval.
            _timerGridUpdater.Stop();
            _timerGridUpdater.Interval = 5000;
            _timerGridUpdater.Start();
        }

        private void _Refresh()
        {
            // A tick that arrives while a fetch is in flight is skipped, not queued. Each accepted
            // tick uses a new worker.
            if (IsUpdateRunning) return;
            IsUpdateRunning = true;
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.RunWorkerCompleted += BackgroundWorker_RunWorkerCompleted;
            backgroundWorker.DoWork += BackgroundWorker_DoWork;
            backgroundWorker.RunWorkerAsync();
        }

        private void BackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // These three failures are logged and swallowed, which leaves e.Result null, and the
            // completion handler treats that as no data. Any other exception is captured by
            // BackgroundWorker, and reading e.Result then throws, which the completion handler's
            // catch logs.
            try
            {
                e.Result =
                    GuiContext.Proxy.Executor.Execute(
                        a => a.GetAntimalwarePropertiesAllComputers());
            }
            catch (ConnectionException ex)
            {
                GuiContext.Tools.LogDebug(ex);
            }
            catch (FaultException<ServerStateError> ex)
            {
                GuiContext.Tools.LogDebug(ex);
            }
            catch (UnauthorizedAccessException ex)
            {
                GuiContext.Tools.LogDebug(ex);
            }
        }

        private void BackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null, failed or empty result returns early and leaves the grid as it was. On
                // this path an empty server list never clears the rows.
                if (!(e.Result is List<AntimalwareProperties> antimalwareProperties) ||
                    antimalwareProperties.Count == 0)
                    return;
                UpdateGridComputers(antimalwareProperties);
                GridPanel.UpdateButtons();
                ((BackgroundWorker)sender).Dispose();
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogDebug(ex);
            }
            finally
            {
                // Runs on every exit, including the early return, so the flag is always released
                // and the view is refreshed.
                IsUpdateRunning = false;
                GridControlClass.GetInstance()?.GridView.RefreshData();
            }
        }
        /// <summary>
        /// Reconciles rows by computer ID. For example, if the grid holds 1 and 2 and the server
        /// returns 2 and 3, row 1 is unhooked and removed, row 2 gets UpdateModel, and a new row 3
        /// is created and hooked. An empty input removes every row.
        /// </summary>
        private void UpdateGridComputers(IList<AntimalwareProperties> antimalwareProperties)
        {
            var gridLocalizer = ServiceContainer.Default.GetService<IGridLocalizer>();
            // A snapshot is taken so rows can be removed from the live collection without
            // disturbing this enumeration.
            var existComputers = GridPanel.GridComputers.ToList();
            var computersToRemove = new List<GridComputer>();
            foreach (var existComputer in existComputers)
            {
                var comp = antimalwareProperties.FirstOrDefault(entry => entry.ComputerId == existComputer.ID);
                if (comp == null)
                    computersToRemove.Add(existComputer);
            }
            foreach (var comp in computersToRemove)
            {
                comp.PropertyChanged -= ViewModel_PropertyChanged;
                GridPanel.GridComputers.Remove(comp);
            }
            // Re-snapshot after removals, so the match below only sees rows that survived.
            existComputers = GridPanel.GridComputers.ToList();
            foreach (var currentProperties in antimalwareProperties)
            {
                var gridComputer =
                    existComputers.FirstOrDefault(entry => entry.ID == currentProperties.ComputerId);
                if (gridComputer == null)
                {
                    var tmpComputer = new GridComputer(currentProperties, _issueManager, gridLocalizer);
                    tmpComputer.PropertyChanged += ViewModel_PropertyChanged;
                    GridPanel.GridComputers.Add(tmpComputer);
                }
                else
                {
                    gridComputer.UpdateModel(currentProperties);
                }
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an Issues change triggers a redraw. The row is found by its ID value,
            // invalidated, and the layout is recalculated so its size and contents refresh.
            if (e.PropertyName == "Issues")
            {
                var computer = sender as GridComputer;
                var gridControl = GridMainControl.Instance.FirstControl as GridControlClass;
                if (gridControl != null && computer != null)
                {
                    var gridView = gridControl.GridView;
                    var index = gridView.LocateByValue("ID", computer.ID);
                    gridView.InvalidateRow(index);
                    gridView.LayoutChanged();
                }
            }
        }

        protected override void LoadData()
        {
            try
            {
                // The list starts empty, so reconciliation gets a non-null list even if the
                // callback never assigns it. Errors here go to LogException rather than LogDebug.
                var antimalwareProperties = new List<AntimalwareProperties>();
                WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait,
                    _ => antimalwareProperties = GuiContext.Proxy.Executor.Execute(t => t.GetFastAntimalwareProperties()), GuiContext);
                UpdateGridComputers(antimalwareProperties);
                GridPanel.UpdateButtons();
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
            finally
            {
                GridControlClass.GetInstance().GridView.RefreshData();
            }
        }

        public void ReloadInfoTable()
        {
            // Returns at once while the timer's fetch is running, so a reload requested then is
            // dropped. Unlike the timer path, an empty result here removes every row.
            if (IsUpdateRunning) return;
            IsUpdateRunning = true;
            try
            {
                var antimalwareProperties = new List<AntimalwareProperties>();
                WaitDialog.Show(FenlaVio.Localization.Common.PleaseWait,
                    _ => antimalwareProperties = GuiContext.Proxy.Executor.Execute(t => t.GetAntimalwarePropertiesAllComputers()), GuiContext);
                UpdateGridComputers(antimalwareProperties);
                GridPanel.UpdateButtons();
            }
            catch (Exception ex)
            {
                GuiContext.Tools.LogException(ex);
            }
            finally
            {
                IsUpdateRunning = false;
                GridControlClass.GetInstance().GridView.RefreshData();
            }

        }

        public List<GridComputer> GetComputersList()
        {
            // Returns a copy, so callers can enumerate it while the grid collection keeps
            // changing.
            return GridPanel.GridComputers.ToList();
        }

        public bool IsUpdateRunning { get; set; }

        private bool _disposed;

        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                // The timer is stopped and disposed first so no tick starts a fetch against a
                // disposed grid. Instance is cleared for the next GetInstance.
                _timerGridUpdater?.Stop();
                _timerGridUpdater?.Dispose();
                GridPanel?.Dispose();
                components?.Dispose();
                Instance = null;
            }
            base.Dispose(disposing);
            _disposed = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StatusGridControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "StatusGridControl";
            this.Size = new System.Drawing.Size(1058, 696);
            this.ResumeLayout(false);
        }
    }
}
