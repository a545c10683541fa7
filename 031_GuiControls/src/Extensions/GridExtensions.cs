using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Layout.ViewInfo;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using Gui.Controls.DataTypes;
using Gui.Controls.Enums;


namespace Gui.Controls.Extensions
{
    /// <summary>
    /// Class GridExtensions.
    /// </summary>
    public static class GridExtensions
    {
        #region Methods

        /// <summary>
        /// Draws the empty foreground caption.
        /// </summary>
        /// <param name="view">The view.</param>
        /// <param name="e">The e.</param>
        /// <param name="noDataCaption">The no data caption.</param>
        public static void DrawEmptyForegroundCaption(this GridView view, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e, string noDataCaption)
        {
            // The caption is drawn when the view is null or has no rows, so a null view still
            // paints the caption.
            if (view != null && view.RowCount != 0)
            {
                return;
            }

            StringFormat format = new StringFormat()
            { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            // The caption uses a 26-point regular font and is centred both ways within the
            // supplied bounds.
            e.Graphics.DrawString(noDataCaption, UIFont.Create(26, FontStyle.Regular), Brushes.LightGray, new RectangleF(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height), format);
        }

        /// <summary>
        /// Updates the size of the grid.
        /// </summary>
        /// <param name="gridControl">The grid control.</param>
        /// <param name="minHeight">The minimum height.</param>
        /// <returns>GridChangeSizeEnum.</returns>
        public static GridChangeSizeEnum UpdateGridSize(this GridControl gridControl, int minHeight, int heightOffset = 0)
        {
            int calculatedHeight = 0;
            ColumnView view = gridControl.MainView as ColumnView;
            // An empty view collapses straight to minHeight, and the size comparison below is
            // skipped.
            if (view != null && view.RowCount == 0)
            {
                gridControl.Height = minHeight;
                return GridChangeSizeEnum.MinimumSize;
            }

            int currentHeight = gridControl.Height;
            // Calc is run before its figures are read, so the heights reflect the current rows and
            // not the last paint.
            GridViewInfo gridViewInfo = view?.GetViewInfo() as GridViewInfo;
            if (gridViewInfo != null)
            {
                gridViewInfo.Calc(null, gridViewInfo.Bounds);
                // The height is the column header, plus the visible rows, plus the group panel,
                // plus a fixed 30 pixels of extra room.
                calculatedHeight = gridViewInfo.ColumnRowHeight + gridViewInfo.VisibleRowsHeight + gridViewInfo.ViewRects.GroupPanel.Height + 30;
            }
            else
            {
                LayoutViewInfo layoutViewInfo = view?.GetViewInfo() as LayoutViewInfo;
                if (layoutViewInfo != null)
                {
                    layoutViewInfo.Calc(null, layoutViewInfo.Bounds);
                    // For layout views, an unbounded height at the control's current width is
                    // measured, so the cards are not clipped.
                    calculatedHeight = layoutViewInfo.CalcRealViewHeight(new Rectangle(0, 0, gridControl.Width, int.MaxValue), false);
                }
            }

            // When the view is neither a grid nor a layout view, calculatedHeight stays 0 and the
            // control falls back to minHeight. heightOffset corrects the calculated height.
            gridControl.Height = Math.Max(minHeight, calculatedHeight + heightOffset);
            // An unchanged height reports Grow, because the comparison uses greater-or-equal.
            return (gridControl.Height >= currentHeight) ? GridChangeSizeEnum.Grow : GridChangeSizeEnum.Shrink;
        }

        /// <summary>
        /// Determines whether [is grid column date column] [the specified field name].
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <returns><c>true</c> if [is grid column date column] [the specified field name]; otherwise, <c>false</c>.</returns>
        public static bool IsGridColumnDateColumn(this String fieldName)
        {
            // The match is on exact, case-sensitive field names. A null fieldName returns false.
            if (fieldName == "LastConnected" || fieldName == "LastUpdate" || fieldName == "LastScan" || fieldName == "LastMalwareDetection")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Creates the grid column.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="caption">The caption.</param>
        /// <param name="width">The width.</param>
        /// <param name="repositoryItem">The repository item.</param>
        /// <param name="fixedWidth">if set to <c>true</c> [fixed width].</param>
        /// <returns>GridColumn.</returns>
        public static GridColumn CreateGridColumn(this string fieldName, string caption, int width, RepositoryItem repositoryItem, bool fixedWidth = true)
        {
            // Columns are created visible and read-only. FixedWidth stops the user from resizing
            // them by default.
            var column = new GridColumn()
            {
                FieldName = fieldName,
                Caption = caption,
                ColumnEdit = repositoryItem,
                Visible = true,
                Width = width,
                OptionsColumn = { FixedWidth = fixedWidth, AllowEdit = false }
            };
            // Without these flags, the cell and header text options from the appearance are not
            // applied.
            column.AppearanceCell.Options.UseTextOptions = true;
            column.AppearanceHeader.Options.UseTextOptions = true;

            return column;
        }

        #endregion
    }
}
