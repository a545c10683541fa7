// Stand-ins for the DevExpress.XtraGrid.Views.Base event arguments, enums and options (DevExpress is served
// by no registry): what the views pass to the handlers of their events and the settings they read.
using System;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Never, Always, Auto }
    public enum ShowButtonModeEnum { Default, ShowAlways }
    public enum ShowFilterPanelMode { Default, Never, SwitchOnClick }

    public class ColumnViewOptionsFind
    {
        readonly ColumnView view;
        bool alwaysVisible;

        internal ColumnViewOptionsFind(ColumnView view) { this.view = view; }

        /// <summary>Shows the find panel all the time.</summary>
        public bool AlwaysVisible
        {
            get => alwaysVisible;
            set { alwaysVisible = value; view.OnOptionsFindChanged(); }
        }
    }

    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        internal CustomColumnDisplayTextEventArgs(GridColumn column, int listSourceRowIndex, string displayText)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        readonly Action defaultDraw;
        bool defaultDrawn;

        internal CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw = null)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            this.defaultDraw = defaultDraw;
        }

        internal GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }

        /// <summary>Set by a handler that painted the element itself, so the view does not paint it.</summary>
        public bool Handled { get; set; }

        /// <summary>Paints the element the way the view would, so a handler can paint over it.</summary>
        public void DefaultDraw()
        {
            if (defaultDrawn || defaultDraw == null) return;
            defaultDrawn = true;
            defaultDraw();
        }

        internal bool DefaultDrawn => defaultDrawn;
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : CustomDrawEventArgs
    {
        internal RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, int rowHandle, GridColumn column, object cell, Action defaultDraw)
            : base(cache, bounds, appearance, defaultDraw)
        {
            RowHandle = rowHandle;
            Column = column;
            Cell = cell;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }

        /// <summary>The cell's view info (a GridCellInfo).</summary>
        public object Cell { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            FocusedRowHandle = focusedRowHandle;
        }

        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Base.ViewInfo
{
    /// <summary>Stand-in for DevExpress' BaseViewInfo: the measured layout of a view.</summary>
    public abstract class BaseViewInfo
    {
        /// <summary>The area the view takes in the GridControl.</summary>
        public Rectangle Bounds { get; protected set; }

        /// <summary>Measures the view again for <paramref name="bounds"/>; <paramref name="g"/> may be null.</summary>
        public abstract void Calc(Graphics g, Rectangle bounds);
    }
}

namespace DevExpress.XtraGrid.Views.Base.Handler
{
    /// <summary>Stand-in for DevExpress' BaseViewHandler: what handles a view's mouse and keyboard input.</summary>
    public class BaseViewHandler
    {
        public BaseViewHandler(Base.BaseView view) { }
    }
}
