/*
 * Registers the CustomGridView view kind with the grid. ViewName is the key that CustomGridControl
 * passes to CreateView, CreateView builds a CustomGridView for the given grid, and CreateHandler
 * reuses the standard GridHandler. The same name string appears in all three grid files.
 */
using DevExpress.Utils.Extensions;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.Customization;
using DevExpress.XtraGrid.Views.Base.Handler;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.Handler;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace FenlaVio.Controls.GridControlFolder
{
    public class CustomGridInfoRegistrator : GridInfoRegistrator
    {
        public override string ViewName
        {
            get { return "CustomGridView"; }
        }

        public override BaseViewHandler CreateHandler(BaseView view)
        {
            // CustomGridView derives from GridView, so the as-cast yields the view itself. For a
            // view that is not a GridView it yields null.
            return new GridHandler(view as GridView);
        }

        public override BaseView CreateView(GridControl grid)
        {
            return new CustomGridView(grid);
        }
    }
}
