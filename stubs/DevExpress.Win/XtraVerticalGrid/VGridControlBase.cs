// Stand-in for DevExpress.XtraVerticalGrid.VGridControlBase (DevExpress is served by no registry), on
// System.Windows.Forms: a control that shows rows one under another, each with a caption cell and a
// value cell drawn with the row's repository item, row groups that open and close, a focused row, and
// in-place editing of values (ShowingEditor, ShownEditor, HiddenEditor, CellValueChanging, ValidatingEditor,
// InvalidValueException, CellValueChanged) with the editors the repository items create. Where the
// values come from is up to the derived grid (PropertyGridControl: the properties of an object).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Events;
using DevExpress.XtraVerticalGrid.Rows;
using DevExpress.XtraVerticalGrid.ViewInfo;

namespace DevExpress.XtraVerticalGrid
{
    public abstract class VGridControlBase : BaseControl, ISupportInitialize
    {
        const int LevelWidth = 16;
        static readonly Color DefaultFocusedBack = Color.FromArgb(204, 232, 255);
        static readonly Color DefaultHiddenFocusBack = Color.FromArgb(229, 229, 229);
        static readonly Color DefaultCategoryBack = Color.FromArgb(240, 240, 240);
        static readonly Color DefaultLineColor = Color.FromArgb(218, 218, 218);

        readonly VScrollBar vScroll;
        readonly List<BaseRow> shownRows = new List<BaseRow>();
        BaseRow focusedRow;
        BaseEdit activeEditor;
        BaseRow editingRow;
        object editingOldValue;
        bool closingEditor, layoutDirty = true;
        int rowHeight = 20, headerWidth = 100, lastWidth;
        PGridScrollVisibility scrollVisibility;
        TreeButtonStyle treeButtonStyle;

        protected VGridControlBase()
        {
            Rows = new VGridRows(null) { Grid = this };
            RowsIterator = new VGridRowsIterator(this);
            ViewInfo = new BaseViewInfo(this);
            Appearance = new VGridAppearanceCollection();
            foreach (var appearance in Appearance.All) appearance.Changed += (s, e) => Invalidate();
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            BackColor = SystemColors.Window;
            vScroll = new VScrollBar { Visible = false, TabStop = false, Cursor = Cursors.Default };
            vScroll.ValueChanged += (s, e) => { RepositionEditor(); Invalidate(); };
            Controls.Add(vScroll);
        }

        #region Public surface

        public VGridAppearanceCollection Appearance { get; }
        public VGridRows Rows { get; }
        public VGridRowsIterator RowsIterator { get; }
        public BaseViewInfo ViewInfo { get; }
        /// <summary>
        /// This stub never reads ScrollsStyle: the scroll bar is a plain Windows Forms VScrollBar,
        /// whereas DevExpress draws its own scroll bars and styles them with this setting.
        /// </summary>
        public ScrollAppearance ScrollsStyle { get; } = new ScrollAppearance();

        /// <summary>The editor open in the focused row, or null.</summary>
        public BaseEdit ActiveEditor => activeEditor;

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public PGridScrollVisibility ScrollVisibility
        {
            get => scrollVisibility;
            set { scrollVisibility = value; OnRowsChanged(); }
        }

        public TreeButtonStyle TreeButtonStyle
        {
            get => treeButtonStyle;
            set { treeButtonStyle = value; Invalidate(); }
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CustomDrawRowHeaderCellEventHandler CustomDrawRowHeaderCell;
        public event CustomDrawRowValueCellEventHandler CustomDrawRowValueCell;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;
        public event EventHandler HiddenEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;

        public BaseRow FocusedRow
        {
            get => focusedRow;
            set
            {
                if (focusedRow == value || (value != null && value.Grid != this)) return;
                if (!CloseEditorCore()) return;
                var old = focusedRow;
                focusedRow = value;
                if (value != null) MakeRowVisible(value);
                Invalidate();
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(value, old));
            }
        }

        public void ExpandAllRows()
        {
            RowsIterator.DoOperation(new ExpandOperation(true));
            OnRowsChanged();
        }

        public void CollapseAllRows()
        {
            RowsIterator.DoOperation(new ExpandOperation(false));
            OnRowsChanged();
        }

        sealed class ExpandOperation : RowOperation
        {
            readonly bool expanded;

            public ExpandOperation(bool expanded) { this.expanded = expanded; }

            public override void Execute(BaseRow row) => row.SetExpandedCore(expanded);
        }

        /// <summary>Re-reads the values from the data and repaints.</summary>
        public void InvalidateData()
        {
            if (activeEditor != null && editingRow != null)
            {
                editingOldValue = GetRowValue(editingRow);
                activeEditor.EditValue = editingOldValue;
            }
            Invalidate();
        }

        /// <summary>
        /// BeginInit does nothing in this stub, so each row added or changed before EndInit still
        /// marks the layout dirty and repaints at once, and EndInit only forces one more relayout;
        /// DevExpress holds back layout updates from BeginInit until the matching EndInit.
        /// </summary>
        public void BeginInit() { }

        public void EndInit() => OnRowsChanged();

        #endregion

        #region Values (the derived grid supplies them)

        protected internal abstract object GetRowValue(BaseRow row);

        /// <summary>Writes a value into the row's data; throws when the data refuses it.</summary>
        protected internal abstract void SetRowValueCore(BaseRow row, object value);

        internal void SetRowValue(BaseRow row, object value)
        {
            SetRowValueCore(row, value);
            Invalidate();
        }

        /// <summary>The editor that shows a row without a RowEdit (chosen by the value's type).</summary>
        protected internal abstract RepositoryItem GetDefaultRowEdit(BaseRow row);

        /// <summary>The text shown for a row's value when no RowEdit formats it.</summary>
        protected internal virtual string GetDefaultDisplayText(BaseRow row, object value, RepositoryItem item) => item.GetDisplayText(value);

        protected internal virtual bool IsRowReadOnly(BaseRow row) => row.Properties.ReadOnly;

        RepositoryItem GetRowEdit(BaseRow row) => row.Properties.RowEdit ?? GetDefaultRowEdit(row);

        #endregion

        #region Rows and layout

        internal void AttachRow(BaseRow row)
        {
            row.Grid = this;
            foreach (var child in row.ChildRows) AttachRow(child);
            OnRowsChanged();
        }

        internal void OnRowsChanged()
        {
            layoutDirty = true;
            RepositionEditor();
            Invalidate();
        }

        internal void Calc()
        {
            layoutDirty = false;
            shownRows.Clear();
            AddShown(Rows);
            var font = Appearance.RecordValue.HasFont ? Appearance.RecordValue.Font : Font;
            rowHeight = Math.Max(20, Math.Max(font.Height, Font.Height) + 8);
            var client = ClientRectangle;
            var needScroll = scrollVisibility != PGridScrollVisibility.Never && shownRows.Count * rowHeight > client.Height;
            vScroll.Visible = needScroll;
            var width = client.Width - (needScroll ? vScroll.Width : 0);
            if (needScroll)
            {
                vScroll.Bounds = new Rectangle(client.Right - vScroll.Width, client.Y, vScroll.Width, client.Height);
                vScroll.Maximum = Math.Max(0, shownRows.Count - 1);
                vScroll.LargeChange = Math.Max(1, client.Height / rowHeight);
                vScroll.Value = Math.Max(0, Math.Min(vScroll.Value, shownRows.Count - vScroll.LargeChange));
            }
            else if (vScroll.Value != 0) vScroll.Value = 0;
            // The caption column takes half the width; without ResizeRowValues it keeps its width when the grid is resized.
            if (lastWidth == 0 || OptionsResizeValues || headerWidth >= width - 20) headerWidth = Math.Max(40, width / 2);
            lastWidth = width;
        }

        /// <summary>Whether a change of width goes to the value column.</summary>
        protected virtual bool OptionsResizeValues => true;

        void AddShown(VGridRows rows)
        {
            foreach (var row in rows)
            {
                if (!row.Visible) continue;
                shownRows.Add(row);
                if (row.Expanded) AddShown(row.ChildRows);
            }
        }

        internal int RowHeight
        {
            get
            {
                if (layoutDirty) Calc();
                return rowHeight;
            }
        }

        int TopIndex => vScroll.Visible ? vScroll.Value : 0;

        int ContentWidth => ClientSize.Width - (vScroll.Visible ? vScroll.Width : 0);

        Rectangle RowBounds(int index) => new Rectangle(0, (index - TopIndex) * rowHeight, ContentWidth, rowHeight);

        Rectangle HeaderBounds(Rectangle row) => new Rectangle(row.X, row.Y, headerWidth, row.Height);

        Rectangle ValueBounds(Rectangle row) => Rectangle.FromLTRB(row.X + headerWidth + 1, row.Y, row.Right, row.Bottom);

        /// <summary>Where a row's open/close button is, when it has one.</summary>
        Rectangle ButtonBounds(Rectangle row, BaseRow r)
        {
            if (!r.HasChildren) return Rectangle.Empty;
            var x = row.X + r.Level * LevelWidth;
            return new Rectangle(x + (LevelWidth - 9) / 2, row.Y + (row.Height - 9) / 2, 9, 9);
        }

        void MakeRowVisible(BaseRow row)
        {
            var changed = false;
            for (var p = row.ParentRow; p != null; p = p.ParentRow)
                if (!p.Expanded) { p.SetExpandedCore(true); changed = true; }
            if (changed || layoutDirty) Calc();
            var index = shownRows.IndexOf(row);
            if (index < 0 || !vScroll.Visible) return;
            if (index < vScroll.Value) vScroll.Value = index;
            else if (index >= vScroll.Value + vScroll.LargeChange) vScroll.Value = Math.Min(vScroll.Maximum, index - vScroll.LargeChange + 1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            OnRowsChanged();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            OnRowsChanged();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            if (layoutDirty) Calc();
            var g = e.Graphics;
            InplaceCellPainter.FillBackground(g, ClientRectangle, Appearance.Empty, BackColor);
            var cache = new GraphicsCache(g);
            var hasFocus = ContainsFocus;
            for (var i = TopIndex; i < shownRows.Count; i++)
            {
                var bounds = RowBounds(i);
                if (bounds.Y >= ClientSize.Height) break;
                DrawRow(cache, shownRows[i], bounds, hasFocus);
            }
            base.OnPaint(e);
        }

        void DrawRow(GraphicsCache cache, BaseRow row, Rectangle bounds, bool hasFocus)
        {
            var g = cache.Graphics;
            var focused = row == focusedRow;
            var enabled = Enabled && !(row is EditorRow er && !er.Enabled);
            var readOnly = IsRowReadOnly(row);
            var lineColor = Appearance.HorzLine.HasBackColor ? Appearance.HorzLine.BackColor : DefaultLineColor;

            if (row is CategoryRow)
            {
                var appearance = Combine(focused ? (hasFocus ? Appearance.FocusedRow : Appearance.HideSelectionRow) : null, Appearance.Category);
                if (!appearance.HasBackColor) appearance.BackColor = DefaultCategoryBack;
                if (appearance.FontStyleDelta == FontStyle.Regular) appearance.FontStyleDelta = FontStyle.Bold;
                var e = new CustomDrawRowHeaderCellEventArgs(row, cache, bounds, appearance, row.Properties.Caption);
                CustomDrawRowHeaderCell?.Invoke(this, e);
                if (!e.Handled)
                {
                    InplaceCellPainter.FillBackground(g, bounds, appearance, DefaultCategoryBack);
                    DrawButton(g, row, bounds, Appearance.CategoryExpandButton);
                    InplaceCellPainter.DrawText(g, e.Caption, TextBounds(bounds, row), appearance, enabled, false);
                }
            }
            else
            {
                var header = HeaderBounds(bounds);
                var headerAppearance = Combine(
                    focused ? (hasFocus ? Appearance.FocusedRow : Appearance.HideSelectionRow) : null,
                    !enabled ? Appearance.DisabledRow : null,
                    readOnly ? Appearance.ReadOnlyRow : null,
                    Appearance.RowHeaderPanel);
                if (focused && !headerAppearance.HasBackColor) headerAppearance.BackColor = hasFocus ? DefaultFocusedBack : DefaultHiddenFocusBack;
                var he = new CustomDrawRowHeaderCellEventArgs(row, cache, header, headerAppearance, row.Properties.Caption);
                CustomDrawRowHeaderCell?.Invoke(this, he);
                if (!he.Handled)
                {
                    InplaceCellPainter.FillBackground(g, header, headerAppearance, SystemColors.Window);
                    DrawButton(g, row, header, Appearance.ExpandButton);
                    InplaceCellPainter.DrawText(g, he.Caption, TextBounds(header, row), headerAppearance, enabled, false);
                }

                var valueBounds = ValueBounds(bounds);
                var value = GetRowValue(row);
                var valueAppearance = Combine(
                    focused && hasFocus ? Appearance.FocusedCell : null,
                    focused ? Appearance.FocusedRecord : null,
                    !enabled ? Appearance.DisabledRecordValue : null,
                    readOnly ? Appearance.ReadOnlyRecordValue : null,
                    Appearance.RecordValue);
                var ve = new CustomDrawRowValueCellEventArgs(row, cache, valueBounds, valueAppearance, value);
                CustomDrawRowValueCell?.Invoke(this, ve);
                if (!ve.Handled)
                {
                    InplaceCellPainter.FillBackground(g, valueBounds, valueAppearance, SystemColors.Window);
                    // The handler may have chosen the row's editor: it is read after the event.
                    if (!(activeEditor != null && editingRow == row))
                    {
                        var item = GetRowEdit(row);
                        var text = ve.CellText ?? (row.Properties.RowEdit != null ? item.GetDisplayText(value) : GetDefaultDisplayText(row, value, item));
                        var rowEnabled = Enabled && !(row is EditorRow er2 && !er2.Enabled);
                        InplaceCellPainter.Draw(g, item, value, text, valueBounds, valueAppearance, ShowsButtons(row), rowEnabled);
                    }
                }
                if (OptionsShowVertLines)
                    using (var pen = new Pen(Appearance.VertLine.HasBackColor ? Appearance.VertLine.BackColor : lineColor))
                        g.DrawLine(pen, header.Right, bounds.Y, header.Right, bounds.Bottom - 1);
                if (focused && hasFocus && OptionsShowFocusedFrame && activeEditor == null)
                    ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(valueBounds, -1, -1));
            }
            if (OptionsShowHorzLines)
                using (var pen = new Pen(lineColor))
                    g.DrawLine(pen, bounds.X, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
        }

        /// <summary>
        /// In this stub the vertical lines, horizontal lines and focus frame are always drawn
        /// unless a derived grid overrides these properties; DevExpress makes them settings of the
        /// grid's OptionsView (ShowVertLines, ShowHorzLines, ShowFocusedFrame) that can be changed
        /// on any grid instance.
        /// </summary>
        protected virtual bool OptionsShowVertLines => true;
        protected virtual bool OptionsShowHorzLines => true;
        protected virtual bool OptionsShowFocusedFrame => true;

        static AppearanceObject Combine(params AppearanceObject[] chain) => AppearanceObject.Combine(chain);

        Rectangle TextBounds(Rectangle cell, BaseRow row)
        {
            var x = cell.X + (row.Level + 1) * LevelWidth;
            return Rectangle.FromLTRB(Math.Min(x, cell.Right), cell.Y, cell.Right, cell.Bottom);
        }

        void DrawButton(Graphics g, BaseRow row, Rectangle cell, AppearanceObject appearance)
        {
            var button = ButtonBounds(cell, row);
            if (button.IsEmpty) return;
            var color = appearance.HasForeColor ? appearance.ForeColor : SystemColors.ControlText;
            if (treeButtonStyle == TreeButtonStyle.VisualStudio)
            {
                var cx = button.X + button.Width / 2;
                var cy = button.Y + button.Height / 2;
                var points = row.Expanded
                    ? new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 3) }
                    : new[] { new Point(cx - 2, cy - 4), new Point(cx - 2, cy + 4), new Point(cx + 3, cy) };
                using (var brush = new SolidBrush(color))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    g.FillPolygon(brush, points);
                    g.SmoothingMode = SmoothingMode.Default;
                }
                return;
            }
            using (var brush = new SolidBrush(appearance.HasBackColor ? appearance.BackColor : SystemColors.Window)) g.FillRectangle(brush, button);
            g.DrawRectangle(SystemPens.ControlDarkDark, button.X, button.Y, button.Width - 1, button.Height - 1);
            using (var pen = new Pen(color))
            {
                var cy = button.Y + button.Height / 2;
                var cx = button.X + button.Width / 2;
                g.DrawLine(pen, button.X + 2, cy, button.Right - 3, cy);
                if (!row.Expanded) g.DrawLine(pen, cx, button.Y + 2, cx, button.Bottom - 3);
            }
        }

        bool ShowsButtons(BaseRow row)
        {
            switch (ShowButtonMode)
            {
                case ShowButtonModeEnum.ShowAlways: return true;
                case ShowButtonModeEnum.ShowOnlyInEditor: return false;
                default: return row == focusedRow;
            }
        }

        #endregion

        #region Editing

        /// <summary>Opens the editor of the focused row (not for groups, disabled or read-only rows, or when ShowingEditor cancels).</summary>
        public void ShowEditor()
        {
            var row = focusedRow;
            if (activeEditor != null || row == null || row is CategoryRow || (row is EditorRow er && !er.Enabled) || IsRowReadOnly(row)) return;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            MakeRowVisible(row);
            var item = GetRowEdit(row);
            editingRow = row;
            editingOldValue = GetRowValue(row);
            var editor = item.CreateEditor();
            editor.EditValue = editingOldValue;
            editor.EditValueChanged += OnEditorValueChanged;
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            activeEditor = editor;
            Controls.Add(editor);
            RepositionEditor();
            editor.Focus();
            Invalidate();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        void RepositionEditor()
        {
            if (activeEditor == null) return;
            if (layoutDirty) Calc();
            var index = shownRows.IndexOf(editingRow);
            var bounds = index < 0 ? Rectangle.Empty : ValueBounds(RowBounds(index));
            activeEditor.Visible = !bounds.IsEmpty && bounds.Y >= 0 && bounds.Y < ClientSize.Height;
            if (activeEditor.Visible) activeEditor.Bounds = Rectangle.FromLTRB(bounds.X, bounds.Y, bounds.Right, bounds.Bottom - 1);
        }

        void OnEditorValueChanged(object sender, EventArgs e)
        {
            if (sender == activeEditor && editingRow != null)
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(editingRow, activeEditor.EditValue));
        }

        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && !(sender is MemoEdit)) { e.Handled = true; if (CloseEditorCore()) Focus(); }
            else if (e.KeyCode == Keys.Escape) { e.Handled = true; HideEditor(); Focus(); }
        }

        void OnEditorLeave(object sender, EventArgs e)
        {
            if (!closingEditor) CloseEditorCore();
        }

        /// <summary>Saves the editor's value into the row (after ValidatingEditor) and leaves the editor open.</summary>
        public void PostEditor() => PostEditorCore();

        /// <summary>Saves the editor's value and closes the editor.</summary>
        public void CloseEditor() => CloseEditorCore();

        /// <summary>Closes the editor without saving its value.</summary>
        public void HideEditor()
        {
            if (activeEditor == null) return;
            closingEditor = true;
            try
            {
                var editor = activeEditor;
                var hadFocus = editor.ContainsFocus;
                activeEditor = null;
                editingRow = null;
                Controls.Remove(editor);
                editor.Dispose();
                if (hadFocus) Focus();
            }
            finally { closingEditor = false; }
            Invalidate();
            HiddenEditor?.Invoke(this, EventArgs.Empty);
        }

        bool CloseEditorCore()
        {
            if (activeEditor == null) return true;
            if (!PostEditorCore()) return false;
            HideEditor();
            return true;
        }

        /// <summary>False while the value is refused and the editor has to stay open.</summary>
        bool PostEditorCore()
        {
            if (activeEditor == null || closingEditor) return true;
            var row = editingRow;
            var value = activeEditor.EditValue;
            if (Equals(value, editingOldValue)) return true;
            var validate = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, validate);
            string error = null;
            if (!validate.Valid) error = string.IsNullOrEmpty(validate.ErrorText) ? "Invalid value" : validate.ErrorText;
            else
            {
                try
                {
                    SetRowValueCore(row, validate.Value);
                    editingOldValue = validate.Value;
                }
                catch (Exception ex) when (!(ex is OutOfMemoryException))
                {
                    error = (ex.InnerException ?? ex).Message;
                }
            }
            if (error != null)
            {
                var invalid = new InvalidValueExceptionEventArgs(error, value);
                InvalidValueException?.Invoke(this, invalid);
                switch (invalid.ExceptionMode)
                {
                    case ExceptionMode.Ignore:
                        HideEditor();
                        return true;
                    case ExceptionMode.ThrowException:
                        throw new WarningException(invalid.ErrorText);
                    case ExceptionMode.DisplayError:
                        closingEditor = true;
                        try { MessageBox.Show(this, invalid.ErrorText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
                        finally { closingEditor = false; }
                        break;
                }
                activeEditor?.Focus();
                return false;
            }
            Invalidate();
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(row, validate.Value));
            return true;
        }

        #endregion

        #region Input

        /// <summary>The row shown at <paramref name="point"/>, or null.</summary>
        internal BaseRow RowAt(Point point, out Rectangle bounds)
        {
            if (layoutDirty) Calc();
            bounds = Rectangle.Empty;
            if (point.Y < 0 || point.X < 0 || point.X >= ContentWidth) return null;
            var index = TopIndex + point.Y / rowHeight;
            if (index >= shownRows.Count) return null;
            bounds = RowBounds(index);
            return shownRows[index];
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus) Focus();
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            var row = RowAt(e.Location, out var bounds);
            if (row == null) return;
            var button = ButtonBounds(row is CategoryRow ? bounds : HeaderBounds(bounds), row);
            if (!button.IsEmpty && Rectangle.Inflate(button, 4, 4).Contains(e.Location))
            {
                row.Expanded = !row.Expanded;
                return;
            }
            FocusedRow = row;
            if (focusedRow != row || row is CategoryRow) return;
            if (ValueBounds(bounds).Contains(e.Location))
            {
                ShowEditor();
                // A click on a check box turns it at once.
                if (activeEditor is CheckEdit && activeEditor.EditValue is bool b) activeEditor.EditValue = !b;
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var row = RowAt(e.Location, out var bounds);
            if (row != null && row.HasChildren && !ValueBounds(bounds).Contains(e.Location)) row.Expanded = !row.Expanded;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (e is HandledMouseEventArgs handled && handled.Handled) return;
            if (!vScroll.Visible) return;
            var rows = -e.Delta / 120 * SystemInformation.MouseWheelScrollLines;
            vScroll.Value = Math.Max(0, Math.Min(vScroll.Maximum - vScroll.LargeChange + 1, vScroll.Value + rows));
            if (e is HandledMouseEventArgs h) h.Handled = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || activeEditor != null) return;
            if (layoutDirty) Calc();
            var index = focusedRow == null ? -1 : shownRows.IndexOf(focusedRow);
            switch (e.KeyCode)
            {
                case Keys.Up: if (shownRows.Count > 0) FocusedRow = shownRows[Math.Max(0, index - 1)]; break;
                case Keys.Down: if (shownRows.Count > 0) FocusedRow = shownRows[Math.Min(shownRows.Count - 1, index + 1)]; break;
                case Keys.Home: if (shownRows.Count > 0) FocusedRow = shownRows[0]; break;
                case Keys.End: if (shownRows.Count > 0) FocusedRow = shownRows[shownRows.Count - 1]; break;
                case Keys.Left: if (focusedRow != null && focusedRow.Expanded && focusedRow.HasChildren) focusedRow.Expanded = false; break;
                case Keys.Right: if (focusedRow != null && !focusedRow.Expanded && focusedRow.HasChildren) focusedRow.Expanded = true; break;
                case Keys.Enter:
                case Keys.F2: ShowEditor(); break;
                default: return;
            }
            e.Handled = true;
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            Invalidate();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing) HideEditor();
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.XtraVerticalGrid.ViewInfo
{
    using DevExpress.XtraVerticalGrid.Rows;

    /// <summary>The grid's layout: Calc lays the rows out again; GetVisibleRowHeight is the height a shown row takes.</summary>
    public class BaseViewInfo
    {
        readonly VGridControlBase grid;

        internal BaseViewInfo(VGridControlBase grid) { this.grid = grid; }

        public void Calc() => grid.Calc();

        public int GetVisibleRowHeight(BaseRow row) => row == null || !row.Visible ? 0 : grid.RowHeight;
    }
}
