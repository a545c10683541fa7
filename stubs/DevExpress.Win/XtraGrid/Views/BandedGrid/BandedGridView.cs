// Stand-in for DevExpress.XtraGrid.Views.BandedGrid (DevExpress is served by no registry): 024's
// GridMainControl.Designer.cs imports this namespace and uses none of its members; a banded view is shown
// here as a plain grid view.
namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridView : Grid.GridView
    {
        public BandedGridView() { }

        public BandedGridView(GridControl grid) : base(grid) { }

        protected override string ViewName => "BandedGridView";
    }
}
