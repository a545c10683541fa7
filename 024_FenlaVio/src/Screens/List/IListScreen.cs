using DevExpress.XtraGrid.Views.Grid;

namespace FenlaVio.Screens.List
{
    /// <summary>
    /// The screen that shows the items of a paged list.
    /// </summary>
    internal interface IListScreen<TItem> where TItem : class
    {
        GridView DataGridView { get; }
        IListViewManager<TItem> Manager { get; }
    }
}
