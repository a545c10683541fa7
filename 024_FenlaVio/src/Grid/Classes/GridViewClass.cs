/*
 * A DevExpress grid view over computer rows that adds a right-click menu of per-computer commands,
 * column show/hide toggles, removal with the Delete key, and a drill-down into infection reports
 * on double-click. Filtering and grouping come from a filter tile manager taken from the
 * DevExpress service container. Its change events push filter strings and group column names into
 * the view, and a data source change reads both again. Selected rows are GridComputer objects;
 * commands that need full Computer entities fetch each one by ID through the context proxy
 * executor. BuildMenu recreates every menu item, so visibility set afterwards applies only to the
 * latest menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Reporting.Filter;
using FenlaVio.Context;
using FenlaVio.Dialogs;
using FenlaVio.Grid.FilterControlClasses.Model;
using FenlaVio.Helpers;
using FenlaVio.Localization;
using FenlaVio.QuickCommands;
using FenlaVio.Screens;
using FenlaVio.Screens.Reports;
using FenlaVio.Screens.Status;
using ReportAdapter = FenlaVio.Screens.Reports.ReportAdapter;
using XtraForm = DevExpress.XtraEditors.XtraForm;
using JobsViewDialog = FenlaVio.Dialogs.JobsViewDialog;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FenlaVio.Grid.Classes {
    public class GridViewClass : DevExpress.XtraGrid.Views.Grid.GridView {
        private readonly IGuiContext _context;
        private readonly IQuickCommands _quickCommands;
        private ContextMenuStrip _menu;
        private ToolStripMenuItem _menuItemDeploy;
        private ToolStripMenuItem _menuItemScan;
        private ToolStripMenuItem _menuItemUpdate;
        private ToolStripMenuItem _menuItemPackage;
        private ToolStripMenuItem _menuItemQuarantine;
        private ToolStripMenuItem _menuItemLicense;
        private ToolStripMenuItem _menuItemDisconnect;
        private ToolStripMenuItem _menuItemUninstall;
        private ToolStripMenuItem _menuItemBestFit;
        private ToolStripMenuItem _menuItemRemoveComputers;
        private ToolStripMenuItem _menuItemSelectColumn;
        private ToolStripMenuItem _menuItemShowJob;
        private ToolStripMenuItem _menuItemAbortJob;
        private ToolStripMenuItem _menuItemViewEAMSettings;
        private ToolStripMenuItem _menuItemResetEAMSettings;
        private ToolStripMenuItem _menuItemForensicsLog;
        /// <summary>
        /// Source of the active filter string and grouping column name; its two change events are
        /// subscribed in the constructor.
        /// </summary>
        private readonly IFilterTileManager tileManager;

        /// <summary>
        /// Fetches the full Computer for the first selected row by its ID; First throws
        /// InvalidOperationException when no row is selected.
        /// </summary>
        public Computer SelectedComputer {
            get { return _context.Proxy.Executor.Execute(s => s.GetComputerById(GetSelectedRowsList().First().ID)); }
        }

        /// <summary>
        /// Makes one executor call per selected row; an empty selection yields an empty array.
        /// </summary>
        public Computer[] SelectedComputersArray {
            get {
                return GetSelectedRowsList().Select(computerId => _context.Proxy.Executor.Execute(s => s.GetComputerById(computerId.ID))).ToArray();
            }
        }

        /// <summary>
        /// BuildMenu runs here so that every menu field is set before any click or key handler can
        /// reach it.
        /// </summary>
        public GridViewClass(IGuiContext context) {
            _context = context;
            this.BuildMenu();
            this.OptionsView.ShowIndicator = true;
            this.LookAndFeel.UseDefaultLookAndFeel = true;
            this.ShowCustomizationForm += this.GridViewClass_ShowCustomizationForm;
            this.KeyUp += this.GridViewClass_KeyUp;
            this.DoubleClick += this.GridView_DoubleClick;
            this.DataSourceChanged += this.GridViewClass_DataSourceChanged;

            tileManager = ServiceContainer.Default.GetService<IFilterTileManager>();
            tileManager.ActiveFilterChanged += (sender, e) => ActiveFilterString = e.ActiveFilter;
            tileManager.ActiveGroupChanged += (sender, e) => SetGrouping(e.ActiveGroup);

            _quickCommands = ServiceContainer.Default.GetService<IQuickCommands>();
            _quickCommands.PropertyChanged += QuickCommandsOnPropertyChanged;
        }

        /// <summary>
        /// Reloads the status grid's info table only for a property change named "RefreshData",
        /// compared ignoring case.
        /// </summary>
        private void QuickCommandsOnPropertyChanged(object o, PropertyChangedEventArgs e) {
            if (e.PropertyName.EqualsOrdinalIgnoreCase("RefreshData")) {
                StatusGridControl.Instance.ReloadInfoTable();                
            }
        }

        /// <summary>
        /// Replaces the sort info with one ascending sort on the named column, with a group count
        /// of 1, so that column becomes the single grouping level. A null or empty name, or a view
        /// with no columns, clears all sorting and grouping.
        /// </summary>
        void SetGrouping(string columnName) {
            if (string.IsNullOrEmpty(columnName) || !Columns.Any()) {
                SortInfo.ClearAndAddRange(new GridColumnSortInfo[0]);
            } else {
                SortInfo.ClearAndAddRange(new GridColumnSortInfo[] { new GridColumnSortInfo(Columns[columnName], DevExpress.Data.ColumnSortOrder.Ascending) }, 1);
            }
        }

        /// <summary>
        /// Applies the tile manager's current filter and grouping again after every data source
        /// change.
        /// </summary>
        void GridViewClass_DataSourceChanged(object sender, EventArgs e) {
            ActiveFilterString = tileManager.GetActiveFilterString();
            SetGrouping(tileManager.GetActiveGroupString());
        }

        private void GridView_DoubleClick(object sender, EventArgs e) {
            // DoubleClick carries no location, so the hit test uses the current cursor position
            // converted to grid control client coordinates.
            GridHitInfo hi = CalcHitInfo(GridControl.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y)));
            // Only a double-click on a cell in one of the three infection-count columns opens a
            // report.
            if (!hi.InRow || !hi.InRowCell || !OneOfLastInfectionsColumn(hi.Column))
                return;

            // Starts as DateTime.MinValue, but the guard above ensures one of the three branches
            // below replaces it. For example, InfectionsLastWeek at 10:00 gives a range starting
            // seven days earlier at 10:00.
            DateTime startDateTime = new DateTime();
            DateTime endDateTime = DateTime.Now ;

            IReportAdapter reportAdapter = new ReportAdapter(_context);
            String computerName = ((GridComputer)GetRow(hi.RowHandle)).Name;           

            if (hi.Column.FieldName.EqualsOrdinalIgnoreCase("InfectionsLastDay")) {
                startDateTime = endDateTime.AddDays(-1);
                
            } else if (hi.Column.FieldName.EqualsOrdinalIgnoreCase("InfectionsLastWeek")) {
                startDateTime = endDateTime.AddDays(-7);               
            } else if (hi.Column.FieldName.EqualsOrdinalIgnoreCase("InfectionsLastMonth")) {
                startDateTime = endDateTime.AddMonths(-1);                
            }

            // The report data is built inside the wait dialog. Afterwards the details screen is
            // opened for the same range, filtered on ComputerName equal to the clicked row's Name.
            WaitDialog.Show(Localization.Common.PleaseWait, ev => 
            {               
                reportAdapter.CreateReportData(ReportType.Infections, ReportGroupBy.None, startDateTime, endDateTime);            
            }, _context);


            reportAdapter.ReportData.ShowDetailsScreen(_context, "ComputerName", computerName, startDateTime, endDateTime);
        }

        /// <summary>
        /// Ordinal, case-insensitive check shared with the column branches in the double-click
        /// handler.
        /// </summary>
        private bool OneOfLastInfectionsColumn(GridColumn column) {
            return column.FieldName.EqualsOrdinalIgnoreCase("InfectionsLastDay") ||
                   column.FieldName.EqualsOrdinalIgnoreCase("InfectionsLastWeek") ||
                   column.FieldName.EqualsOrdinalIgnoreCase("InfectionsLastMonth");
        }
        /// <summary>
        /// The Delete key runs the same confirmation and deletion as the Delete menu item.
        /// </summary>
        private void GridViewClass_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                this.DeleteSelectedComputers();
            }
        }
        private void GridViewClass_ShowCustomizationForm(object sender, EventArgs e) {
            ((XtraForm)this.CustomizationForm).FormBorderEffect = FormBorderEffect.Default;
        }

        /// <summary>
        /// GetSelectedData is expected to return an ArrayList. Any other result gives an empty
        /// list, so callers can use Any and All without a null check. Cast throws if a selected row
        /// is not a GridComputer.
        /// </summary>
        public List<GridComputer> GetSelectedRowsList() {
            var selectedComputers = new List<GridComputer>();
            var selectedData = GetSelectedData() as System.Collections.ArrayList;
            if (selectedData != null) {
                selectedComputers = selectedData.Cast<GridComputer>().ToList();
            }
            return selectedComputers;
        }

        private void DeleteSelectedComputers() {
            // Null rows are skipped, and each remaining row is fetched by ID before the user is
            // asked. An empty result returns without showing any prompt.
            var selectedComputers = GetSelectedRowsList().Where(computer => computer != null).Select(item => _context.Proxy.Executor.Execute(s => s.GetComputerById(item.ID))).ToList();

            if (!selectedComputers.Any()) {
                return;
            }

            string title = _context.Tools.GetString(Localization.GridViewClass.DeleteBoxTitle);
            string question = _context.Tools.GetString(Localization.GridViewClass.DeleteBoxQuestion);

            if (!MessageDialogHelper.AskUserAction(_context, StatusGridControl.Instance, question, title)) {
                return;
            }
            // Deletion runs only after the user confirms, and the info table is reloaded after the
            // wait dialog call returns.
            WaitDialog.Show(Localization.Common.PleaseWait, ev => _context.Proxy.Executor.Execute(a => a.DeleteComputers(selectedComputers)), _context);
            StatusGridControl.Instance.ReloadInfoTable();

        }

        /// <summary>
        /// Left clicks only reach the base handler. A right click rebuilds the menu, so the column
        /// list and its check marks match the current columns, lets the grid panel update its
        /// buttons, then shows the menu at the cursor.
        /// </summary>
        protected override void RaiseRowCellClick(DevExpress.XtraGrid.Views.Grid.RowCellClickEventArgs e) {
            base.RaiseRowCellClick(e);

            if (e.Button != MouseButtons.Right)
                return;

            this.BuildMenu();

            StatusGridControl.Instance.GridPanel.UpdateButtons();
            _menu.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
        }

        /// <summary>
        /// Shows a menu suited to a grid without rows: deploy, package, job and EAM settings items
        /// are hidden, per-computer commands are disabled, and column selection stays enabled.
        /// </summary>
        public void BuildMenuZeroDataCount() {
            this.BuildMenu();

            ToolStripMenuItem tsi = new ToolStripMenuItem();
            tsi.Click += MenuItem_Click;

            _menuItemDeploy.Visible = false;
            _menuItemPackage.Visible = false;
            _menuItemScan.Enabled = false;
            _menuItemUpdate.Enabled = false;
            _menuItemQuarantine.Enabled = false;
            _menuItemLicense.Enabled = false;
            _menuItemDisconnect.Enabled = false;
            _menuItemUninstall.Enabled = false;
            _menuItemSelectColumn.Enabled = true;
            _menuItemShowJob.Visible = false;
            _menuItemAbortJob.Visible = false;
            _menuItemViewEAMSettings.Visible = false;
            _menuItemResetEAMSettings.Visible = false;
            _menu.Show(new Point(Cursor.Position.X, Cursor.Position.Y));
        }

        /// <summary>
        /// The counts come from the caller. If any selected row has an active job, Show Job and
        /// Abort Job appear but are enabled only for a single selection. In that case Deploy and
        /// Package are hidden, Scan and License are disabled, and Update is enabled. Otherwise the
        /// counts decide, as shown below.
        /// </summary>
        public void EnableMenuItems(int selectedComputersCount, int selectedConnectedComputers, int selectedOfflineComputers) {
            if(this.GetSelectedRowsList().Any(c=>c.IsActiveJob)){
                _menuItemShowJob.Visible = true;
                _menuItemAbortJob.Visible = true;

                _menuItemShowJob.Enabled = selectedComputersCount == 1;
                _menuItemAbortJob.Enabled = selectedComputersCount == 1;
                _menuItemDeploy.Visible = false;
                _menuItemPackage.Visible = false;
                _menuItemScan.Enabled = false;
                _menuItemUpdate.Enabled = true;
                _menuItemLicense.Enabled = false;
            }
            else {
                _menuItemShowJob.Visible = false;
                _menuItemAbortJob.Visible = false;
                // Example: 3 selected, 0 connected, 3 offline hides Deploy, shows Package and
                // disables Scan, Update and License. With 2 selected and 2 connected, Deploy and
                // Package are hidden while Scan, Update and License are enabled.
                _menuItemDeploy.Visible = selectedComputersCount > 0 && selectedOfflineComputers == 0 && selectedConnectedComputers == 0;
                _menuItemPackage.Visible = selectedComputersCount > 0 && selectedConnectedComputers == 0;
                _menuItemScan.Enabled = selectedComputersCount > 0 && selectedComputersCount == selectedConnectedComputers;
                _menuItemUpdate.Enabled = selectedConnectedComputers > 0 && selectedComputersCount == selectedConnectedComputers;
                _menuItemLicense.Enabled = selectedComputersCount > 0 && selectedComputersCount == selectedConnectedComputers;
            }
            
            // Quarantine, Disconnect, Uninstall and View EAM Settings need exactly one selected
            // computer, and it must be connected.
            _menuItemQuarantine.Enabled = selectedConnectedComputers == 1 && selectedComputersCount == 1;
            _menuItemDisconnect.Enabled = selectedConnectedComputers == 1 && selectedComputersCount == 1;
            _menuItemUninstall.Enabled = selectedConnectedComputers == 1 && selectedComputersCount == 1;
            _menuItemRemoveComputers.Visible = selectedComputersCount > 0;
            _menuItemViewEAMSettings.Visible = selectedConnectedComputers == 1 && selectedComputersCount == 1;
            // All returns true on an empty sequence, so with no selected rows Reset EAM Settings
            // is visible.
            _menuItemResetEAMSettings.Visible = this.GetSelectedRowsList().All(c => c.EditedSettings);
        }

        /// <summary>
        /// Each call creates new item instances and a new ContextMenuStrip and wires the click
        /// handlers to the new items. The array passed to AddRange sets the menu order. The
        /// Disconnect and Uninstall captions take the context's EAMName as a format argument.
        /// </summary>
        private void BuildMenu() {
            _menuItemDeploy = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Deploy)); 
            _menuItemPackage = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Package));            
            _menuItemQuarantine = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Quarantine));             
            _menuItemScan = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Scan));             
            _menuItemUpdate = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Update));             
            _menuItemLicense = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.License));
            _menuItemDisconnect = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Disconnect, _context.EAMName));
            _menuItemUninstall = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Uninstall, _context.EAMName));
            _menuItemBestFit = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.BestFitColumns));
            _menuItemSelectColumn = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.ShowHideGridColumns));
            _menuItemRemoveComputers = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.Delete)); 
            _menuItemShowJob = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.ShowJob));
            _menuItemAbortJob = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.AbortJob));
            _menuItemViewEAMSettings = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.ViewEAMSettings));
            _menuItemResetEAMSettings = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.ResetEAMSettings));
            _menuItemForensicsLog = new ToolStripMenuItem(_context.Tools.GetString(MenuGridViewClass.ShowForensicsLog));

            _menuItemBestFit.Click += (sender, args) => this.BestFitColumns();            
            _menuItemDeploy.Click += (sender, args) => StatusGridControl.Instance.GridPanel.Deploy();
            _menuItemScan.Click += (sender, args) => StatusGridControl.Instance.GridPanel.Scan();                   
            _menuItemQuarantine.Click += (sender, args) => StatusGridControl.Instance.GridPanel.ManageQuarantine(this.SelectedComputer);
            _menuItemUpdate.Click += MenuItemUpdate_Click;
            _menuItemPackage.Click += MenuItemPackage_Click;
            _menuItemLicense.Click += MenuItemLicense_Click;
            _menuItemDisconnect.Click += MenuItemDisconnect_Click;
            _menuItemUninstall.Click += MenuItemUninstall_Click;
            _menuItemRemoveComputers.Click += (sender, args) => this.DeleteSelectedComputers();
            _menuItemShowJob.Click += MenuItemShowJob_Click;
            _menuItemAbortJob.Click += MenuItemAbortJob_Click;
            _menuItemViewEAMSettings.Click += MenuItemViewEAMSettings_Click;
            _menuItemResetEAMSettings.Click += MenuItemResetEAMSettings_Click;
            _menuItemForensicsLog.Click += MenuItem_ViewForensicsLog;

            _menu = new ContextMenuStrip();
            _menu.Items.AddRange(new ToolStripItem[] { _menuItemShowJob,_menuItemAbortJob, _menuItemDeploy, _menuItemPackage, _menuItemScan, 
                                                        _menuItemQuarantine, _menuItemForensicsLog, _menuItemUpdate, _menuItemLicense, _menuItemDisconnect, 
                                                        _menuItemUninstall, _menuItemViewEAMSettings, _menuItemResetEAMSettings, _menuItemRemoveComputers, _menuItemBestFit, _menuItemSelectColumn });

            // The ID and EditedSettings columns are never offered. Entries are keyed by column
            // Name, and a name already present in the drop-down only has its check mark refreshed.
            // Tag stores the FieldName that MenuItem_Click matches on.
            foreach (GridColumn grid in this.Columns) {
                if (grid.FieldName == "ID" || grid.FieldName == "EditedSettings") {
                    continue;
                }
                ToolStripMenuItem item = _menuItemSelectColumn.DropDown.Items[grid.Name] as ToolStripMenuItem;
                if (item == null) {
                    item = new ToolStripMenuItem();
                    item.Click += MenuItem_Click;
                    item.Text = grid.Caption;
                    item.Name = grid.Name;
                    item.Tag = grid.FieldName;
                    _menuItemSelectColumn.DropDownItems.Add(item);
                }
                item.Checked = grid.Visible;
            }
        }

        private void MenuItemShowJob_Click(object sender, EventArgs e) {
            // Uses only the first active host job of the selected computer. It is shown in the
            // first open JobsViewDialog that contains it; if no dialog contains it, nothing
            // happens.
            var job = _context.Proxy.Executor.Execute(s => s.GetActiveHostJobsByComputerId(this.SelectedComputer.ComputerId)).FirstOrDefault();
            if(job!=null)
                Application.OpenForms.OfType<JobsViewDialog>().FirstOrDefault(f => f.ContainsJob(job))?.ShowActiveJob(job);
        }

        /// <summary>
        /// An open jobs dialog that contains the job handles the abort. Otherwise the job is
        /// stopped through the context's AbortHostJob extension.
        /// </summary>
        private void MenuItemAbortJob_Click(object sender, EventArgs e) {
            var jobDialogs = Application.OpenForms.OfType<JobsViewDialog>().ToArray();
            var job = _context.Proxy.Executor.Execute(s => s.GetActiveHostJobsByComputerId(this.SelectedComputer.ComputerId)).FirstOrDefault();
            if (job == null)
                return;

            if (jobDialogs.Any(f => f.ContainsJob(job)))
            {
                jobDialogs.FirstOrDefault(f => f.ContainsJob(job))?.AbortJob(job);
            }
            else
            {
                _context.AbortHostJob(job);
            }
        }

        private void MenuItemPackage_Click(object sender, EventArgs e) {
            // Fetches full Computer entities by ID for every non-null selected row, as deletion
            // does.
            var computersList = this.GetSelectedRowsList().Where(computer => computer != null).Select(item => _context.Proxy.Executor.Execute(s => s.GetComputerById(item.ID))).ToList();
            StatusGridControl.Instance.GridPanel.CreatePackages(computersList);
        }
        /// <summary>
        /// Toggles visibility of the first column whose FieldName equals the clicked item's Tag.
        /// The counter i keeps Columns[i] aligned with the loop's column. Check marks are not
        /// changed here; they are refreshed on the next BuildMenu.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e) {
            string fieldName = (string)((ToolStripMenuItem)sender).Tag;
            int i = 0;
            foreach (GridColumn grid in this.Columns) {
                if (grid.FieldName == fieldName && !grid.Visible) {
                    this.Columns[i].Visible = true;
                    break;
                }
                if(grid.FieldName == fieldName && grid.Visible) {
                    this.Columns[i].Visible = false;
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// Disconnect, Uninstall, Quarantine and View EAM Settings act on SelectedComputer, which
        /// is only the first selected row.
        /// </summary>
        private void MenuItemDisconnect_Click(object sender, EventArgs e) {
            _quickCommands.DisconnectFromConsole(this.SelectedComputer);
        }

        private void MenuItemUninstall_Click(object sender, EventArgs e) {
            _quickCommands.Uninstall(this.SelectedComputer);
        }

        private void MenuItemViewEAMSettings_Click(object sender, EventArgs e) {
            StatusGridControl.Instance.GridPanel.ManageEditedSettings(this.SelectedComputer);
        }

        /// <summary>
        /// Update, Reset EAM Settings, Forensics Log and License act on every selected row through
        /// SelectedComputersArray.
        /// </summary>
        private void MenuItemUpdate_Click(object sender, EventArgs e) {
            _quickCommands.Update(this.SelectedComputersArray);
        }

        private void MenuItemResetEAMSettings_Click(object sender, EventArgs e) {
            _quickCommands.ResetSettingsToGroupPolicy(this.SelectedComputersArray);
        }

        private void MenuItem_ViewForensicsLog(object sender, EventArgs e) {
            StatusGridControl.Instance.GridPanel.ViewForensicsLog(this.SelectedComputersArray);
        }

        private void MenuItemLicense_Click(object sender, EventArgs e) {
            _quickCommands.ChangeLicense(this.SelectedComputersArray);
        }
    }
}
