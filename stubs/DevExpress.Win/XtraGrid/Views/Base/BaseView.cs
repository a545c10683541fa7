// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView (DevExpress is served by no registry): a view that
// a GridControl shows. The view owns the WinForms control that draws it (a DataGridView for a grid view,
// a drawn panel of cards for a layout view); the GridControl hosts that control and the view raises the
// mouse and key events of its control with points in GridControl coordinates, as DevExpress does.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int updateCount, initCount;
        bool layoutPending;

        protected BaseView() { }

        protected BaseView(GridControl grid) { GridControl = grid; }

        /// <summary>The GridControl that shows this view.</summary>
        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                if (gridControl == value) return;
                var old = gridControl;
                gridControl = value;
                old?.OnViewRemoved(this);
                value?.OnViewAdded(this);
            }
        }

        public string Name { get; set; } = string.Empty;
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        /// <summary>The name GridInfoRegistrator registers the view under.</summary>
        protected virtual string ViewName => "BaseView";

        internal string RegisteredName => ViewName;

        public event EventHandler RowCountChanged;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler GotFocus;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;

        /// <summary>The control that draws the view; made on first use.</summary>
        internal abstract Control ViewControl { get; }

        internal bool HasViewControl { get; set; }

        /// <summary>True while the view's control is the one the GridControl shows.</summary>
        internal bool IsShown => gridControl != null && gridControl.ShownView == this;

        public virtual void BeginInit() => initCount++;

        public virtual void EndInit()
        {
            if (initCount > 0 && --initCount == 0) OnLoaded();
        }

        /// <summary>Called after EndInit, when the designer has set everything.</summary>
        internal virtual void OnLoaded() => LayoutChanged();

        public virtual void BeginUpdate() => updateCount++;

        public virtual void EndUpdate()
        {
            if (updateCount > 0 && --updateCount == 0 && layoutPending) LayoutChanged();
        }

        internal bool IsUpdateLocked => updateCount > 0 || initCount > 0;

        /// <summary>Rebuilds the view's columns and redraws it.</summary>
        public virtual void LayoutChanged()
        {
            if (IsUpdateLocked) { layoutPending = true; return; }
            layoutPending = false;
            UpdateLayout();
        }

        /// <summary>What LayoutChanged does once the view is not locked.</summary>
        internal abstract void UpdateLayout();

        /// <summary>Reads the data source again.</summary>
        public virtual void RefreshData() { }

        internal void Invalidate() { if (HasViewControl) ViewControl.Invalidate(); }

        public void Focus()
        {
            if (IsShown) ViewControl.Focus();
        }

        /// <summary>Called by the GridControl when its DataSource or DataMember changed.</summary>
        internal virtual void OnGridDataSourceChanged() { }

        internal void RaiseRowCountChanged() => RowCountChanged?.Invoke(this, EventArgs.Empty);

        // The view raises its control's events as its own, with points in GridControl coordinates.

        internal Point ToGridPoint(Point viewControlPoint) =>
            gridControl == null || !HasViewControl ? viewControlPoint : gridControl.PointToClient(ViewControl.PointToScreen(viewControlPoint));

        internal Point ToViewPoint(Point gridPoint) =>
            gridControl == null || !HasViewControl ? gridPoint : ViewControl.PointToClient(gridControl.PointToScreen(gridPoint));

        /// <summary>A DXMouseEventArgs in GridControl coordinates; its Handled tells the control to skip its own handling.</summary>
        internal DXMouseEventArgs ToGridArgs(MouseEventArgs e)
        {
            var p = ToGridPoint(e.Location);
            return new DXMouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        internal virtual void RaiseMouseDown(DXMouseEventArgs e) { MouseDown?.Invoke(this, e); gridControl?.RaiseGridMouseDown(e); }
        internal virtual void RaiseMouseUp(DXMouseEventArgs e) { MouseUp?.Invoke(this, e); gridControl?.RaiseGridMouseUp(e); }
        internal virtual void RaiseMouseMove(DXMouseEventArgs e) { MouseMove?.Invoke(this, e); gridControl?.RaiseGridMouseMove(e); }
        internal void RaiseMouseLeave() => gridControl?.RaiseGridMouseLeave();
        internal virtual void RaiseClick() { Click?.Invoke(this, EventArgs.Empty); gridControl?.RaiseGridClick(); }
        internal virtual void RaiseDoubleClick() { DoubleClick?.Invoke(this, EventArgs.Empty); gridControl?.RaiseGridDoubleClick(); }
        internal void RaiseGotFocus() => GotFocus?.Invoke(this, EventArgs.Empty);
        internal virtual void RaiseKeyDown(KeyEventArgs e) => KeyDown?.Invoke(this, e);
        internal virtual void RaiseKeyUp(KeyEventArgs e) => KeyUp?.Invoke(this, e);
        internal virtual void RaiseKeyPress(KeyPressEventArgs e) => KeyPress?.Invoke(this, e);

        /// <summary>Hooks the events of the view's control to the view's own.</summary>
        internal void HookControlEvents(Control control)
        {
            control.MouseLeave += (s, e) => RaiseMouseLeave();
            control.GotFocus += (s, e) => RaiseGotFocus();
            control.KeyDown += (s, e) => RaiseKeyDown(e);
            control.KeyUp += (s, e) => RaiseKeyUp(e);
            control.KeyPress += (s, e) => RaiseKeyPress(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (gridControl != null) GridControl = null;
                if (HasViewControl) ViewControl.Dispose();
            }
            base.Dispose(disposing);
        }

        public override string ToString() => string.IsNullOrEmpty(Name) ? GetType().Name : Name;
    }
}
