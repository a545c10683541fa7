/*
 * Wraps one list element with a checked flag and lets whoever holds it ask for a redraw through
 * ItemChanged, which only RefreshItem raises.
 */
using System;
using BranoMex.Common;

namespace FenlaVio.Screens.List
{
    internal sealed class ListItem<T> where T : class
    {
        public ListItem(T item)
        {
            Contract.NotNull(new { item });
            _item = item;
        }

        public event EventHandler ItemChanged;

        public void RefreshItem()
        {
            ItemChanged?.Invoke(this, EventArgs.Empty);
        }

        public bool Checked
        {
            get
            {
                return _checked;
            }
            set
            {
                // Setting the same value returns early; no event is raised in either case, so
                // views learn of a change only through RefreshItem.
                if (_checked == value)
                {
                    return;
                }
                _checked = value;
            }
        }

        public T Item
        {
            get
            {
                return _item;
            }
        }

        private bool _checked;
        private readonly T _item;
    }
}
