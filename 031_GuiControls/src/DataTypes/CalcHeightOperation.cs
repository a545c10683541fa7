/*
 * Counts every property-grid row this operation is run on and, for each row that is both visible
 * and expanded, adds a fixed 22 to RowHeight.
 */
using DevExpress.XtraVerticalGrid;

namespace Gui.Controls.DataTypes
{
    public class CalcHeightOperation : DevExpress.XtraVerticalGrid.Rows.RowOperation
    {
        private readonly PropertyGridControl propertyGrid;

        public int RowHeight { get; private set; }

        public int TotalRows { get; private set; }

        public CalcHeightOperation(PropertyGridControl pg)
        {
            RowHeight = 0;
            TotalRows = 0;
            this.propertyGrid = pg;
        }

        public override void Execute(DevExpress.XtraVerticalGrid.Rows.BaseRow row)
        {
            // TotalRows is counted before the filter, so it includes hidden and collapsed rows.
            // For example, five rows with three visible and expanded give TotalRows 5 and
            // RowHeight 66.
            TotalRows++;

            if (!row.Visible || !row.Expanded)
                return;

            ((VGridControlBase)this.propertyGrid).ViewInfo.GetVisibleRowHeight(row);

            RowHeight = RowHeight + 22;
        }
    }
}
