/*
 * Shows one page of a PagingManager in a DevExpress grid and lets callers read or preset the
 * selection. The constructor binds the grid to the current page at once and subscribes to page
 * changes. Each page change runs a BackgroundWorker whose progress callback rebuilds the page list
 * and rebinds the grid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using FenlaVio.Screens.List;
using BranoMex.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.DataGrid
{
    internal sealed class DataGridViewManager<TItem> : IListViewManager<TItem> where TItem : class
    {
        readonly GridView _dataGridView;
        readonly GridControl _dataGridControl;

        BackgroundWorker worker;

        public PagingManager<TItem> PagingManager { get; }

        public DataGridViewManager(GridControl dataGridControl, PagingManager<TItem> pagingManager)
        {
            Contract.NotNull(new
                             {
                                 dataGridControl,
                                 pagingManager
                             });

            _dataGridControl = dataGridControl;
            // MainView must be a GridView; any other view type makes this cast throw.
            _dataGridView = (GridView)_dataGridControl.MainView;
            PagingManager = pagingManager;
            _dataGridView.ShowCustomizationForm += DataGridView_ShowCustomizationForm;
            PagingManager.CurrentPageChanged += OnPagingManagerCurrentPageChanged;
            // Runs after the subscriptions, so the grid shows the current page as soon as the
            // manager exists.
            FillGrid();
        }

        private void DataGridView_ShowCustomizationForm(object sender, EventArgs e)
        {
            _dataGridView.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
        }

        void OnPagingManagerCurrentPageChanged(object sender, System.EventArgs args)
        {
            // A new worker replaces the field on every page change. DoWork only reports progress,
            // so the refresh itself runs in the ProgressChanged handler, which BackgroundWorker
            // raises through the creating thread's synchronization context.
            this.worker = new BackgroundWorker() { WorkerReportsProgress = true };
            this.worker.DoWork += (o, e) => ((BackgroundWorker)o).ReportProgress(100);
            this.worker.ProgressChanged += (o, e) => RefreshList();
            this.worker.RunWorkerAsync();
            this.worker.RunWorkerCompleted += Worker_RunWorkerCompleted;
        }

        private void Worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.worker.Dispose();
        }

        void FillGrid()
        {
            // Clearing the data source first makes the grid drop the old page's binding before the
            // rebuilt list is assigned.
            _dataGridControl.DataSource = null;

            if (PagingManager.IsLastPage)
            {
                PagingManager.MoveLast();
            }

            PagingManager.BuildCurrentPageList();
            _dataGridControl.DataSource = PagingManager.GetCurrentPageList();
        }

        public void RefreshList()
        {
            FillGrid();
        }

        public List<TItem> GetSelectedItems()
        {
            // Each selected row handle is cast straight to ListItem<TItem>, so any other row type
            // throws. Null rows are skipped and the wrapped Item is returned.
            return _dataGridView.GetSelectedRows().Where(i => (ListItem<TItem>)_dataGridView.GetRow(i) != null).Select(i => ((ListItem<TItem>)_dataGridView.GetRow(i)).Item).ToList();
        }

        /// <summary>
        /// A null list does nothing. Rows are only ever checked here, never unchecked. Each row is
        /// compared against every item, so 50 rows and 10 items make up to 500 compare calls.
        /// </summary>
        public void SetSelectedItems(List<TItem> items, System.Func<TItem, TItem, bool> compare)
        {
            if (items == null)
            {
                return;
            }

            for (var i = 0; i < _dataGridView.RowCount; i++)
            {
                var row = _dataGridView.GetRow(i) as ListItem<TItem>;

                if (row == null)
                    continue;

                if (items.Any(item => compare(item, row.Item)))
                {
                    row.Checked = true;
                }
            }
        }

        public void Dispose()
        {
            // Removes only the page-change handler, so the paging manager stops calling back into
            // this manager.
            if (PagingManager != null)
            {
                PagingManager.CurrentPageChanged -= OnPagingManagerCurrentPageChanged;
            }
        }
    }
}
