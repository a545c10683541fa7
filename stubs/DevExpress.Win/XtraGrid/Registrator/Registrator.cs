// Stand-ins for DevExpress.XtraGrid.Registrator (DevExpress is served by no registry): a registrator names
// a kind of view and makes views of that kind for a GridControl, which looks them up by name in its
// InfoCollection (GridControl.CreateView).
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Registrator
{
    public abstract class BaseInfoRegistrator
    {
        /// <summary>The name views of this kind are made by.</summary>
        public abstract string ViewName { get; }

        public abstract BaseView CreateView(GridControl grid);

        public virtual BaseViewHandler CreateHandler(BaseView view) => new BaseViewHandler(view);
    }

    public class GridInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "GridView";

        public override BaseView CreateView(GridControl grid) => new GridView(grid);

        public override BaseViewHandler CreateHandler(BaseView view) => new GridHandler(view as GridView);
    }

    public class LayoutViewInfoRegistrator : BaseInfoRegistrator
    {
        public override string ViewName => "LayoutView";

        public override BaseView CreateView(GridControl grid) => new LayoutView(grid);
    }

    /// <summary>The registrators of a GridControl; a later one of the same name replaces the earlier.</summary>
    public class InfoCollection : Collection<BaseInfoRegistrator>
    {
        public BaseInfoRegistrator this[string viewName] => this.LastOrDefault(r => r.ViewName == viewName);
    }
}
