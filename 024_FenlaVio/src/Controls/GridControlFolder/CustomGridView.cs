/*
 * A grid view that differs from GridView only in its view name and its find panel: CreateFindPanel
 * returns a CustomFindPanel, which hides the panel's buttons. The parameterless constructor
 * creates the view without a grid, and the other attaches it to one.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Grid;
using System;

namespace FenlaVio.Controls.GridControlFolder
{
    public sealed class CustomGridView : GridView
    {
        protected override string ViewName
        {
            get { return "CustomGridView"; }
        }

        public CustomGridView() { }

        public CustomGridView(GridControl grid)
            : base(grid)
        {
        }

        protected override FindControl CreateFindPanel(Object findPanelProperties)
        {
            return new CustomFindPanel(this, findPanelProperties);
        }
    }
}
