// Stand-ins for the event arguments of DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is served by no
// registry): what the grid view passes to the handlers of its events.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs(int rowHandle, GridColumn column, object cellValue, RepositoryItem repositoryItem)
        {
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
            RepositoryItem = repositoryItem;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }

        /// <summary>The editor the cell is drawn and edited with; a handler may give another.</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }

    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu)
        {
            MenuType = menuType;
            Menu = menu;
        }

        public GridMenuType MenuType { get; }

        /// <summary>The menu about to be shown; a handler may change its items or give another menu.</summary>
        public GridViewMenu Menu { get; set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class RowCellClickEventArgs : MouseEventArgs
    {
        public RowCellClickEventArgs(MouseEventArgs e, GridColumn column) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        internal RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }

        /// <summary>The cell's appearance; what a handler sets here is what the cell is drawn with.</summary>
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { }
    }

    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowHeightEventArgs : EventArgs
    {
        internal RowHeightEventArgs(int rowHandle, int rowHeight)
        {
            RowHandle = rowHandle;
            RowHeight = rowHeight;
        }

        public int RowHandle { get; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal RowIndicatorCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, IndicatorObjectInfoArgs info, ObjectPainter painter, Action defaultDraw)
            : base(cache, bounds, appearance, defaultDraw)
        {
            RowHandle = rowHandle;
            Info = info;
            Painter = painter;
        }

        public int RowHandle { get; }

        /// <summary>What the indicator shows (ImageIndex 0 is the focused row's arrow, -1 none).</summary>
        public IndicatorObjectInfoArgs Info { get; }

        /// <summary>Paints Info as the view would.</summary>
        public ObjectPainter Painter { get; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid.Handler
{
    /// <summary>Stand-in for DevExpress' GridHandler: the input handler of a grid view.</summary>
    public class GridHandler : Base.Handler.BaseViewHandler
    {
        public GridHandler(GridView gridView) : base(gridView) { }
    }
}
