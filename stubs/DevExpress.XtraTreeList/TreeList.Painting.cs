// Stand-in for DevExpress.XtraTreeList.TreeList, continued (DevExpress is served by no registry): the
// layout (column widths, which nodes are shown, scroll bars), the drawing of headers, rows, tree lines,
// expand buttons and check boxes with the appearances and custom-draw events, and hit testing.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        const int LevelWidth = 18;
        static readonly Color DefaultFocusedBack = Color.FromArgb(204, 232, 255);
        static readonly Color DefaultHiddenFocusBack = Color.FromArgb(229, 229, 229);
        static readonly Color GridLineColor = Color.FromArgb(218, 218, 218);

        VScrollBar vScroll;
        HScrollBar hScroll;
        readonly List<TreeListNode> shownNodes = new List<TreeListNode>();
        readonly List<KeyValuePair<TreeListColumn, Rectangle>> columnLayout = new List<KeyValuePair<TreeListColumn, Rectangle>>();
        bool layoutDirty = true;
        int rowHeight = 20, headerHeight, indicatorWidth, leftCoord;
        Rectangle rowsArea;
        TreeListViewInfo viewInfo;

        void InitScrollBars()
        {
            vScroll = new VScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            hScroll = new HScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            vScroll.ValueChanged += (s, e) => { RepositionEditor(); Invalidate(); };
            hScroll.ValueChanged += (s, e) => { leftCoord = hScroll.Value; LayoutChanged(); };
            Controls.Add(vScroll);
            Controls.Add(hScroll);
        }

        /// <summary>The column layout as last drawn: where each shown column's header is.</summary>
        public TreeListViewInfo ViewInfo
        {
            get
            {
                if (layoutDirty || viewInfo == null) UpdateLayout();
                return viewInfo;
            }
        }

        /// <summary>How far the columns are scrolled to the left, in pixels.</summary>
        public int LeftCoord
        {
            get => leftCoord;
            set
            {
                value = Math.Max(0, hScroll.Visible ? Math.Min(value, hScroll.Maximum - hScroll.LargeChange + 1) : 0);
                if (leftCoord == value) return;
                leftCoord = value;
                if (hScroll.Visible) hScroll.Value = value;
                LayoutChanged();
            }
        }

        internal void LayoutChanged()
        {
            layoutDirty = true;
            if (updateLock > 0) return;
            UpdateLayout();
            RepositionEditor();
            Invalidate();
        }

        internal void OnColumnChanged() => LayoutChanged();

        internal void OnColumnFieldChanged() => LayoutChanged();

        internal int NextVisibleIndex() => Columns.Where(c => c.Visible).Select(c => c.VisibleIndex).DefaultIfEmpty(-1).Max() + 1;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            LayoutChanged();
        }

        Font RowFont => Appearance.Row.HasFont ? Appearance.Row.Font : Font;

        Font HeaderFont => Appearance.HeaderPanel.HasFont ? Appearance.HeaderPanel.Font : Font;

        int TopIndex => vScroll.Visible ? vScroll.Value : 0;

        void UpdateLayout()
        {
            layoutDirty = false;
            shownNodes.Clear();
            AddShown(Nodes);

            rowHeight = Math.Max(18, Math.Max(RowFont.Height, Font.Height) + 6);
            headerHeight = OptionsView.ShowColumns ? HeaderFont.Height + 8 : 0;
            indicatorWidth = OptionsView.ShowIndicator ? 14 : 0;

            var client = ClientRectangle;
            var columns = VisibleColumns;
            var vWidth = SystemInformation.VerticalScrollBarWidth;
            var hHeight = SystemInformation.HorizontalScrollBarHeight;
            var vNeeded = shownNodes.Count * rowHeight > client.Height - headerHeight;
            var widths = CalcColumnWidths(columns, client.Width - indicatorWidth - (vNeeded ? vWidth : 0));
            var total = widths.Sum();
            var hNeeded = !OptionsView.AutoWidth && total > client.Width - indicatorWidth - (vNeeded ? vWidth : 0);
            if (hNeeded && !vNeeded && shownNodes.Count * rowHeight > client.Height - headerHeight - hHeight)
            {
                vNeeded = true;
                widths = CalcColumnWidths(columns, client.Width - indicatorWidth - vWidth);
            }
            var right = client.Right - (vNeeded ? vWidth : 0);
            var bottom = client.Bottom - (hNeeded ? hHeight : 0);
            rowsArea = Rectangle.FromLTRB(client.X, client.Y + headerHeight, Math.Max(client.X, right), Math.Max(client.Y + headerHeight, bottom));

            var fullRows = Math.Max(1, rowsArea.Height / rowHeight);
            vScroll.Visible = vNeeded;
            if (vNeeded)
            {
                vScroll.Bounds = new Rectangle(right, client.Y, vWidth, bottom - client.Y);
                vScroll.Maximum = Math.Max(0, shownNodes.Count - 1);
                vScroll.LargeChange = fullRows;
                vScroll.SmallChange = 1;
                vScroll.Value = Math.Max(0, Math.Min(vScroll.Value, shownNodes.Count - fullRows));
            }
            else if (vScroll.Value != 0) vScroll.Value = 0;

            hScroll.Visible = hNeeded;
            var visibleWidth = right - indicatorWidth;
            if (hNeeded)
            {
                hScroll.Bounds = new Rectangle(client.X, bottom, right - client.X, hHeight);
                hScroll.Maximum = total - 1;
                hScroll.LargeChange = Math.Max(1, visibleWidth);
                leftCoord = Math.Min(leftCoord, Math.Max(0, total - visibleWidth));
                hScroll.Value = leftCoord;
            }
            else leftCoord = 0;

            columnLayout.Clear();
            var x = indicatorWidth - leftCoord;
            for (var i = 0; i < columns.Count; i++)
            {
                columns[i].VisibleWidth = widths[i];
                columnLayout.Add(new KeyValuePair<TreeListColumn, Rectangle>(columns[i], new Rectangle(x, client.Y, widths[i], headerHeight)));
                x += widths[i];
            }
            viewInfo = new TreeListViewInfo(columnLayout.Select(p => new KeyValuePair<TreeListColumn, ColumnInfo>(p.Key, new ColumnInfo(p.Value))));
        }

        void AddShown(TreeListNodes nodes)
        {
            foreach (var node in nodes)
            {
                shownNodes.Add(node);
                if (node.Expanded) AddShown(node.Nodes);
            }
        }

        /// <summary>Widths of the shown columns; with AutoWidth the columns without FixedWidth share what the fixed ones leave.</summary>
        int[] CalcColumnWidths(List<TreeListColumn> columns, int available)
        {
            var widths = columns.Select(c => Math.Max(c.Width, c.MinWidth)).ToArray();
            if (!OptionsView.AutoWidth || columns.Count == 0) return widths;
            var flexible = Enumerable.Range(0, columns.Count).Where(i => !columns[i].OptionsColumn.FixedWidth).ToList();
            if (flexible.Count == 0) return widths;
            var fixedTotal = Enumerable.Range(0, columns.Count).Except(flexible).Sum(i => widths[i]);
            var space = available - fixedTotal;
            var weight = flexible.Sum(i => widths[i]);
            var used = 0;
            for (var k = 0; k < flexible.Count; k++)
            {
                var i = flexible[k];
                var w = k == flexible.Count - 1 ? space - used : (int)((long)space * widths[i] / Math.Max(1, weight));
                widths[i] = Math.Max(columns[i].MinWidth, w);
                used += widths[i];
            }
            return widths;
        }

        void ScrollIntoView(TreeListNode node)
        {
            if (layoutDirty) UpdateLayout();
            var index = shownNodes.IndexOf(node);
            if (index < 0 || !vScroll.Visible) return;
            var fullRows = Math.Max(1, rowsArea.Height / rowHeight);
            if (index < vScroll.Value) vScroll.Value = index;
            else if (index >= vScroll.Value + fullRows) vScroll.Value = Math.Min(vScroll.Maximum, index - fullRows + 1);
        }

        Rectangle RowBounds(int shownIndex) =>
            new Rectangle(rowsArea.X, rowsArea.Y + (shownIndex - TopIndex) * rowHeight, rowsArea.Width, rowHeight);

        Rectangle CellBounds(int shownIndex, TreeListColumn column)
        {
            var row = RowBounds(shownIndex);
            foreach (var p in columnLayout)
                if (p.Key == column) return new Rectangle(p.Value.X, row.Y, p.Value.Width, rowHeight);
            return Rectangle.Empty;
        }

        TreeListColumn TreeColumn => columnLayout.Count > 0 ? columnLayout[0].Key : null;

        /// <summary>Indentation levels before a node's content (one more when root nodes show buttons).</summary>
        int IndentLevels(TreeListNode node) => node.Level + (OptionsView.ShowRoot ? 1 : 0);

        Rectangle ExpandButtonBounds(Rectangle cell, TreeListNode node)
        {
            var levels = IndentLevels(node);
            if (levels == 0 || !node.HasChildren) return Rectangle.Empty;
            var slot = new Rectangle(cell.X + (levels - 1) * LevelWidth, cell.Y, LevelWidth, cell.Height);
            return new Rectangle(slot.X + (slot.Width - 9) / 2, slot.Y + (slot.Height - 9) / 2, 9, 9);
        }

        Rectangle CheckBoxBounds(Rectangle cell, TreeListNode node)
        {
            if (!OptionsView.ShowCheckBoxes) return Rectangle.Empty;
            var x = cell.X + IndentLevels(node) * LevelWidth + 2;
            return new Rectangle(x, cell.Y + (cell.Height - InplaceCellPainter.CheckSize) / 2, InplaceCellPainter.CheckSize, InplaceCellPainter.CheckSize);
        }

        /// <summary>The part of a cell that shows its value (after indentation and check box in the tree column).</summary>
        Rectangle ContentBounds(Rectangle cell, TreeListNode node, TreeListColumn column)
        {
            if (column != TreeColumn) return cell;
            var x = cell.X + IndentLevels(node) * LevelWidth + (OptionsView.ShowCheckBoxes ? InplaceCellPainter.CheckSize + 6 : 0);
            return Rectangle.FromLTRB(Math.Min(x, cell.Right), cell.Y, cell.Right, cell.Bottom);
        }

        /// <summary>What lies under <paramref name="point"/> (client coordinates).</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            if (layoutDirty) UpdateLayout();
            TreeListColumn column = null;
            Rectangle columnBounds = Rectangle.Empty;
            foreach (var p in columnLayout)
                if (point.X >= Math.Max(p.Value.X, indicatorWidth) && point.X < p.Value.Right) { column = p.Key; columnBounds = p.Value; break; }
            if (point.X < 0 || point.Y < 0 || point.X >= rowsArea.Right || point.Y >= rowsArea.Bottom)
                return new TreeListHitInfo(HitInfoType.None, null, null, point);
            if (point.Y < headerHeight)
                return new TreeListHitInfo(column != null ? HitInfoType.Column : HitInfoType.Empty, null, column, point);
            var index = TopIndex + (point.Y - rowsArea.Y) / rowHeight;
            if (index >= shownNodes.Count) return new TreeListHitInfo(HitInfoType.Empty, null, column, point);
            var node = shownNodes[index];
            if (point.X < indicatorWidth) return new TreeListHitInfo(HitInfoType.RowIndicator, node, null, point);
            if (column == null) return new TreeListHitInfo(HitInfoType.Empty, node, null, point);
            if (column == TreeColumn)
            {
                var cell = new Rectangle(columnBounds.X, RowBounds(index).Y, columnBounds.Width, rowHeight);
                var button = ExpandButtonBounds(cell, node);
                if (!button.IsEmpty && Rectangle.Inflate(button, 4, 4).Contains(point)) return new TreeListHitInfo(HitInfoType.ExpandButton, node, column, point);
                var box = CheckBoxBounds(cell, node);
                if (!box.IsEmpty && Rectangle.Inflate(box, 2, 2).Contains(point)) return new TreeListHitInfo(HitInfoType.NodeCheckBox, node, column, point);
            }
            return new TreeListHitInfo(HitInfoType.Cell, node, column, point);
        }

        /// <summary>
        /// Everything is drawn with fixed system colors, sizes and shapes, while DevExpress paints
        /// the tree list with the skin chosen in its look-and-feel settings, so pixel sizes and
        /// colors here do not match the library.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (layoutDirty) UpdateLayout();
            var g = e.Graphics;
            var client = ClientRectangle;
            InplaceCellPainter.FillBackground(g, client, Appearance.Empty, BackColor.IsEmpty ? SystemColors.Window : BackColor);
            if (headerHeight > 0) DrawHeaders(g);

            var clip = g.Clip;
            g.SetClip(rowsArea);
            var treeColumn = TreeColumn;
            for (var i = TopIndex; i < shownNodes.Count; i++)
            {
                var row = RowBounds(i);
                if (row.Y >= rowsArea.Bottom) break;
                DrawRow(g, shownNodes[i], i, row, treeColumn);
            }
            g.Clip = clip;
            if (vScroll.Visible && hScroll.Visible)
                g.FillRectangle(SystemBrushes.Control, new Rectangle(vScroll.Left, hScroll.Top, vScroll.Width, hScroll.Height));
            base.OnPaint(e);
        }

        void DrawHeaders(Graphics g)
        {
            var panel = new Rectangle(0, 0, rowsArea.Right, headerHeight);
            InplaceCellPainter.FillBackground(g, panel, Appearance.HeaderPanelBackground, SystemColors.Control);
            using (var pen = new Pen(SystemColors.ControlDark))
            {
                foreach (var p in columnLayout)
                {
                    var column = p.Key;
                    var bounds = p.Value;
                    if (bounds.Right <= indicatorWidth || bounds.X >= rowsArea.Right) continue;
                    var appearance = AppearanceObject.Combine(column.AppearanceHeader, Appearance.HeaderPanel);
                    if (!appearance.HasFont) appearance.Font = Font;
                    InplaceCellPainter.FillBackground(g, bounds, appearance, SystemColors.Control);
                    var textBounds = bounds;
                    if (column.SortOrder != SortOrder.None)
                    {
                        textBounds.Width -= 14;
                        var cx = bounds.Right - 10;
                        var cy = bounds.Y + bounds.Height / 2;
                        var points = column.SortOrder == SortOrder.Ascending
                            ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 3) }
                            : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) };
                        g.FillPolygon(SystemBrushes.ControlDarkDark, points);
                    }
                    InplaceCellPainter.DrawText(g, column.Caption.Length > 0 ? column.Caption : column.FieldName, Rectangle.Inflate(textBounds, -2, 0), appearance, Enabled, false);
                    g.DrawLine(pen, bounds.Right - 1, bounds.Y + 3, bounds.Right - 1, bounds.Bottom - 4);
                }
                g.DrawLine(pen, 0, headerHeight - 1, rowsArea.Right, headerHeight - 1);
            }
        }

        void DrawRow(Graphics g, TreeListNode node, int index, Rectangle row, TreeListColumn treeColumn)
        {
            var focusedRow = node == focusedNode;
            var hasFocus = ContainsFocus;
            foreach (var p in columnLayout)
            {
                var column = p.Key;
                var cell = new Rectangle(p.Value.X, row.Y, p.Value.Width, rowHeight);
                if (cell.Right <= indicatorWidth || cell.X >= rowsArea.Right) continue;
                var appearance = GetCellAppearance(node, column, focusedRow, hasFocus);
                InplaceCellPainter.FillBackground(g, cell, appearance, SystemColors.Window);
                if (column == treeColumn) DrawTreePart(g, node, cell);
                if (activeEditor != null && editingNode == node && editingColumn == column) continue;
                var value = GetNodeValue(node, column.FieldName);
                var item = GetCellEdit(node, column, value);
                var format = column.Format.FormatType != FormatType.None ? column.Format : item.DisplayFormat;
                var text = item.GetDisplayText(format, value);
                InplaceCellPainter.Draw(g, item, value, text, ContentBounds(cell, node, column), appearance, ShowsButtons(node, column), Enabled);
                using (var pen = new Pen(GridLineColor))
                {
                    if (OptionsView.ShowVertLines) g.DrawLine(pen, cell.Right - 1, cell.Y, cell.Right - 1, cell.Bottom - 1);
                    if (OptionsView.ShowHorzLines) g.DrawLine(pen, cell.X, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
                }
            }
            if (indicatorWidth > 0)
            {
                var indicator = new Rectangle(0, row.Y, indicatorWidth, rowHeight);
                g.FillRectangle(SystemBrushes.Control, indicator);
                g.DrawLine(SystemPens.ControlDark, indicator.Right - 1, indicator.Y, indicator.Right - 1, indicator.Bottom);
                if (focusedRow)
                {
                    var cy = indicator.Y + indicator.Height / 2;
                    g.FillPolygon(SystemBrushes.ControlText, new[] { new Point(4, cy - 4), new Point(4, cy + 4), new Point(9, cy) });
                }
            }
            if (focusedRow && hasFocus && activeEditor == null && OptionsView.FocusRectStyle != DrawFocusRectStyle.None)
            {
                var focus = OptionsView.FocusRectStyle == DrawFocusRectStyle.CellFocus && focusedColumn != null
                    ? CellBounds(index, focusedColumn)
                    : Rectangle.FromLTRB(indicatorWidth, row.Y, columnLayout.Count > 0 ? columnLayout[columnLayout.Count - 1].Value.Right : row.Right, row.Bottom);
                if (!focus.IsEmpty) ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(focus, -1, -1));
            }
        }

        /// <summary>The cell's appearance: focused cell/row (or hidden-selection row), column and row appearances, as NodeCellStyle leaves it.</summary>
        AppearanceObject GetCellAppearance(TreeListNode node, TreeListColumn column, bool focusedRow, bool hasFocus)
        {
            var chain = new List<AppearanceObject>();
            if (focusedRow && OptionsSelection.EnableAppearanceFocusedRow || focusedRow && OptionsSelection.EnableAppearanceFocusedCell && column == focusedColumn)
            {
                if (!hasFocus) chain.Add(Appearance.HideSelectionRow);
                else
                {
                    if (column == focusedColumn && OptionsSelection.EnableAppearanceFocusedCell) chain.Add(Appearance.FocusedCell);
                    if (OptionsSelection.EnableAppearanceFocusedRow) chain.Add(Appearance.FocusedRow);
                }
            }
            var styled = chain.Count > 0;
            chain.Add(column.AppearanceCell);
            chain.Add(Appearance.Row);
            var appearance = AppearanceObject.Combine(chain.ToArray());
            if (!appearance.HasFont) appearance.Font = Font;
            if (styled && !appearance.HasBackColor) appearance.BackColor = hasFocus ? DefaultFocusedBack : DefaultHiddenFocusBack;
            NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, column, appearance));
            return appearance;
        }

        bool ShowsButtons(TreeListNode node, TreeListColumn column)
        {
            var mode = column.ShowButtonMode != ShowButtonModeEnum.Default ? column.ShowButtonMode : ShowButtonMode;
            switch (mode)
            {
                case ShowButtonModeEnum.ShowAlways: return true;
                case ShowButtonModeEnum.ShowForFocusedRow: return node == focusedNode;
                case ShowButtonModeEnum.ShowOnlyInEditor: return false;
                default: return node == focusedNode && column == focusedColumn;
            }
        }

        void DrawTreePart(Graphics g, TreeListNode node, Rectangle cell)
        {
            var levels = IndentLevels(node);
            if (levels > 0 && treeLineStyle != LineStyle.None)
            {
                using (var pen = new Pen(Color.Gray) { DashStyle = treeLineStyle == LineStyle.Percent50 ? DashStyle.Dot : DashStyle.Solid })
                {
                    var cy = cell.Y + cell.Height / 2;
                    var slotX = cell.X + (levels - 1) * LevelWidth + LevelWidth / 2;
                    var next = NextSibling(node) != null;
                    var first = node.ParentNode == null && Nodes.FirstNode == node;
                    g.DrawLine(pen, slotX, first ? cy : cell.Y, slotX, next ? cell.Bottom : cy);
                    g.DrawLine(pen, slotX, cy, slotX + LevelWidth / 2, cy);
                    // The lines of the ancestors that have more children below.
                    var level = levels - 1;
                    for (var a = node.ParentNode; a != null && --level >= 0; a = a.ParentNode)
                        if (NextSibling(a) != null)
                        {
                            var x = cell.X + level * LevelWidth + LevelWidth / 2;
                            g.DrawLine(pen, x, cell.Y, x, cell.Bottom);
                        }
                }
            }
            var button = ExpandButtonBounds(cell, node);
            if (!button.IsEmpty)
            {
                var fill = Appearance.GroupButton.HasBackColor ? Appearance.GroupButton.BackColor : SystemColors.Window;
                using (var brush = new SolidBrush(fill)) g.FillRectangle(brush, button);
                g.DrawRectangle(SystemPens.ControlDarkDark, button.X, button.Y, button.Width - 1, button.Height - 1);
                var glyph = Appearance.GroupButton.HasForeColor ? Appearance.GroupButton.ForeColor : SystemColors.ControlText;
                using (var pen = new Pen(glyph))
                {
                    var cx = button.X + button.Width / 2;
                    var cy = button.Y + button.Height / 2;
                    g.DrawLine(pen, button.X + 2, cy, button.Right - 3, cy);
                    if (!node.Expanded) g.DrawLine(pen, cx, button.Y + 2, cx, button.Bottom - 3);
                }
            }
            var box = CheckBoxBounds(cell, node);
            if (!box.IsEmpty)
            {
                var e = new CustomDrawNodeCheckBoxEventArgs(node, new GraphicsCache(g), box, node.CheckState);
                CustomDrawNodeCheckBox?.Invoke(this, e);
                if (!e.Handled) InplaceCellPainter.DrawCheckBox(g, box, node.CheckState, Enabled);
            }
        }

        TreeListNode NextSibling(TreeListNode node)
        {
            var siblings = node.ParentNode?.Nodes ?? Nodes;
            var i = siblings.IndexOf(node);
            return i >= 0 && i + 1 < siblings.Count ? siblings[i + 1] : null;
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>
    /// This view info describes only the column headers, while the DevExpress view info also holds
    /// the rows and their cells.
    /// </summary>
    public class TreeListViewInfo
    {
        internal TreeListViewInfo(IEnumerable<KeyValuePair<TreeListColumn, ColumnInfo>> columns)
        {
            ColumnsInfo = new ColumnInfoCollection(columns);
        }

        public ColumnInfoCollection ColumnsInfo { get; }
    }

    public class ColumnInfoCollection
    {
        readonly List<KeyValuePair<TreeListColumn, ColumnInfo>> items;

        internal ColumnInfoCollection(IEnumerable<KeyValuePair<TreeListColumn, ColumnInfo>> items) { this.items = items.ToList(); }

        public int Count => items.Count;

        /// <summary>The header of <paramref name="column"/>, or null when the column is not shown.</summary>
        public ColumnInfo this[TreeListColumn column] => items.FirstOrDefault(p => p.Key == column).Value;
    }
}
