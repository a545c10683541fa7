/*
 * Holds the whole list returned by a caller-supplied query, wrapped as ListItems and sorted by the
 * caller's comparer, and slices it into pages of PageSize items, at least 10. Each Move method
 * re-queries the list before changing CurrentPage. Changing the page or page size, and calling
 * RefreshList, raise CurrentPageChanged. BuildCurrentPageList re-queries again, clamps the page,
 * copies that page's wrappers, runs the release action on the previous page and the activate
 * action on the new one. The constructor loads the list through MoveFirst, so _listItems is set
 * before any property reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common;
using FenlaVio.Context;

namespace FenlaVio.Screens.List
{
    internal sealed class PagingManager<TItem> where TItem : class
    {
        private const int MIN_PAGES_SIZE = 10;
        private readonly Func<IGuiContext, List<TItem>> _getList;
        private List<ListItem<TItem>> _listItems;
        private List<ListItem<TItem>> _currentPageList;
        private readonly Action<ListItem<TItem>> _activateItem;
        private readonly Action<ListItem<TItem>> _releaseItem;
        private readonly Comparison<ListItem<TItem>> _comparison;

        public IGuiContext GuiContext { get; }

        public bool IsFirstPage => CurrentPage == 0;

        /// <summary>
        /// With 25 items and size 10, (24)/10 = 2, so page 2 is last; an empty list gives -1/10 = 0
        /// in C#, so page 0 is last.
        /// </summary>
        public bool IsLastPage => CurrentPage >= (ListLength - 1) / PageSize;

        public bool CanMoveNext => !IsLastPage;

        public bool CanMovePrevious => CurrentPage > 0;

        public int ListLength => _listItems.Count;

        /// <summary>
        /// Rounds up: 25 items give 2 + 1 = 3 pages, 20 give 2 + 0 = 2, and 0 give 0.
        /// </summary>
        public int PageCount => ListLength / PageSize + Math.Min(1, ListLength % PageSize);

        public int CurrentPage
        {
            get
            {
                return _currentPage;
            }
            set
            {
                if (_currentPage == value)
                {
                    return;
                }
                // Rejects a page whose first index would lie past the end of the list; negative
                // pages also throw.
                if (value * PageSize > _listItems.Count)
                {
                    throw new ArgumentOutOfRangeException();
                }
                if (value < 0)
                {
                    throw new ArgumentOutOfRangeException();
                }
                _currentPage = value;
                OnCurrentPageChanged();
            }
        }

        private int _currentPage;

        public event EventHandler CurrentPageChanged;

        public int PageSize
        {
            // The getter is private, so outside code can set the size but cannot read it.
            private get
            {
                return _pageSize;
            }
            set
            {
                if (value < MIN_PAGES_SIZE)
                {
                    throw new ArgumentOutOfRangeException();
                }

                var oldPageSize = _pageSize;
                _pageSize = value;

                // adjust currentPage to new PageSize.
                var lastItemIndex = oldPageSize * CurrentPage;
                // Keeps the old first item visible: at old size 10 on page 3 the index is 30, and
                // a new size of 25 gives page 1, which covers items 25 to 49.
                var pageIndex = lastItemIndex / PageSize;

                // Assigning an unchanged page would return early without an event, so the event is
                // raised directly and listeners rebuild with the new size.
                if (pageIndex != CurrentPage)
                {
                    CurrentPage = pageIndex;
                }
                else
                {
                    OnCurrentPageChanged();
                }
            }
        }

        private int _pageSize;

        public PagingManager(IGuiContext context, Func<IGuiContext, List<TItem>> getList, Func<TItem, TItem, int> comparer, Action<ListItem<TItem>> activateItem = null, Action<ListItem<TItem>> releaseItem = null)
        {
            Contract.NotNull(new { context, getList, comparer });
            GuiContext = context;
            _getList = getList;
            _listItems = null;
            _currentPage = 0;
            _pageSize = MIN_PAGES_SIZE;
            _activateItem = activateItem;
            _releaseItem = releaseItem;
            // Adapts the caller's item comparer to compare the wrappers.
            _comparison = (x, y) => comparer(x.Item, y.Item);

            MoveFirst();
        }

        private void RefreshListItems()
        {
            // Every refresh makes new wrappers, so Checked flags set on earlier wrappers are not
            // carried over.
            _listItems = _getList(GuiContext).Select(a => new ListItem<TItem>(a)).ToList();
            _listItems.Sort(_comparison);
        }

        private void OnCurrentPageChanged()
        {
            CurrentPageChanged?.Invoke(this, EventArgs.Empty);
        }

        private static void ExecuteAction(Action<ListItem<TItem>> action, IEnumerable<ListItem<TItem>> list)
        {
            // The previous page list is null before the first build, and both actions are
            // optional.
            if (action == null || list == null) return;

            foreach (var item in list) action(item);
        }

        private void ReleaseCurrentPageList()
        {
            ExecuteAction(_releaseItem, _currentPageList);
            _currentPageList?.Clear();
        }

        public void BuildCurrentPageList()
        {
            RefreshListItems();
            // If the list has shrunk, moves back to the last page, for example from page 3 to page
            // 2 when 25 items remain; assigning the field directly raises no event.
            if (CurrentPage > 0 && CurrentPage >= PageCount)
            {
                _currentPage = Math.Max(PageCount - 1, 0);
            }
            var firstItemIndex = PageSize * CurrentPage;
            var lastPageLength = ListLength % PageSize;
            // With 25 items on page 2 this takes the 5 items from index 20; 20 items on page 1
            // take a full 10; an empty list takes 0.
            var pageSize = CurrentPage >= PageCount - 1 && (lastPageLength != 0 || ListLength <= 0) ? lastPageLength : PageSize;

            var items = new ListItem<TItem>[pageSize];
            if (pageSize > 0)
                _listItems.CopyTo(firstItemIndex, items, 0, pageSize);

            // Releases the old page only after the new slice is copied, then activates each new
            // wrapper.
            ReleaseCurrentPageList();
            _currentPageList = new List<ListItem<TItem>>(items);
            ExecuteAction(_activateItem, _currentPageList);
        }

        /// <summary>
        /// Returns the stored list itself, which stays null until BuildCurrentPageList has run.
        /// </summary>
        public List<ListItem<TItem>> GetCurrentPageList()
        {
            return _currentPageList;
        }

        public void MoveNext()
        {
            // Re-queries first so that CanMoveNext is judged against the current item count.
            RefreshListItems();
            if (CanMoveNext)
            {
                CurrentPage += 1;
            }
        }

        public void MovePrevious()
        {
            RefreshListItems();
            if (CanMovePrevious)
            {
                CurrentPage -= 1;
            }
        }

        public void MoveLast()
        {
            RefreshListItems();
            // 25 items at size 10 go to page 2; an empty list stays on page 0.
            CurrentPage = Math.Max((ListLength - 1) / PageSize, 0);
        }

        public void MoveFirst()
        {
            RefreshListItems();
            CurrentPage = 0;
        }

        public void RefreshList()
        {
            OnCurrentPageChanged();
        }

        public void Release()
        {
            ReleaseCurrentPageList();
        }
    }
}
