// Stand-ins for DevExpress.XtraVerticalGrid.Events (DevExpress is served by no registry): the arguments
// of the property grid's value, focus and custom-draw events.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraVerticalGrid.Rows;

namespace DevExpress.XtraVerticalGrid.Events
{
    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(BaseRow row) { Row = row; }

        public BaseRow Row { get; }
    }

    /// <summary>A row's value changed (CellValueChanged) or is being changed in its open editor (CellValueChanging).</summary>
    public class CellValueChangedEventArgs : RowEventArgs
    {
        public CellValueChangedEventArgs(BaseRow row, object value) : base(row) { Value = value; }

        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class FocusedRowChangedEventArgs : RowEventArgs
    {
        public FocusedRowChangedEventArgs(BaseRow row, BaseRow oldRow) : base(row) { OldRow = oldRow; }

        public BaseRow OldRow { get; }
    }
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Raised before a cell is drawn: the handler may change Appearance (the cell's own copy) or draw it itself and set Handled.</summary>
    public abstract class CustomDrawRowCellEventArgs : RowEventArgs
    {
        protected CustomDrawRowCellEventArgs(BaseRow row, GraphicsCache cache, Rectangle bounds, AppearanceObject appearance) : base(row)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
        }

        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }

    public class CustomDrawRowHeaderCellEventArgs : CustomDrawRowCellEventArgs
    {
        public CustomDrawRowHeaderCellEventArgs(BaseRow row, GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, string caption)
            : base(row, cache, bounds, appearance)
        {
            Caption = caption;
        }

        public string Caption { get; set; }
    }
    public delegate void CustomDrawRowHeaderCellEventHandler(object sender, CustomDrawRowHeaderCellEventArgs e);

    public class CustomDrawRowValueCellEventArgs : CustomDrawRowCellEventArgs
    {
        public CustomDrawRowValueCellEventArgs(BaseRow row, GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, object cellValue)
            : base(row, cache, bounds, appearance)
        {
            CellValue = cellValue;
        }

        public object CellValue { get; }
        /// <summary>The text drawn for the value; null leaves it to the row's editor.</summary>
        public string CellText { get; set; }
    }
    public delegate void CustomDrawRowValueCellEventHandler(object sender, CustomDrawRowValueCellEventArgs e);
}
