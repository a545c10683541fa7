// Part of the stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is served by no registry):
// the WinForms control that draws a grid view. A DataGridView in virtual mode shows the view's rows in
// display order (group rows and data rows) and its shown columns; every cell, header and row indicator is
// painted here so that the view's appearances and its custom-draw events take effect. A group panel above
// it shows the grouped columns. It reports the user's focus, selection, column moves and widths back to
// the view, raises the view's mouse events in GridControl coordinates, and hosts in-place editors.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    internal sealed class GridViewControl : Panel
    {
        readonly GridView view;
        readonly GroupPanel groupPanel;
        readonly GridTable table;

        public GridViewControl(GridView view)
        {
            this.view = view;
            table = new GridTable(this, view) { Dock = DockStyle.Fill };
            groupPanel = new GroupPanel(this, view) { Dock = DockStyle.Top };
            Controls.Add(table);
            Controls.Add(groupPanel);
            view.HookControlEvents(table);
            UpdateFromView();
        }

        internal GridTable Table => table;

        // The table takes the keys: focus given to this panel (GridControl.OnEnter, BaseView.Focus) goes on to it.
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            table.Focus();
        }

        public void UpdateFromView()
        {
            groupPanel.Visible = view.OptionsView.ShowGroupPanel;
            groupPanel.UpdateFromView();
            table.UpdateFromView();
        }

        public void OnRowsChanged() => table.OnRowsChanged();
        public void OnFocusedRowMoved(int handle) => table.OnFocusedRowMoved(handle);
        public void OnFocusedColumnSet() => table.OnFocusedColumnSet();
        public void OnSelectionChangedInView() => table.PushSelection();
        public void InvalidateRowOf(int handle) => table.InvalidateRowOf(handle);
        public void InvalidateIndicatorOf(int handle) => table.InvalidateIndicatorOf(handle);
        public int BestFitWidth(GridColumn column) => table.BestFitWidth(column);
        public void ShowEditor() => table.ShowEditor();
        public bool PostEditor() => table.PostEditor();

        public int TopRowIndex
        {
            get => Math.Max(0, table.FirstDisplayedScrollingRowIndex);
            set
            {
                if (table.RowCount == 0) return;
                try { table.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, table.RowCount - 1)); }
                catch (InvalidOperationException) { }
            }
        }

        // ---- geometry in GridControl coordinates ----

        Rectangle ToGrid(Control c, Rectangle r) =>
            view.GridControl == null ? r : view.GridControl.RectangleToClient(c.RectangleToScreen(r));

        public Rectangle ViewBoundsInGrid => ToGrid(this, ClientRectangle);
        public Rectangle GroupPanelBoundsInGrid => groupPanel.Visible ? ToGrid(groupPanel, groupPanel.ClientRectangle) : Rectangle.Empty;
        public int ColumnHeaderHeight => table.ColumnHeadersVisible ? table.ColumnHeadersHeight : 0;
        public int AllRowsHeight => table.AllRowsHeight();

        public IEnumerable<GridRowInfo> RowsOnScreen()
        {
            if (table.RowCount == 0) yield break;
            var first = Math.Max(0, table.FirstDisplayedScrollingRowIndex);
            var count = table.DisplayedRowCount(true);
            for (int i = first; i < Math.Min(table.RowCount, first + count); i++)
            {
                var handle = view.GetVisibleRowHandle(i);
                yield return handle >= 0 ? new GridDataRowInfo(view, handle) : (GridRowInfo)new GridGroupRowInfo(handle);
            }
        }

        public Rectangle CellBoundsInGrid(int rowHandle, GridColumn column)
        {
            var bounds = table.CellBounds(rowHandle, column);
            return bounds.IsEmpty ? bounds : ToGrid(table, bounds);
        }

        public GridHitInfo CalcHitInfo(Point gridPoint)
        {
            var info = new GridHitInfo(view, gridPoint);
            if (view.GridControl == null) return info;
            var screen = view.GridControl.PointToScreen(gridPoint);
            if (groupPanel.Visible && groupPanel.RectangleToScreen(groupPanel.ClientRectangle).Contains(screen))
            {
                var column = groupPanel.ColumnAt(groupPanel.PointToClient(screen));
                info.HitTest = column != null ? GridHitTest.GroupPanelColumn : GridHitTest.GroupPanel;
                info.Column = column;
                return info;
            }
            if (!table.RectangleToScreen(table.ClientRectangle).Contains(screen)) return info;
            table.FillHitInfo(info, table.PointToClient(screen));
            return info;
        }

        /// <summary>Shows the column menu, group panel menu or row menu for a right-click at <paramref name="gridPoint"/>.</summary>
        internal void ShowMenuAt(Point gridPoint)
        {
            var hit = CalcHitInfo(gridPoint);
            if (hit.InColumn) view.ShowPopupMenu(GridMenuType.Column, view.CreateColumnMenu(hit.Column), gridPoint);
            else if (hit.InGroupPanel) view.ShowPopupMenu(GridMenuType.Group, view.CreateGroupPanelMenu(), gridPoint);
            else if (hit.InRow) view.ShowPopupMenu(GridMenuType.Row, null, gridPoint);
            else view.ShowPopupMenu(GridMenuType.User, null, gridPoint);
        }
    }

    /// <summary>The "drag a column header here" panel showing the grouped columns.</summary>
    internal sealed class GroupPanel : Control
    {
        readonly GridViewControl owner;
        readonly GridView view;
        readonly List<KeyValuePair<GridColumn, Rectangle>> boxes = new List<KeyValuePair<GridColumn, Rectangle>>();

        public GroupPanel(GridViewControl owner, GridView view)
        {
            this.owner = owner;
            this.view = view;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
            AllowDrop = true;
        }

        public void UpdateFromView()
        {
            Height = Font.Height * 2 + 14;
            Invalidate();
        }

        void ArrangeBoxes(Graphics g)
        {
            boxes.Clear();
            var x = 8;
            var y = 6;
            var font = view.Appearance.HeaderPanel.GetFont(Font);
            foreach (var column in view.SortInfo.GroupedColumns)
            {
                var width = TextRenderer.MeasureText(g, column.Caption, font).Width + 24;
                boxes.Add(new KeyValuePair<GridColumn, Rectangle>(column, new Rectangle(x, y, width, Font.Height + 8)));
                x += width + 6;
                y += 4;
            }
        }

        public GridColumn ColumnAt(Point p)
        {
            using (var g = CreateGraphics()) ArrangeBoxes(g);
            return boxes.FirstOrDefault(b => b.Value.Contains(p)).Key;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            CellPainter.DrawBackground(g, ClientRectangle, view.Appearance.GroupPanel, SystemColors.ControlDark);
            ArrangeBoxes(g);
            var fore = CellPainter.ForeColor(view.Appearance.GroupPanel, SystemColors.ControlLightLight);
            if (boxes.Count == 0)
            {
                TextRenderer.DrawText(g, GridLocalizer.Active.GetLocalizedString(GridStringId.GridGroupPanelText), view.Appearance.GroupPanel.GetFont(Font),
                    new Rectangle(8, 0, Width - 16, Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                return;
            }
            var header = AppearanceObject.Combine(view.Appearance.HeaderPanel);
            Rectangle? previous = null;
            foreach (var box in boxes)
            {
                if (previous.HasValue)
                    using (var pen = new Pen(fore))
                        g.DrawLines(pen, new[] { new Point(previous.Value.X + 10, previous.Value.Bottom), new Point(previous.Value.X + 10, box.Value.Y + box.Value.Height / 2), new Point(box.Value.X, box.Value.Y + box.Value.Height / 2) });
                CellPainter.DrawBackground(g, box.Value, header, SystemColors.Control);
                g.DrawRectangle(SystemPens.ControlDarkDark, box.Value.X, box.Value.Y, box.Value.Width - 1, box.Value.Height - 1);
                CellPainter.DrawText(g, new Rectangle(box.Value.X + 4, box.Value.Y, box.Value.Width - 20, box.Value.Height), box.Key.Caption, header, Font);
                GridTable.DrawSortGlyph(g, new Rectangle(box.Value.Right - 16, box.Value.Y, 12, box.Value.Height), box.Key.SortOrder);
                previous = box.Value;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            view.RaiseMouseDown(view.ToGridArgs(TranslateToView(e)));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            var args = view.ToGridArgs(TranslateToView(e));
            view.RaiseMouseUp(args);
            if (args.Handled) return;
            if (e.Button == MouseButtons.Right) owner.ShowMenuAt(args.Location);
            else if (e.Button == MouseButtons.Left)
            {
                var column = ColumnAt(e.Location);
                if (column != null && view.OptionsCustomization.AllowSort && column.OptionsColumn.AllowSort != DefaultBoolean.False)
                    column.SortOrder = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            }
        }

        protected override void OnDragEnter(DragEventArgs drgevent)
        {
            base.OnDragEnter(drgevent);
            drgevent.Effect = drgevent.Data.GetData(typeof(GridColumn)) is GridColumn column && view.Columns.IndexOf(column) >= 0 && column.GroupIndex < 0 ? DragDropEffects.Move : DragDropEffects.None;
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            base.OnDragDrop(drgevent);
            if (!(drgevent.Data.GetData(typeof(GridColumn)) is GridColumn column) || view.Columns.IndexOf(column) < 0) return;
            column.GroupIndex = view.GroupCount;
            view.RaiseColumnPositionChanged(column, true);
        }

        /// <summary>The event with its point in the view control's coordinates.</summary>
        MouseEventArgs TranslateToView(MouseEventArgs e)
        {
            var p = owner.PointToClient(PointToScreen(e.Location));
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            view.RaiseMouseMove(view.ToGridArgs(TranslateToView(e)));
        }
    }

    /// <summary>The DataGridView that draws a grid view's rows.</summary>
    internal sealed class GridTable : DataGridView
    {
        readonly GridViewControl owner;
        readonly GridView view;
        int syncing;
        bool rebuildingColumns;
        DataGridViewColumn selectorColumn;
        BaseEdit editor;
        int editorRowHandle = GridControl.InvalidRowHandle;
        GridColumn editorColumn;
        object editorOriginalValue;
        Point headerDragStart = Point.Empty;
        GridColumn headerDragColumn;

        public GridTable(GridViewControl owner, GridView view)
        {
            this.owner = owner;
            this.view = view;
            VirtualMode = true;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            EnableHeadersVisualStyles = false;
            ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            StandardTab = false;
            DoubleBuffered = true;
            ShowCellToolTips = false;
            BackgroundColor = SystemColors.Window;
            GridColor = Color.FromArgb(218, 218, 218);
            EditMode = DataGridViewEditMode.EditProgrammatically;
        }

        // ---- columns ----

        static GridColumn ColumnOf(DataGridViewColumn c) => c?.Tag as GridColumn;

        /// <summary>The columns the table shows: the view's shown columns, without the grouped ones.</summary>
        List<GridColumn> ShownColumns()
        {
            var shown = view.VisibleOrder.Where(c => c.GroupIndex < 0).ToList();
            return shown.Where(c => c.Fixed != FixedStyle.Right).Concat(shown.Where(c => c.Fixed == FixedStyle.Right)).ToList();
        }

        bool UseSelector => view.OptionsSelection.MultiSelect && view.OptionsSelection.MultiSelectMode == GridMultiSelectMode.CheckBoxRowSelect;

        public void UpdateFromView()
        {
            var font = Parent?.Font ?? Font;
            var rowFont = view.Appearance.Row.GetFont(font);
            MultiSelect = view.OptionsSelection.MultiSelect;
            RowHeadersVisible = view.OptionsView.ShowIndicator;
            if (RowHeadersVisible) RowHeadersWidth = Math.Max(4, view.IndicatorWidth > 0 ? view.IndicatorWidth : 20);
            ColumnHeadersVisible = view.OptionsView.ShowColumnHeaders;
            ColumnHeadersHeight = Math.Max(18, view.Appearance.HeaderPanel.GetFont(font).Height + 10);
            var height = Math.Max(rowFont.Height + 7, 18);
            if (PreviewShown) height += PreviewHeight;
            if (RowTemplate.Height != height) RowTemplate.Height = height;
            BorderStyle = view.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : BorderStyle.FixedSingle;
            BackgroundColor = view.Appearance.Empty.Options.UseBackColor && !view.Appearance.Empty.BackColor.IsEmpty ? view.Appearance.Empty.BackColor : SystemColors.Window;
            if (view.Appearance.HorzLine.Options.UseBackColor && !view.Appearance.HorzLine.BackColor.IsEmpty) GridColor = view.Appearance.HorzLine.BackColor;
            var vertical = view.VertScrollVisibility != ScrollVisibility.Never;
            var horizontal = !view.OptionsView.ColumnAutoWidth;
            ScrollBars = vertical && horizontal ? ScrollBars.Both : vertical ? ScrollBars.Vertical : horizontal ? ScrollBars.Horizontal : ScrollBars.None;
            AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            AutoSizeColumnsMode = view.OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            RebuildColumns();
            if (RowCount != view.RowCount) OnRowsChanged();
            Invalidate();
        }

        void RebuildColumns()
        {
            if (rebuildingColumns) return;
            rebuildingColumns = true;
            syncing++;
            try
            {
                var wanted = ShownColumns();
                var current = Columns.Cast<DataGridViewColumn>().Where(c => c != selectorColumn).OrderBy(c => c.DisplayIndex).Select(ColumnOf).ToList();
                var selectorOk = UseSelector == (selectorColumn != null);
                if (!selectorOk || !current.SequenceEqual(wanted))
                {
                    Columns.Clear();
                    selectorColumn = null;
                    if (UseSelector)
                    {
                        selectorColumn = new DataGridViewTextBoxColumn
                        {
                            Name = "\u0001selector", HeaderText = string.Empty, Resizable = DataGridViewTriState.False, Frozen = true,
                            SortMode = DataGridViewColumnSortMode.NotSortable, AutoSizeMode = DataGridViewAutoSizeColumnMode.None,
                            Width = view.OptionsSelection.CheckBoxSelectorColumnWidth > 0 ? view.OptionsSelection.CheckBoxSelectorColumnWidth : 24
                        };
                        Columns.Add(selectorColumn);
                    }
                    foreach (var column in wanted)
                        Columns.Add(new DataGridViewTextBoxColumn { Tag = column, Name = column.Name, SortMode = DataGridViewColumnSortMode.Programmatic });
                }
                foreach (DataGridViewColumn c in Columns)
                {
                    var column = ColumnOf(c);
                    if (column == null) continue;
                    c.HeaderText = column.Caption;
                    c.MinimumWidth = Math.Max(2, column.MinWidth);
                    var fixedWidth = column.OptionsColumn.FixedWidth;
                    c.Resizable = view.OptionsCustomization.AllowColumnResizing && column.OptionsColumn.AllowSize && !fixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                    if (view.OptionsView.ColumnAutoWidth && !fixedWidth)
                    {
                        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                        c.FillWeight = Math.Max(1, column.Width);
                    }
                    else
                    {
                        c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                        c.Width = Math.Max(c.MinimumWidth, column.Width);
                    }
                }
            }
            finally
            {
                syncing--;
                rebuildingColumns = false;
            }
        }

        protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnDisplayIndexChanged(e);
            if (syncing > 0 || rebuildingColumns) return;
            // Applied after the DataGridView has finished moving its columns.
            BeginInvoke((Action)(() =>
            {
                if (IsDisposed) return;
                var order = Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(ColumnOf).Where(c => c != null).ToList();
                var moved = ColumnOf(e.Column);
                view.BeginUpdate();
                try { for (int i = 0; i < order.Count; i++) order[i].VisibleIndex = int.MaxValue; }
                finally { view.EndUpdate(); }
                if (moved != null) view.RaiseColumnPositionChanged(moved, true);
            }));
        }

        protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            base.OnColumnWidthChanged(e);
            if (syncing > 0 || rebuildingColumns) return;
            var column = ColumnOf(e.Column);
            if (column == null || MouseButtons != MouseButtons.Left) return;
            syncing++;
            try { column.Width = e.Column.Width; }
            finally { syncing--; }
        }

        public int BestFitWidth(GridColumn column)
        {
            using (var g = CreateGraphics())
            {
                var font = Parent?.Font ?? Font;
                var width = TextRenderer.MeasureText(g, column.Caption, AppearanceObject.Combine(column.AppearanceHeader, view.Appearance.HeaderPanel).GetFont(font)).Width + 24;
                var cellFont = AppearanceObject.Combine(column.AppearanceCell, view.Appearance.Row).GetFont(font);
                // Only the first 2000 data rows are measured in this stub, while DevExpress
                // measures every row unless BestFitMaxRowCount sets a limit.
                var rows = Math.Min(view.DataRowCount, 2000);
                for (int handle = 0; handle < rows; handle++)
                {
                    var item = view.RepositoryItemFor(handle, column);
                    var text = view.GetRowCellDisplayText(handle, column);
                    var w = item is RepositoryItemCheckEdit ? 20 : TextRenderer.MeasureText(g, text, cellFont).Width + 8;
                    if (item is RepositoryItemButtonEdit buttons)
                        w += CellPainter.ButtonLayout(buttons, new Rectangle(0, 0, 1000, RowTemplate.Height), font).Sum(p => p.Value.Width);
                    width = Math.Max(width, w);
                }
                return Math.Max(column.MinWidth, width);
            }
        }

        // ---- rows ----

        public void OnRowsChanged()
        {
            syncing++;
            try
            {
                CloseEditor(false);
                if (RowCount != view.RowCount)
                {
                    if (view.RowCount == 0) Rows.Clear();
                    else RowCount = view.RowCount;
                }
                PushSelection();
                PushFocus(view.FocusedRowHandle);
                Invalidate();
            }
            finally { syncing--; }
        }

        /// <summary>Shows the view's selection in the table's rows.</summary>
        public void PushSelection()
        {
            syncing++;
            try
            {
                ClearSelection();
                foreach (var handle in view.GetSelectedRows())
                {
                    var index = view.GetVisibleIndex(handle);
                    if (index >= 0 && index < RowCount) Rows[index].Selected = true;
                }
                Invalidate();
            }
            finally { syncing--; }
        }

        public void OnFocusedRowMoved(int handle)
        {
            if (syncing > 0) { Invalidate(); return; }
            PushFocus(handle);
        }

        void PushFocus(int handle)
        {
            syncing++;
            try
            {
                var index = view.GetVisibleIndex(handle);
                if (index < 0 || index >= RowCount || ColumnCount == 0) { Invalidate(); return; }
                var columnIndex = ColumnIndexOf(view.FocusedColumn);
                if (columnIndex < 0) columnIndex = Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).First().Index;
                if (CurrentCell == null || CurrentCell.RowIndex != index)
                {
                    // Without the scrolling the CurrentCell setter does (Mono's leaves a stale offset).
                    SetCurrentCellAddressCore(columnIndex, index, true, false, false);
                    if (view.IsMultiSelect) PushSelection();
                }
                EnsureRowVisible(index);
                Invalidate();
            }
            catch (InvalidOperationException) { }
            finally { syncing--; }
        }

        void EnsureRowVisible(int index)
        {
            if (!IsHandleCreated || RowCount == 0 || AllRowsHeight() <= RowsArea.Height) return;
            var first = FirstDisplayedScrollingRowIndex;
            var shown = DisplayedRowCount(false);
            try
            {
                if (index < first) FirstDisplayedScrollingRowIndex = index;
                else if (index >= first + shown) FirstDisplayedScrollingRowIndex = Math.Max(0, index - Math.Max(1, shown) + 1);
            }
            catch (InvalidOperationException) { }
        }

        public void OnFocusedColumnSet()
        {
            var index = ColumnIndexOf(view.FocusedColumn);
            if (index < 0 || CurrentCell == null || CurrentCell.ColumnIndex == index) return;
            syncing++;
            try { SetCurrentCellAddressCore(index, CurrentCell.RowIndex, true, false, false); }
            catch (InvalidOperationException) { }
            finally { syncing--; }
        }

        int ColumnIndexOf(GridColumn column)
        {
            if (column == null) return -1;
            foreach (DataGridViewColumn c in Columns) if (ColumnOf(c) == column) return c.Index;
            return -1;
        }

        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (syncing > 0) return;
            if (CurrentCell == null) return;
            var column = ColumnOf(Columns[CurrentCell.ColumnIndex]);
            if (column != null && view.FocusedColumn != column)
            {
                syncing++;
                try { view.FocusedColumn = column; }
                finally { syncing--; }
            }
            var handle = view.GetVisibleRowHandle(CurrentCell.RowIndex);
            if (handle != view.FocusedRowHandle)
            {
                syncing++;
                try { view.SetFocusedRowCore(handle, false); }
                finally { syncing--; }
            }
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            if (syncing > 0 || !view.IsMultiSelect) return;
            var handles = SelectedRows.Cast<DataGridViewRow>().Select(r => view.GetVisibleRowHandle(r.Index)).ToList();
            syncing++;
            try { view.SetSelectionFromControl(handles); }
            finally { syncing--; }
        }

        protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            base.OnCellValueNeeded(e);
            var handle = view.GetVisibleRowHandle(e.RowIndex);
            var column = ColumnOf(Columns[e.ColumnIndex]);
            if (column == null) return;
            e.Value = handle < 0 ? (e.ColumnIndex == FirstShownColumnIndex ? view.GetGroupRowText(handle) : string.Empty) : view.GetRowCellDisplayText(handle, column);
        }

        protected override void OnRowHeightInfoNeeded(DataGridViewRowHeightInfoNeededEventArgs e)
        {
            base.OnRowHeightInfoNeeded(e);
            var handle = view.GetVisibleRowHandle(e.RowIndex);
            if (handle >= 0 && view.HasCalcRowHeight) e.Height = Math.Max(2, view.RaiseCalcRowHeight(handle, RowTemplate.Height));
            else if (handle >= 0 && PreviewShown && view.OptionsView.AutoCalcPreviewLineCount) e.Height = RowTemplate.Height - PreviewHeight + PreviewTextHeight(handle);
        }

        int FirstShownColumnIndex => Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).FirstOrDefault()?.Index ?? -1;

        public int AllRowsHeight()
        {
            return RowCount == 0 ? 0 : Rows.GetRowsHeight(DataGridViewElementStates.Visible);
        }

        public Rectangle RowsArea
        {
            get
            {
                var top = ColumnHeadersVisible ? ColumnHeadersHeight : 0;
                return new Rectangle(0, top, ClientSize.Width, Math.Max(0, ClientSize.Height - top));
            }
        }

        public Rectangle CellBounds(int rowHandle, GridColumn column)
        {
            var index = view.GetVisibleIndex(rowHandle);
            var columnIndex = ColumnIndexOf(column);
            if (index < 0 || columnIndex < 0) return Rectangle.Empty;
            return GetCellDisplayRectangle(columnIndex, index, false);
        }

        public void InvalidateRowOf(int handle)
        {
            var index = view.GetVisibleIndex(handle);
            if (index >= 0 && index < RowCount) InvalidateRow(index);
        }

        public void InvalidateIndicatorOf(int handle)
        {
            var index = view.GetVisibleIndex(handle);
            if (index >= 0 && index < RowCount && RowHeadersVisible) Invalidate(GetCellDisplayRectangle(-1, index, false));
        }

        // ---- preview line ----

        bool PreviewShown => view.OptionsView.ShowPreview && !string.IsNullOrEmpty(view.PreviewFieldName);
        int PreviewHeight => view.Appearance.Preview.GetFont(Parent?.Font ?? Font).Height + 4;

        int PreviewTextHeight(int handle)
        {
            var text = Convert.ToString(view.GetRowCellValue(handle, view.PreviewFieldName));
            if (string.IsNullOrEmpty(text)) return PreviewHeight;
            var width = Math.Max(20, ClientSize.Width - (RowHeadersVisible ? RowHeadersWidth : 0) - PreviewIndentPixels - 8);
            var size = TextRenderer.MeasureText(text, view.Appearance.Preview.GetFont(Parent?.Font ?? Font), new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
            return size.Height + 4;
        }

        int PreviewIndentPixels => view.PreviewIndent >= 0 ? view.PreviewIndent : 12;

        // ---- painting ----

        Font BaseFont => Parent?.Font ?? Font;

        protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            base.OnCellPainting(e);
            if (e.Handled) return;
            e.Handled = true;
            var g = e.Graphics;
            var bounds = e.CellBounds;
            if (e.RowIndex < 0)
            {
                PaintHeader(g, bounds, e.ColumnIndex < 0 ? null : Columns[e.ColumnIndex]);
                return;
            }
            var handle = view.GetVisibleRowHandle(e.RowIndex);
            if (e.ColumnIndex < 0)
            {
                PaintIndicator(g, bounds, handle);
                return;
            }
            var dataBounds = bounds;
            if (PreviewShown && handle >= 0) dataBounds.Height = RowTemplate.Height - PreviewHeight;
            if (handle < 0)
            {
                var group = AppearanceObject.Combine(handle == view.FocusedRowHandle && ContainsFocus ? view.Appearance.FocusedRow : null, view.Appearance.GroupRow);
                CellPainter.DrawBackground(g, bounds, group, handle == view.FocusedRowHandle ? Color.FromArgb(205, 224, 247) : SystemColors.Control);
                using (var pen = new Pen(GridColor)) g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                return;
            }
            var gridColumn = ColumnOf(Columns[e.ColumnIndex]);
            if (Columns[e.ColumnIndex] == selectorColumn)
            {
                var appearance = view.GetCellAppearance(handle, null);
                CellPainter.DrawBackground(g, bounds, appearance, SystemColors.Window);
                CellPainter.DrawCheck(g, bounds, view.IsRowSelected(handle) ? CheckState.Checked : CheckState.Unchecked, HorzAlignment.Center, true);
                DrawGridLines(g, bounds);
                return;
            }
            if (gridColumn == null) return;
            PaintDataCell(g, Rectangle.FromLTRB(dataBounds.Left, dataBounds.Top, dataBounds.Right - 1, dataBounds.Bottom - 1), handle, gridColumn);
            if (PreviewShown) FillPreviewBackground(g, bounds, dataBounds, handle);
            DrawGridLines(g, bounds);
        }

        void DrawGridLines(Graphics g, Rectangle bounds)
        {
            using (var pen = new Pen(GridColor))
            {
                if (!PreviewShown) g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
                var vert = view.Appearance.VertLine.Options.UseBackColor && !view.Appearance.VertLine.BackColor.IsEmpty ? view.Appearance.VertLine.BackColor : GridColor;
                using (var v = new Pen(vert)) g.DrawLine(v, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
                if (PreviewShown) g.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            }
        }

        void FillPreviewBackground(Graphics g, Rectangle bounds, Rectangle dataBounds, int handle)
        {
            var area = Rectangle.FromLTRB(bounds.Left, dataBounds.Bottom, bounds.Right, bounds.Bottom);
            var appearance = AppearanceObject.Combine(view.Appearance.Preview, view.GetCellAppearance(handle, null));
            CellPainter.DrawBackground(g, area, appearance, SystemColors.Window);
        }

        /// <summary>Paints a data cell: its appearance (RowCellStyle), CustomDrawCell, else the editor's drawing, and the focus frame.</summary>
        void PaintDataCell(Graphics g, Rectangle bounds, int handle, GridColumn column)
        {
            var item = view.RepositoryItemFor(handle, column);
            var value = view.GetRowCellValue(handle, column);
            var appearance = view.GetCellAppearance(handle, column);
            var displayText = view.GetDisplayText(view.GetDataSourceRowIndex(handle), column, value, item);
            void DefaultDraw()
            {
                CellPainter.DrawBackground(g, bounds, appearance, SystemColors.Window);
                CellPainter.DrawValue(g, bounds, item, value, displayText, appearance, BaseFont, view.CanEditCell(column) || !(item is RepositoryItemCheckEdit));
            }
            var cache = new GraphicsCache(g);
            var cell = new GridCellInfo(handle, column, bounds, value, item, () => appearance);
            var args = new RowCellCustomDrawEventArgs(cache, bounds, appearance, handle, column, cell, DefaultDraw);
            var state = g.Save();
            g.SetClip(bounds);
            try
            {
                view.RaiseCustomDrawCell(args);
                if (!args.Handled && !args.DefaultDrawn) DefaultDraw();
            }
            finally { g.Restore(state); }
            if (handle == view.FocusedRowHandle && ContainsFocus && view.FocusRectStyle == DrawFocusRectStyle.CellFocus && column == view.FocusedColumn)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(bounds, -1, -1));
        }

        protected override void OnRowPostPaint(DataGridViewRowPostPaintEventArgs e)
        {
            base.OnRowPostPaint(e);
            var handle = view.GetVisibleRowHandle(e.RowIndex);
            var g = e.Graphics;
            var left = RowHeadersVisible ? RowHeadersWidth : 0;
            var rowBounds = Rectangle.FromLTRB(e.RowBounds.Left + left, e.RowBounds.Top, e.RowBounds.Right, e.RowBounds.Bottom);
            if (handle < 0)
            {
                var indent = view.GetRowLevel(handle) * 16 + 4;
                var glyph = new Rectangle(rowBounds.X + indent, rowBounds.Y + (rowBounds.Height - 9) / 2, 9, 9);
                g.FillRectangle(SystemBrushes.Window, glyph);
                g.DrawRectangle(SystemPens.ControlDarkDark, glyph);
                g.DrawLine(SystemPens.ControlText, glyph.X + 2, glyph.Y + 4, glyph.Right - 2, glyph.Y + 4);
                if (!view.GetRowExpanded(handle)) g.DrawLine(SystemPens.ControlText, glyph.X + 4, glyph.Y + 2, glyph.X + 4, glyph.Bottom - 2);
                var appearance = AppearanceObject.Combine(view.Appearance.GroupRow);
                var text = view.GetGroupRowText(handle);
                var font = appearance.Options.UseFont ? appearance.GetFont(BaseFont) : new Font(BaseFont, FontStyle.Bold);
                TextRenderer.DrawText(g, text, font, Rectangle.FromLTRB(glyph.Right + 6, rowBounds.Top, rowBounds.Right, rowBounds.Bottom),
                    CellPainter.ForeColor(appearance, SystemColors.ControlText), TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                if (handle == view.FocusedRowHandle && ContainsFocus && view.FocusRectStyle != DrawFocusRectStyle.None)
                    ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rowBounds, -1, -1));
                return;
            }
            if (PreviewShown)
            {
                var text = Convert.ToString(view.GetRowCellValue(handle, view.PreviewFieldName));
                var top = rowBounds.Top + RowTemplate.Height - PreviewHeight;
                var area = Rectangle.FromLTRB(rowBounds.Left + PreviewIndentPixels, top, rowBounds.Right - 4, rowBounds.Bottom - 1);
                var appearance = AppearanceObject.Combine(view.Appearance.Preview);
                TextRenderer.DrawText(g, text, appearance.GetFont(BaseFont), area, CellPainter.ForeColor(appearance, Color.FromArgb(0, 0, 160)),
                    TextFormatFlags.WordBreak | TextFormatFlags.Left | TextFormatFlags.Top | TextFormatFlags.EndEllipsis);
            }
            if (handle == view.FocusedRowHandle && ContainsFocus && view.FocusRectStyle == DrawFocusRectStyle.RowFocus)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(rowBounds, -1, -1));
        }

        void PaintIndicator(Graphics g, Rectangle bounds, int handle)
        {
            var appearance = AppearanceObject.Combine(view.Appearance.HeaderPanel);
            var painter = new IndicatorPainter(appearance);
            var cache = new GraphicsCache(g);
            var info = new IndicatorObjectInfoArgs(true) { Bounds = bounds, Cache = cache, ImageIndex = handle == view.FocusedRowHandle ? 0 : -1 };
            var args = new RowIndicatorCustomDrawEventArgs(cache, bounds, appearance, handle, info, painter, () => painter.DrawObject(info));
            view.RaiseCustomDrawRowIndicator(args);
            if (!args.Handled && !args.DefaultDrawn) painter.DrawObject(info);
        }

        void PaintHeader(Graphics g, Rectangle bounds, DataGridViewColumn c)
        {
            var column = ColumnOf(c);
            var appearance = AppearanceObject.Combine(column?.AppearanceHeader, view.Appearance.HeaderPanel);
            CellPainter.DrawBackground(g, bounds, appearance, SystemColors.Control);
            using (var light = new Pen(SystemColors.ControlLightLight)) g.DrawLine(light, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
            g.DrawLine(SystemPens.ControlDark, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            g.DrawLine(SystemPens.ControlDark, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
            if (c != null && c == selectorColumn)
            {
                if (view.OptionsSelection.ShowCheckBoxSelectorInColumnHeader != DefaultBoolean.False)
                {
                    var all = view.DataRowCount > 0 && view.SelectedRowsCount == view.DataRowCount;
                    CellPainter.DrawCheck(g, bounds, all ? CheckState.Checked : view.SelectedRowsCount > 0 ? CheckState.Indeterminate : CheckState.Unchecked, HorzAlignment.Center, true);
                }
                return;
            }
            if (column == null) return;
            var textBounds = Rectangle.FromLTRB(bounds.Left + 4, bounds.Top, bounds.Right - (column.SortOrder != ColumnSortOrder.None ? 18 : 4), bounds.Bottom);
            if (column.OptionsColumn.ShowCaption) CellPainter.DrawText(g, textBounds, column.Caption, appearance, BaseFont);
            if (column.SortOrder != ColumnSortOrder.None) DrawSortGlyph(g, new Rectangle(bounds.Right - 16, bounds.Top, 12, bounds.Height), column.SortOrder);
        }

        internal static void DrawSortGlyph(Graphics g, Rectangle bounds, ColumnSortOrder order)
        {
            if (order == ColumnSortOrder.None) return;
            var cx = bounds.X + bounds.Width / 2;
            var cy = bounds.Y + bounds.Height / 2;
            var points = order == ColumnSortOrder.Ascending
                ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
            g.FillPolygon(SystemBrushes.ControlDarkDark, points);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (view.RowCount != 0 || !view.HasCustomDrawEmptyForeground) return;
            var area = RowsArea;
            var cache = new GraphicsCache(e.Graphics);
            view.RaiseCustomDrawEmptyForeground(new CustomDrawEventArgs(cache, area, AppearanceObject.Combine(view.Appearance.Empty)));
        }

        // The DataGridView makes its first cell current when it is created, bound or shown; the view's focus is put back.
        protected override void OnHandleCreated(EventArgs e)
        {
            syncing++;
            try { base.OnHandleCreated(e); }
            finally { syncing--; }
            PushFocus(view.FocusedRowHandle);
            ShowFromFirstRowIfAllFit();
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            syncing++;
            try { base.OnBindingContextChanged(e); }
            finally { syncing--; }
            PushFocus(view.FocusedRowHandle);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            syncing++;
            try { base.OnVisibleChanged(e); }
            finally { syncing--; }
            if (Visible) PushFocus(view.FocusedRowHandle);
            ShowFromFirstRowIfAllFit();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ShowFromFirstRowIfAllFit();
        }

        /// <summary>Rows that all fit are shown from the first one.</summary>
        void ShowFromFirstRowIfAllFit()
        {
            if (RowCount == 0 || AllRowsHeight() > RowsArea.Height || FirstDisplayedScrollingRowIndex <= 0) return;
            try { FirstDisplayedScrollingRowIndex = 0; }
            catch (InvalidOperationException) { }
        }

        protected override void OnEnter(EventArgs e) { base.OnEnter(e); Invalidate(); }
        protected override void OnLeave(EventArgs e) { base.OnLeave(e); Invalidate(); }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (PreviewShown && view.OptionsView.AutoCalcPreviewLineCount) Invalidate();
        }

        // ---- hit testing ----

        public void FillHitInfo(GridHitInfo info, Point p)
        {
            var hit = HitTest(p.X, p.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnOf(Columns[hit.ColumnIndex]);
                    info.HitTest = info.Column != null ? GridHitTest.Column : GridHitTest.ColumnPanel;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = view.GetVisibleRowHandle(hit.RowIndex);
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = view.GetVisibleRowHandle(hit.RowIndex);
                    if (info.RowHandle < 0)
                    {
                        var indent = (RowHeadersVisible ? RowHeadersWidth : 0) + view.GetRowLevel(info.RowHandle) * 16 + 4;
                        info.HitTest = p.X >= indent - 2 && p.X <= indent + 11 ? GridHitTest.RowGroupButton : GridHitTest.Row;
                        break;
                    }
                    info.Column = ColumnOf(Columns[hit.ColumnIndex]);
                    info.HitTest = info.Column != null ? GridHitTest.RowCell : GridHitTest.Row;
                    break;
                case DataGridViewHitTestType.VerticalScrollBar:
                    info.HitTest = GridHitTest.VScrollBar;
                    break;
                case DataGridViewHitTestType.HorizontalScrollBar:
                    info.HitTest = GridHitTest.HScrollBar;
                    break;
                default:
                    info.HitTest = GridHitTest.EmptyRow;
                    break;
            }
        }

        GridHitInfo HitAt(Point tablePoint) => owner.CalcHitInfo(view.ToGridPoint(TranslateToOwner(tablePoint)));

        Point TranslateToOwner(Point tablePoint) => owner.PointToClient(PointToScreen(tablePoint));

        MouseEventArgs ToOwnerArgs(MouseEventArgs e)
        {
            var p = TranslateToOwner(e.Location);
            return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
        }

        // ---- mouse ----

        protected override void OnMouseDown(MouseEventArgs e)
        {
            var args = view.ToGridArgs(ToOwnerArgs(e));
            view.RaiseMouseDown(args);
            if (args.Handled) return;
            var hit = HitAt(e.Location);
            if (editor != null && !(hit.InRowCell && hit.RowHandle == editorRowHandle && hit.Column == editorColumn)) CloseEditor(true);
            if (e.Button == MouseButtons.Right && hit.InRow && view.IsValidRowHandle(hit.RowHandle) && !view.IsRowSelected(hit.RowHandle))
            {
                // A right-click focuses the row under it, as DevExpress does.
                view.FocusedRowHandle = hit.RowHandle;
            }
            if (e.Button == MouseButtons.Left && hit.InColumn && hit.Column != null) { headerDragStart = e.Location; headerDragColumn = hit.Column; }
            if (e.Button == MouseButtons.Left && hit.InRow && view.IsDataRow(hit.RowHandle) && UseSelector && Columns[HitTest(e.X, e.Y).ColumnIndex] == selectorColumn)
            {
                if (view.IsRowSelected(hit.RowHandle)) view.UnselectRow(hit.RowHandle); else view.SelectRow(hit.RowHandle);
                return;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            var args = view.ToGridArgs(ToOwnerArgs(e));
            view.RaiseMouseMove(args);
            if (args.Handled) return;
            if (headerDragColumn != null && e.Button == MouseButtons.Left && e.Y < 0 && view.OptionsView.ShowGroupPanel && view.OptionsCustomization.AllowGroup
                && headerDragColumn.OptionsColumn.AllowGroup != DefaultBoolean.False)
            {
                // Dragging a header up out of the table offers the column to the group panel.
                var column = headerDragColumn;
                headerDragColumn = null;
                DoDragDrop(column, DragDropEffects.Move);
                return;
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            headerDragColumn = null;
            var args = view.ToGridArgs(ToOwnerArgs(e));
            view.RaiseMouseUp(args);
            if (args.Handled) return;
            base.OnMouseUp(e);
            if (e.Button == MouseButtons.Right) owner.ShowMenuAt(args.Location);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            CloseEditor(true);
            base.OnMouseWheel(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            view.RaiseClick();
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            view.RaiseDoubleClick();
        }

        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            if (e.RowIndex < 0)
            {
                if (e.ColumnIndex >= 0 && e.Button == MouseButtons.Left) OnHeaderClick(e.ColumnIndex);
                return;
            }
            var handle = view.GetVisibleRowHandle(e.RowIndex);
            var cellBounds = e.ColumnIndex >= 0 ? GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false) : GetCellDisplayRectangle(-1, e.RowIndex, false);
            var tablePoint = new Point(cellBounds.X + e.X, cellBounds.Y + e.Y);
            var gridArgs = view.ToGridArgs(ToOwnerArgs(new MouseEventArgs(e.Button, e.Clicks, tablePoint.X, tablePoint.Y, e.Delta)));
            var hit = HitAt(tablePoint);
            view.RaiseRowClick(new RowClickEventArgs(gridArgs));
            if (handle < 0)
            {
                if (e.Button == MouseButtons.Left && (hit.HitTest == GridHitTest.RowGroupButton || e.Clicks > 1)) view.SetRowExpanded(handle, !view.GetRowExpanded(handle));
                return;
            }
            var column = e.ColumnIndex >= 0 ? ColumnOf(Columns[e.ColumnIndex]) : null;
            if (column == null) return;
            view.OnRowCellClick(new RowCellClickEventArgs(gridArgs, column));
            if (e.Button != MouseButtons.Left || !view.CanEditCell(column)) return;
            var item = view.RepositoryItemFor(handle, column);
            var inner = Rectangle.FromLTRB(cellBounds.Left, cellBounds.Top, cellBounds.Right - 1, cellBounds.Bottom - 1);
            switch (item)
            {
                case RepositoryItemCheckEdit check:
                    if (check.ReadOnly) return;
                    var value = view.GetRowCellValue(handle, column);
                    view.SetRowCellValue(handle, column, !(value is bool b && b));
                    InvalidateRow(e.RowIndex);
                    return;
                case RepositoryItemButtonEdit buttons when buttons.TextEditStyle == TextEditStyles.HideTextEditor || !buttons.Editable:
                    foreach (var pair in CellPainter.ButtonLayout(buttons, inner, BaseFont))
                    {
                        if (!pair.Value.Contains(tablePoint) || !pair.Key.Enabled) continue;
                        // The button click is raised with a new editor made for this call as its
                        // sender, holding the cell's value. DevExpress raises it from the in-place
                        // editor that is active in the cell.
                        var sender = (ButtonEdit)buttons.CreateEditor();
                        sender.EditValue = view.GetRowCellValue(handle, column);
                        // Raised once the click is over: DataGridView reads the clicked cell after OnCellMouseClick, and a handler may remove its row.
                        BeginInvoke((Action)(() => buttons.RaiseButtonClick(sender, new ButtonPressedEventArgs(pair.Key))));
                        return;
                    }
                    return;
            }
            if (item.ReadOnly) return;
            ShowEditor();
        }

        void OnHeaderClick(int columnIndex)
        {
            var column = ColumnOf(Columns[columnIndex]);
            if (Columns[columnIndex] == selectorColumn)
            {
                if (view.OptionsSelection.ShowCheckBoxSelectorInColumnHeader == DefaultBoolean.False) return;
                if (view.SelectedRowsCount == view.DataRowCount) view.ClearSelection(); else view.SelectAll();
                return;
            }
            if (column == null || !view.OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            if ((ModifierKeys & Keys.Control) != 0) { column.SortOrder = ColumnSortOrder.None; return; }
            var order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            view.SortBy(column, order, (ModifierKeys & Keys.Shift) != 0);
        }

        // ---- keyboard ----

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (editor != null) return base.ProcessDialogKey(keyData);
            var key = keyData & Keys.KeyCode;
            if (keyData == (Keys.Control | Keys.F))
            {
                view.ShowFindPanel();
                return true;
            }
            if ((key == Keys.F2 || key == Keys.Enter) && (keyData & Keys.Modifiers) == 0 && view.IsDataRow(view.FocusedRowHandle) && view.CanEditCell(view.FocusedColumn))
            {
                ShowEditor();
                if (editor != null) return true;
            }
            if (key == Keys.Tab && !view.OptionsNavigation.UseTabKey) return false;
            var handle = view.FocusedRowHandle;
            if (handle < 0 && handle != GridControl.InvalidRowHandle && (key == Keys.Right || key == Keys.Left || key == Keys.Add || key == Keys.Subtract))
            {
                view.SetRowExpanded(handle, key == Keys.Right || key == Keys.Add);
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Space && UseSelector && view.IsDataRow(view.FocusedRowHandle) && e.Modifiers == Keys.None)
            {
                var handle = view.FocusedRowHandle;
                if (view.IsRowSelected(handle)) view.UnselectRow(handle); else view.SelectRow(handle);
                e.Handled = true;
            }
        }

        // ---- in-place editing ----

        public void ShowEditor()
        {
            var handle = view.FocusedRowHandle;
            var column = view.FocusedColumn;
            if (!view.IsDataRow(handle) || !view.CanEditCell(column)) return;
            var item = view.RepositoryItemFor(handle, column);
            if (item is RepositoryItemCheckEdit || item.ReadOnly) return;
            CloseEditor(true);
            var bounds = CellBounds(handle, column);
            if (bounds.IsEmpty) return;
            editor = item.CreateEditor();
            editorRowHandle = handle;
            editorColumn = column;
            editorOriginalValue = view.GetRowCellValue(handle, column);
            editor.EditValue = editorOriginalValue;
            editor.Bounds = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
            editor.Font = AppearanceObject.Combine(column.AppearanceCell, view.Appearance.Row).GetFont(BaseFont);
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += (s, e) => BeginInvoke((Action)(() => { if (editor != null && !editor.ContainsFocus) CloseEditor(true); }));
            Controls.Add(editor);
            editor.Focus();
        }

        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { CloseEditor(false); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { CloseEditor(true); Focus(); e.Handled = true; }
        }

        public bool PostEditor()
        {
            if (editor == null) return true;
            if (!editor.DoValidate()) return false;
            var value = editor.EditValue;
            if (!DataSourceHelper.ValuesEqual(value, editorOriginalValue))
            {
                editorOriginalValue = value;
                view.SetRowCellValue(editorRowHandle, editorColumn, value);
            }
            return true;
        }

        public void CloseEditor(bool post)
        {
            if (editor == null) return;
            if (post && !PostEditor()) return;
            var closing = editor;
            editor = null;
            editorRowHandle = GridControl.InvalidRowHandle;
            editorColumn = null;
            Controls.Remove(closing);
            closing.Dispose();
            Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) editor?.Dispose();
            base.Dispose(disposing);
        }
    }
}
