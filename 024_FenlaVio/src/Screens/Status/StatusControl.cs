/*
 * Hosts the antimalware status grid as a nested screen and turns the grid's scan and deploy
 * requests into job dialogs. The single shared instance shows a StatusGridControl through its own
 * ScreenController and rebuilds it in LoadData when that inner screen is gone or disposed. A
 * request's computer IDs are matched against the full computer list and added to a scan or deploy
 * builder, and closing the dialog reloads the grid's info table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Screens.Common;
using FenlaVio.Workflow.Definitions;

namespace FenlaVio.Screens.Status
{
    public class StatusControl : Screen
    {
        private static StatusControl instance;
        public static StatusControl GetInstance(ScreenController controller)
        {
            // Lazily creates the shared instance. Dispose clears it, so a later call builds a
            // fresh control, and until then the controller argument is ignored.
            return instance ?? (instance = new StatusControl(controller));
        }

        private readonly SynchronizationContext _synchronizationContext;
        private bool _disposed;
        private StatusGridControl _mainStatusPanel;
        private ScreenController _formScreenController;
        private System.ComponentModel.IContainer components = null;
        private StatusControl(ScreenController controller)
            : base(controller.GuiContext, controller)
        {
            InitializeComponent();
            // Captured on the constructing thread and wrapped in each job dialog's new
            // FormContext.
            _synchronizationContext = SynchronizationContext.Current;
        }

        protected override void LoadData()
        {
            _formScreenController = new ScreenController(GuiContext, this);
            // Disposing the old grid clears StatusGridControl.Instance, so the following
            // GetInstance builds a new grid bound to the new inner controller instead of returning
            // the disposed one.
            _mainStatusPanel?.Dispose();
            _mainStatusPanel = StatusGridControl.GetInstance(_formScreenController);
            _formScreenController.ScreenSwitched += _formScreenController_ScreenSwitched;
            _mainStatusPanel.GridPanel.OnDeployStart += GridPanel_OnDeployStart;
            _mainStatusPanel.GridPanel.OnScanStart += GridPanel_OnScanStart;
            _formScreenController.SwitchSynchronized(() => _mainStatusPanel);
        }

        public void ReloadInfoTable()
        {
            _mainStatusPanel.ReloadInfoTable();
        }

        private void _formScreenController_ScreenSwitched(object sender, EventArgs e)
        {
            // Reloads when the inner controller shows nothing, or still shows a grid that has been
            // disposed. Any other live screen is left alone.
            if (_formScreenController.CurrentScreen == null)
                LoadData();
            else
            {
                var mainStatusPanel = _formScreenController.CurrentScreen as StatusGridControl;
                if (mainStatusPanel != null && mainStatusPanel.IsDisposed)
                    LoadData();
            }
        }

        protected override void OnClose()
        {
            base.OnClose();
            _mainStatusPanel?.Dispose();
        }

        private void ShowJobDialog(IRemoteTaskWorkflowBuilder builder, params int[] targetComputersId)
        {
            // Each dialog gets its own GuiContext that shares the proxy, tools and parent form,
            // but with a FormContext around the captured synchronization context.
            var newFormContext = new GuiContext(GuiContext.Proxy, ParentForm, new FormContext(_synchronizationContext), GuiContext.Tools);
            builder = builder.AddComputers(GetComputers(targetComputersId, newFormContext));
            var confirmDialog = JobsViewDialog.ShowForm(builder, newFormContext);
            confirmDialog.Closed += (sender, args) => ReloadInfoTable();
        }
        private static List<Computer> GetComputers(ICollection<int> targerComputersId, IGuiContext context)
        {
            // Fetches every computer and keeps those whose ComputerId, cast to int, is among the
            // IDs. For example, IDs {3, 7} keep computers 3 and 7, unknown IDs are dropped, and an
            // empty array yields an empty list.
            return Extensions.GetComputers(null).Invoke(context).Where(r => targerComputersId.Contains((int)r.ComputerId)).ToList();
        }
        private void GridPanel_OnScanStart(params int[] targetComputersId)
        {
            ShowJobDialog(new ScanBuilder(), targetComputersId);
        }

        private void GridPanel_OnDeployStart(params int[] targetComputersId)
        {
            ShowJobDialog(new DeployBuilder(), targetComputersId);
        }

        protected override void Dispose(bool disposing)
        {
            // Handlers come off the grid before it is disposed, and instance is cleared so
            // GetInstance creates a new control. The _disposed flag turns repeated calls into
            // no-ops.
            if (_disposed) return;
            if (disposing)
            {
                if (_mainStatusPanel != null)
                {
                    _mainStatusPanel.GridPanel.OnDeployStart -= GridPanel_OnDeployStart;
                    _mainStatusPanel.GridPanel.OnScanStart -= GridPanel_OnScanStart;
                }
                _mainStatusPanel?.Dispose();
                _formScreenController = null;
                components?.Dispose();
                instance = null;
            }
            base.Dispose(disposing);
            _disposed = true;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // StatusControl
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StatusControl";
            this.Size = new System.Drawing.Size(1058, 696);
            this.ResumeLayout(false);
        }
    }
}
