/*
 * Shows the host runs of one job in a paged grid inside the _pContent panel, and lets the user
 * open a watch screen for a run or abort the runs that have no result. The constructor builds a
 * PagedListScreen whose grid-builder callback stores the grid screen in _dataGridViewScreen, then
 * adjusts that grid and hands the paged screen to the ScreenDispatcher for _pContent. Rows come
 * from GetHostJobs through the server proxy, and each activated item reports progress to
 * OnProgressChanged, which refreshes the grid and raises OnSelectedItemChanged. LoadLanguage picks
 * the buttons to show from the hosting form, and OnClose releases _pContent from the dispatcher.
 */
namespace FenlaVio.Screens
{
    using FenlaVio.Context;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Windows.Forms;
    using FenlaVio.Localization;
    using BranoMex.Entities.Db.System;
    using FenlaVio.Dialogs;
    using FenlaVio.Extensions;
    using FenlaVio.Grid.Classes;
    using FenlaVio.Screens.Common;
    using Screen = FenlaVio.Screens.Common.Screen;
    using FenlaVio.Screens.DataGrid;
    using FenlaVio.Screens.List;
    using BranoMex.Common;
    using DevExpress.Data;
    using DevExpress.XtraGrid.Views.Grid;

    internal sealed partial class JobViewScreen : Screen
    {
        private const int WATCH_COLUMN_INDEX = 3;

        private readonly Job _job;
        private DataGridViewScreen<HostJobListItem> _dataGridViewScreen;
        private readonly PagedListScreen<HostJobListItem> _pagedListScreen;

        public override Control FirstControl => _pContent;

        public event JobProgressEventHandler OnSelectedItemChanged;

        /// <summary>
        /// With a run given, its watch screen opens directly. Otherwise the first selected grid
        /// item is used, and nothing happens when no row is selected.
        /// </summary>
        public void OnWatchClick(HostJob hostJob = null)
        {
            if (hostJob != null)
            {
                ScreenController.Switch(() => new HostJobWatchScreen(hostJob, ScreenController));
            }
            else
            {
                var selectedItem = _pagedListScreen.ListScreen.Manager.GetSelectedItems().FirstOrDefault();
                if (selectedItem != null)
                    ScreenController.Switch(() => new HostJobWatchScreen(selectedItem.Watcher.HostJob, ScreenController));
            }
        }

        #region Constructors

        public JobViewScreen(IGuiContext context, Job job, ScreenController screenController, bool pageSelectorVisible = true)
            : base(context)
        {
            Contract.NotNull(new { job });
            InitializeComponent();
            _job = job;
            ScreenController = screenController;
            // Only the grid-builder callback passed here sets _dataGridViewScreen, and the lines
            // after this call dereference it, so they need that callback to have run before the
            // PagedListScreen constructor returns.
            _pagedListScreen = new PagedListScreen<HostJobListItem>(context,
                new Func<IGuiContext, List<HostJobListItem>>(GetHostJobs),
                HostJobListItem.Compare,
                jobManager =>
                    {
                        _dataGridViewScreen = jobManager.BuildDefaultListScreen(ListScreen.Job, ColumnBuilders);
                        return _dataGridViewScreen;
                    },
                ActivateListItem,
                DesactivateListItem,
                pageSelectorVisible);
            _dataGridViewScreen.DataGridView.OptionsHint.ShowCellHints = false;
            _dataGridViewScreen.DataGridView.OptionsHint.ShowColumnHeaderHints = false;
            _dataGridViewScreen.DataGridView.OptionsHint.ShowFooterHints = false;
            // Row clicks are filtered in DataGridView_RowCellClick, so only clicks on the Watch
            // link column open a watch screen.
            _dataGridViewScreen.DataGridView.RowCellClick += DataGridView_RowCellClick;

            // The paged list becomes the content of _pContent under the form's context; OnClose
            // releases the same panel with the same context.
            ScreenDispatcher.GetInstance().SetScreen(_pContent, () => _pagedListScreen, GuiContext.FormContext);

            SetBestSize(800, 600);
            IsResizable = true;
            IsMaxMinBoxesVisible = true;
        }

        #endregion Constructors

        private void DataGridView_RowCellClick(object sender, RowCellClickEventArgs e)
        {
            // Of the four columns built in ColumnBuilders, only the Watch column uses a hyperlink
            // editor, so this test picks out clicks on it.
            if (e.Column.ColumnEdit is RepositoryItemHyperLinkEdit)
            {
                OnWatchClick();
            }
        }
        
        /// <summary>
        /// Returns new builder delegates on each read, in display order: the default item column,
        /// start time, result, and the Watch link.
        /// </summary>
        private Func<DevExpress.XtraGrid.Columns.GridColumn>[] ColumnBuilders
        {
            get
            {
                return new Func<DevExpress.XtraGrid.Columns.GridColumn>[]
                {
                    DataGridViewScreen<Job>.BuildDefaultItemColumn,
                    () => GridExtensions.CreateGridColumn("Item.Time", GuiContext.Tools.GetString(JobListScreen.Started), 120, new RepositoryItemDateEdit() { DisplayFormat = { FormatString = "dd.MM.yyyy HH:mm:ss" } }),
                    () => GridExtensions.CreateGridColumn("Item.Result", GuiContext.Tools.GetString(JobListScreen.Result), 90, new RepositoryItemTextEdit() { Appearance = { TextOptions = { HAlignment = DevExpress.Utils.HorzAlignment.Center } } }),
                    () =>
                    {
                        // The Watch column is bound to no field, so its cells have no value and
                        // every row shows the editor's NullText. SingleClick makes one click
                        // enough to act.
                        string fieldName = string.Empty;
                        string columnName = string.Empty;
                        int columnWidth = 80;
                        var repoItem = new RepositoryItemHyperLinkEdit() { NullText = GuiContext.Tools.GetString(FenlaVio.Localization.JobViewScreen.Watch), SingleClick = true };
                        return GridExtensions.CreateGridColumn(fieldName, columnName, columnWidth, repoItem);
                    }
                };
            }
        }
        
        private void OnProgressChanged(object sender, ProgressChangedEventArgs args)
        {
            // The null-conditional skips the refresh while no grid screen has been built.
            _dataGridViewScreen?.DataGridView.RefreshData();
            GuiContext.ChangeGuiControls(_ => OnSelectedItemChanged?.Invoke(this, args), null);
        }

        private void Restart_Click(object sender, EventArgs e)
        {
            // Restart aborts the runs that are still without a result and then goes back to the
            // previous screen.
            AbortJobs();
            ScreenController.Back();
        }

        /// <summary>
        /// Activation subscribes OnProgressChanged to the item; deactivation is the matching step
        /// when the item leaves the shown list.
        /// </summary>
        private void ActivateListItem(ListItem<HostJobListItem> item) => item.Item.Activate(OnProgressChanged);
        private static void DesactivateListItem(ListItem<HostJobListItem> item) => item.Item.Desactivate();

        public void AbortJobs()
        {
            // The runs are fetched again from the server rather than taken from the grid. Only
            // runs that have no result yet are aborted, and an empty result does nothing.
            var hostJobListItems = GetHostJobs(GuiContext).Where(j => j.Job.Result == JobResult.Unknown);
            // Each unfinished run is aborted through its own service call.
            foreach (var job in hostJobListItems)
            {
                AbortJob(job.Job);
            }
        }

        public void AbortJob(HostJob job)
        {
            HostJobService.AbortHostJob(GuiContext, job);
        }

        #region Protected Methods

        protected override void LoadLanguage()
        {
            // Without a hosting form nothing is changed, and the designer defaults stay in place.
            var parentForm = ScreenController?.Container?.FindForm();
            if (parentForm == null)
                return;

            // Inside a JobsViewDialog only the Restart item is shown, and cbBack is set to close
            // the dialog. In any other host only the Back item is shown, and cbBack returns to the
            // previous screen.
            if (parentForm is Dialogs.JobsViewDialog)
            {
                lciBack.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lciRestart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                cbBack.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Close);
                cbBack.Click += (o, e) => ScreenController.Close();
            }
            else
            {
                lciBack.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lciRestart.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                cbBack.Text = GuiContext.Tools.GetString(FenlaVio.Localization.Common.Back);
                cbBack.Click += (o, e) => ScreenController.Back();
            }
        }

        protected override void OnClose()
        {
            base.OnClose();
            // Called after base.OnClose, this frees the panel that the constructor registered.
            ScreenDispatcher.GetInstance().Release(_pContent, GuiContext.FormContext);
        }

        #endregion Protected Methods

        public List<HostJobListItem> GetHostJobs(IGuiContext context)
        {
            // Each call sends a new server request for the runs of _job. The new items are bound
            // to this screen's GuiContext, not to the context argument.
            var hostJobs = context.Proxy.Executor.Execute(a => a.GetHostJobs(_job));
            return hostJobs.Select(a => new HostJobListItem(a, GuiContext)).ToList();
        }

        public void SetBackButtonVisibility(DevExpress.XtraLayout.Utils.LayoutVisibility layoutVisibility)
        {
            // A later LoadLanguage call sets this visibility again.
            lciBack.Visibility = layoutVisibility;
        }
    }
}
