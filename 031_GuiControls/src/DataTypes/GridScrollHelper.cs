/*
 * Extends the wheel-scrolling helper to a panel that hosts a grid. Enabling wheel scrolling also
 * sizes the grid with the UpdateGridSize extension, using the stored minimum height and offset. It
 * then resizes the grid again whenever the main view's row count changes. When a layout view's
 * grid grows, the panel scrolls to the bottom.
 */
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
        private readonly int _heightOffset;

        public GridScrollHelper(XtraScrollableControl scrollableControl, GridControl gridControl, int minimumHeight) : this(scrollableControl, gridControl, minimumHeight, 0)
        {
        }

        /// <summary>
        /// heightOffset is added to the height the grid's rows need (negative to trim it).
        /// </summary>
        public GridScrollHelper(XtraScrollableControl scrollableControl, GridControl gridControl, int minimumHeight, int heightOffset) : base(scrollableControl)
        {
            _gridControl = gridControl;
            _minimumHeight = minimumHeight;
            _heightOffset = heightOffset;
        }

        public override void EnableScrollOnMouseWheel()
        {
            base.EnableScrollOnMouseWheel();
            _gridControl.UpdateGridSize(_minimumHeight, _heightOffset);
            // The handler is attached after the first sizing, so that first resize happens here
            // and not through the handler.
            _gridControl.MainView.RowCountChanged += OnRowCountChanged;
        }

        private void OnRowCountChanged(object sender, EventArgs e)
        {
            // Because of the short-circuit, UpdateGridSize is called here only for layout views.
            // Other view types are sized only when wheel scrolling is enabled.
            if (_gridControl.MainView is DevExpress.XtraGrid.Views.Layout.LayoutView
                && _gridControl.UpdateGridSize(_minimumHeight, _heightOffset) == Enums.GridChangeSizeEnum.Grow)
            {
                // Moving the panel's scroll value to its maximum brings the newly added rows into
                // view.
                ScrollableControl.VerticalScroll.Value = ScrollableControl.VerticalScroll.Maximum;
            }
        }
    }
}
