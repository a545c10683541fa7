// Stand-in for DevExpress.XtraGrid.GridControl (DevExpress is served by no registry): the control that
// shows its MainView (a GridView, LayoutView or a view a derived control registers) over its DataSource.
// It hosts the control of its main view and of that view's find panel; views are made by name through
// the GridInfoRegistrators that RegisterAvailableViewsCore registers. It raises its own mouse events
// for what happens over the view, so a ToolTipController attached to it sees the view's points.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public enum ColumnFilterMode { Value, DisplayText }
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    public class GridControl : BaseControl, ISupportInitialize
    {
        public const int InvalidRowHandle = -2147483648;
        public const int AutoFilterRowHandle = -2147483646;

        BaseView mainView;
        object dataSource;
        int initCount;
        InfoCollection availableViews;
        bool creatingDefaultView;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            EmbeddedNavigator = new ControlNavigator();
            Size = new Size(400, 200);
            BackColor = SystemColors.Window;
        }

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; }

        /// <summary>The view the control shows; a default one (CreateDefaultView) is made when none is set.</summary>
        public BaseView MainView
        {
            get
            {
                if (mainView == null && !creatingDefaultView && !IsDisposed && !Disposing) EnsureMainView();
                return mainView;
            }
            set
            {
                if (mainView == value) return;
                var old = mainView;
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                }
                ShowView(old, value);
            }
        }

        /// <summary>The view that is shown now (the main view, without making a default one).</summary>
        internal BaseView ShownView => mainView;

        void EnsureMainView()
        {
            creatingDefaultView = true;
            try { MainView = CreateDefaultView(); }
            finally { creatingDefaultView = false; }
        }

        /// <summary>Makes the view shown when no MainView is set.</summary>
        protected virtual BaseView CreateDefaultView() => CreateView("GridView");

        /// <summary>The registered views, by name.</summary>
        internal InfoCollection AvailableViews
        {
            get
            {
                if (availableViews == null)
                {
                    availableViews = new InfoCollection();
                    RegisterAvailableViewsCore(availableViews);
                }
                return availableViews;
            }
        }

        /// <summary>Registers the views the control can make by name.</summary>
        protected virtual void RegisterAvailableViewsCore(InfoCollection collection)
        {
            collection.Add(new GridInfoRegistrator());
            collection.Add(new LayoutViewInfoRegistrator());
        }

        /// <summary>Makes a view of the registered kind <paramref name="name"/> for this control.</summary>
        public BaseView CreateView(string name)
        {
            var registrator = AvailableViews[name] ?? throw new ArgumentException("No view is registered as " + name, nameof(name));
            var view = registrator.CreateView(this);
            if (view.GridControl != this) view.GridControl = this;
            return view;
        }

        /// <summary>The view at <paramref name="point"/> (GridControl coordinates), or null.</summary>
        public BaseView GetViewAt(Point point) => ClientRectangle.Contains(point) ? mainView : null;

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (ReferenceEquals(dataSource, value)) return;
                dataSource = value;
                OnDataSourceChanged();
            }
        }

        void OnDataSourceChanged()
        {
            if (initCount > 0) return;
            if (mainView == null) EnsureMainView();
            else mainView.OnGridDataSourceChanged();
        }

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0 && dataSource != null) OnDataSourceChanged();
        }

        /// <summary>
        /// What printing the control writes (PrintableComponentLink): the main view's shown column captions
        /// first, then each row's display texts.
        /// </summary>
        internal List<string[]> GetPrintTable()
        {
            var view = MainView as ColumnView;
            if (view == null) return new List<string[]>();
            var grid = view as Views.Grid.GridView;
            return view.GetPrintTable(grid != null && grid.OptionsPrint.PrintSelectedRowsOnly);
        }

        internal void OnViewAdded(BaseView view)
        {
            if (!ViewCollection.Contains(view)) ViewCollection.Add(view);
        }

        internal void OnViewRemoved(BaseView view)
        {
            ViewCollection.Remove(view);
            if (mainView == view) MainView = null;
        }

        void ShowView(BaseView old, BaseView view)
        {
            SuspendLayout();
            if (old != null && old.HasViewControl)
            {
                Controls.Remove(old.ViewControl);
                (old as ColumnView)?.OnHiddenInGrid();
            }
            if (view != null)
            {
                var control = view.ViewControl;
                control.Dock = DockStyle.Fill;
                Controls.Add(control);
                control.BringToFront();
                (view as ColumnView)?.OnShownInGrid();
                if (initCount == 0) view.OnGridDataSourceChanged();
            }
            ResumeLayout(true);
        }

        /// <summary>Keeps the view's control filling what its panels (find panel, group panel) leave.</summary>
        internal void ArrangeViewControls()
        {
            mainView?.ViewControl.BringToFront();
            PerformLayout();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mainView == null) EnsureMainView();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (mainView != null && mainView.HasViewControl && !mainView.ViewControl.ContainsFocus) mainView.ViewControl.Focus();
        }

        // The view raises these for what happens over it, in this control's coordinates.
        internal void RaiseGridMouseDown(MouseEventArgs e) => OnMouseDown(e);
        internal void RaiseGridMouseUp(MouseEventArgs e) => OnMouseUp(e);
        internal void RaiseGridMouseMove(MouseEventArgs e) => OnMouseMove(e);
        internal void RaiseGridMouseLeave() => OnMouseLeave(EventArgs.Empty);
        internal void RaiseGridClick() => OnClick(EventArgs.Empty);
        internal void RaiseGridDoubleClick() => OnDoubleClick(EventArgs.Empty);

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (var view in ViewCollection.ToArray()) view.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The views a GridControl owns.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        readonly GridControl owner;

        internal ViewRepositoryCollection(GridControl owner) { this.owner = owner; }

        public void AddRange(BaseView[] views)
        {
            foreach (var view in views) if (!Contains(view)) Add(view);
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            if (item.GridControl == null) item.GridControl = owner;
        }
    }

    /// <summary>The record navigator shown under the view when UseEmbeddedNavigator is set.</summary>
    public class ControlNavigator : Control
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
    }
}
