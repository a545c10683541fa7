/*
 * Helpers for DevExpress grids: a centred caption when a view has no rows, resizing a grid control
 * to fit its content, recognising four date field names, building read-only columns, and finding a
 * row by a cell value. UpdateGridSize asks the view to recalculate its layout before reading
 * heights, handling grid views and layout views separately.
 */
using System;
using System.Drawing;
using FenlaVio.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;

namespace FenlaVio.Extensions
{
    public static class GridExtensions
    {
        public static void DrawEmptyForegroundCaption(this GridView view, CustomDrawEventArgs e, string noDataCaption)
        {
            // Draws only when the view is null or has no rows; a view with rows returns at once.
            if (view != null && view.RowCount != 0) return;
            var format = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // Draws the caption in light gray, centred both ways inside the event bounds.
            e.Graphics.DrawString(noDataCaption, new Font("Segoe UI", 26, FontStyle.Regular), Brushes.LightGray, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), format);
        }

        public static GridChangeSizeEnum UpdateGridSize(this GridControl gridControl, int minHeight, int bottomSpace = 30)
        {
            var view = gridControl.MainView as ColumnView;
            int requiredSize = 0;
            // A null view skips this branch, leaves requiredSize at 0 and ends at
            // Math.Max(minHeight, bottomSpace).
            if (view?.RowCount == 0)
            {
                gridControl.Height = minHeight;
                return GridChangeSizeEnum.MinimumSize;
            }

            var originalHeight = gridControl.Height;

            var viewGridPanelInfo = view?.GetViewInfo() as GridViewInfo;
            if (viewGridPanelInfo != null)
            {
                // Calc recomputes the layout so the heights read next match the current rows.
                viewGridPanelInfo.Calc(null, viewGridPanelInfo.Bounds);
                // Required height is the column header row plus all visible rows plus the group
                // panel.
                requiredSize = viewGridPanelInfo.ColumnRowHeight + viewGridPanelInfo.VisibleRowsHeight + viewGridPanelInfo.ViewRects.GroupPanel.Height;
            }
            else
            {
                var viewLayoutPanelInfo = view?.GetViewInfo() as LayoutViewInfo;
                if (viewLayoutPanelInfo != null)
                {
                    viewLayoutPanelInfo.Calc(null, viewLayoutPanelInfo.Bounds);
                    // The rectangle's height is int.MaxValue so the height needed by every card is
                    // measured without a cap.
                    requiredSize = viewLayoutPanelInfo.CalcRealViewHeight(new Rectangle(0,0, gridControl.Width, int.MaxValue),false);
                }
            }

            // Example: minHeight 100, requiredSize 200, bottomSpace 30 gives 230.
            gridControl.Height = Math.Max(minHeight, requiredSize + bottomSpace);
            // Only a strictly smaller height counts as Shrink; an unchanged height reports Grow.
            return gridControl.Height < originalHeight ? GridChangeSizeEnum.Shrink : GridChangeSizeEnum.Grow;
        }

        public static bool IsGridColumnDateColumn(this string fieldName)
        {
            switch (fieldName)
            {
                case "LastConnected":
                case "LastUpdate":
                case "LastScan":
                case "LastMalwareDetection":
                    return true;

                default:
                    return false;
            }
        }

        public static GridColumn CreateGridColumn(this string fieldName, string caption, int width, RepositoryItem repositoryItem, bool fixedWidth = true)
        {
            // Columns are always visible and read-only; fixedWidth decides whether the user can
            // resize them.
            var column = new GridColumn { FieldName = fieldName, Caption = caption, ColumnEdit = repositoryItem, Visible = true, Width = width, OptionsColumn = { FixedWidth = fixedWidth } };
            column.OptionsColumn.AllowEdit = false;
            // UseTextOptions must be true for text options set later on the cell and header
            // appearance to take effect.
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceHeader.Options.UseTextOptions = true;
            return column;
        }

        public static int GetRowHandleByColumnValue(this GridView view, string columnFieldName, object value)
        {
            for (int rowIndex = 0; rowIndex < view.RowCount; rowIndex++)
            {
                // Object.Equals treats two nulls as equal and boxed values by value, so an int key
                // matches an int cell.
                if (Equals(view.GetRowCellValue(rowIndex, columnFieldName), value))
                {
                    return rowIndex;
                }
            }
            // int.MinValue is returned when no row in 0..RowCount-1 matches.
            return int.MinValue;
        }
    }
}
