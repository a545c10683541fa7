using System;
using System.Collections.Generic;

namespace FenlaVio.Screens.List
{
    /// <summary>
    /// Shows the current page of a paged list and keeps its selection.
    /// </summary>
    internal interface IListViewManager<TItem> : IDisposable where TItem : class
    {
        PagingManager<TItem> PagingManager { get; }
        void RefreshList();
        List<TItem> GetSelectedItems();
        void SetSelectedItems(List<TItem> items, Func<TItem, TItem, bool> compare);
    }
}
