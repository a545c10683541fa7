// Stand-ins for DevExpress.XtraGrid.Views.Grid.ViewInfo (DevExpress is served by no registry): the measured
// layout of a grid view (header and row heights, the group panel, the rows on screen and their cells) and
// the hit information for a point, both taken from the DataGridView that draws the view.
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None, Column, ColumnPanel, RowIndicator, RowCell, Row, RowGroupButton, EmptyRow,
        GroupPanel, GroupPanelColumn, GroupPanelColumnFilterButton, VScrollBar, HScrollBar
    }

    public class GridHitInfo
    {
        internal GridHitInfo(GridView view, Point hitPoint)
        {
            View = view;
            HitPoint = hitPoint;
        }

        public GridView View { get; }

        /// <summary>The point tested, in GridControl coordinates.</summary>
        public Point HitPoint { get; }
        public GridHitTest HitTest { get; internal set; }
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }

        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroupButton;
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InColumn => HitTest == GridHitTest.Column;
        internal bool InGroupPanel => HitTest == GridHitTest.GroupPanel || HitTest == GridHitTest.GroupPanelColumn || HitTest == GridHitTest.GroupPanelColumnFilterButton;
    }

    public class GridViewRects
    {
        /// <summary>The group panel ("drag a column header here"), empty when it is hidden.</summary>
        public Rectangle GroupPanel { get; internal set; }
    }

    public class GridRowInfo
    {
        internal GridRowInfo(int rowHandle) { RowHandle = rowHandle; }

        internal int RowHandle { get; }
    }

    public class GridDataRowInfo : GridRowInfo
    {
        internal GridDataRowInfo(GridView view, int rowHandle) : base(rowHandle)
        {
            Cells = new GridCellInfoCollection(view, rowHandle);
        }

        /// <summary>The row's cells, by column.</summary>
        public GridCellInfoCollection Cells { get; }
    }

    public class GridCellInfoCollection
    {
        readonly GridView view;
        readonly int rowHandle;

        internal GridCellInfoCollection(GridView view, int rowHandle)
        {
            this.view = view;
            this.rowHandle = rowHandle;
        }

        /// <summary>The cell of <paramref name="column"/>, or null when the column is not shown.</summary>
        public GridCellInfo this[GridColumn column] => view.CreateCellInfo(rowHandle, column);
    }

    public class GridGroupRowInfo : GridRowInfo
    {
        internal GridGroupRowInfo(int rowHandle) : base(rowHandle) { }
    }

    /// <summary>The rows on screen.</summary>
    public class GridRowInfoCollection
    {
        readonly List<GridRowInfo> rows;

        internal GridRowInfoCollection(List<GridRowInfo> rows) { this.rows = rows; }

        /// <summary>The row with this handle if it is on screen, else null.</summary>
        public GridRowInfo FindRow(int rowHandle) => rows.FirstOrDefault(r => r.RowHandle == rowHandle);
    }

    public class GridCellInfo
    {
        readonly System.Func<AppearanceObject> appearance;
        AppearanceObject appearanceValue;

        internal GridCellInfo(int rowHandle, GridColumn column, Rectangle bounds, object cellValue, RepositoryItem editor, System.Func<AppearanceObject> appearance)
        {
            RowHandle = rowHandle;
            Column = column;
            Bounds = bounds;
            CellValueRect = Rectangle.Inflate(bounds, -2, -1);
            CellValue = cellValue;
            Editor = editor;
            this.appearance = appearance;
            ViewInfo = editor?.CreateViewInfo();
            if (ViewInfo != null)
            {
                ViewInfo.EditValue = cellValue;
                ViewInfo.Bounds = CellValueRect;
            }
        }

        internal int RowHandle { get; }
        internal GridColumn Column { get; }
        internal Rectangle Bounds { get; }
        internal object CellValue { get; }

        /// <summary>The part of the cell the value is drawn in.</summary>
        public Rectangle CellValueRect { get; }

        /// <summary>The repository item the cell is drawn with.</summary>
        public RepositoryItem Editor { get; }
        /// <summary>The appearance the cell is drawn with (worked out on first use).</summary>
        public AppearanceObject Appearance => appearanceValue ?? (appearanceValue = appearance());

        /// <summary>How the editor draws the value.</summary>
        public BaseEditViewInfo ViewInfo { get; }
    }

    public class GridViewInfo : BaseViewInfo
    {
        readonly GridView view;

        internal GridViewInfo(GridView view)
        {
            this.view = view;
            Calc(null, Rectangle.Empty);
        }

        public GridViewRects ViewRects { get; } = new GridViewRects();

        /// <summary>Height of the column header row (0 when headers are hidden).</summary>
        public int ColumnRowHeight => view.GridViewControl.ColumnHeaderHeight;

        /// <summary>Height all the view's rows take, group rows included.</summary>
        public int VisibleRowsHeight => view.GridViewControl.AllRowsHeight;

        /// <summary>The rows on screen.</summary>
        public GridRowInfoCollection RowsInfo => new GridRowInfoCollection(view.GridViewControl.RowsOnScreen().ToList());

        /// <summary>Takes the view's bounds and group panel again (the rest is read when asked for).</summary>
        public override void Calc(Graphics g, Rectangle bounds)
        {
            var control = view.GridViewControl;
            Bounds = control.ViewBoundsInGrid;
            ViewRects.GroupPanel = control.GroupPanelBoundsInGrid;
        }

        /// <summary>The cell of <paramref name="column"/> in the row, if the row is on screen; else null.</summary>
        public GridCellInfo GetGridCellInfo(int rowHandle, GridColumn column) => view.CreateCellInfo(rowHandle, column);
    }
}
