using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using Gui.Controls.Extensions;
using System;

namespace Gui.Controls.DataTypes
{
    public class GridScrollHelper : ScrollHelper
    {
        private readonly GridControl _gridControl;
        private readonly int _minimumHeight;

        public GridScrollHelper(XtraScrollableControl scrollableControl, GridControl gridControl, int minimumHeight) : base(scrollableControl)
        {
            _gridControl = gridControl;
            _minimumHeight = minimumHeight;
        }

        /// <summary>
        /// Resizes the grid once when wheel scrolling is enabled, then again whenever the row count
        /// changes.
        /// </summary>
        public override void EnableScrollOnMouseWheel()
        {
            base.EnableScrollOnMouseWheel();
            _gridControl.UpdateGridSize(_minimumHeight);
            _gridControl.MainView.RowCountChanged += OnRowCountChanged;
        }

        private void OnRowCountChanged(object sender, EventArgs e)
        {
            // Jumps to the bottom only for layout views that grew, so new cards come into view.
            if (_gridControl.MainView is DevExpress.XtraGrid.Views.Layout.LayoutView
                && _gridControl.UpdateGridSize(_minimumHeight) == Enums.GridChangeSizeEnum.Grow)
            {
                ScrollableControl.VerticalScroll.Value = ScrollableControl.VerticalScroll.Maximum;
            }
        }
    }
}
