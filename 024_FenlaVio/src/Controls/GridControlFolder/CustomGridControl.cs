/*
 * A grid control whose default view is CustomGridView. The view kind is registered through
 * CustomGridInfoRegistrator and created by name. MainView is retyped, and its getter casts, so it
 * throws if the base view is of another type.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;

namespace FenlaVio.Controls.GridControlFolder
{
    public class CustomGridControl : GridControl
    {
        public new CustomGridView MainView
        {
            get { return (CustomGridView)base.MainView; }
            set { base.MainView = value; }
        }

        protected override BaseView CreateDefaultView()
        {
            // This name must match the registrator's ViewName, or no registered view is found for
            // it.
            return CreateView("CustomGridView");
        }

        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            collection.Add(new CustomGridInfoRegistrator());
        }
    }

}
