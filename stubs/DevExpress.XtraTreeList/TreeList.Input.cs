// Stand-in for DevExpress.XtraTreeList.TreeList, continued (DevExpress is served by no registry): mouse
// and keyboard (focus, expand buttons, check boxes, header sorting, the column menu and column chooser),
// in-place editing through the cells' repository items (ShowingEditor, ValidatingEditor,
// InvalidValueException, CellValueChanged) and dragging nodes (DragNodesMode) with the move a drop makes.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList
    {
        BaseEdit activeEditor;
        TreeListNode editingNode;
        TreeListColumn editingColumn;
        object editingOldValue;
        bool closingEditor;
        TreeListNode mouseDownNode, dragHoverNode;
        TreeListColumn mouseDownColumn;
        bool mouseDownOnFocusedCell;
        Point mouseDownPoint;
        int dragHoverSince;
        XtraForm customizationForm;

        #region Editing

        /// <summary>The editor open in the focused cell, or null.</summary>
        public BaseEdit ActiveEditor => activeEditor;

        /// <summary>Opens the editor of the focused cell (unless the tree list or column is read-only or ShowingEditor cancels).</summary>
        public void ShowEditor()
        {
            if (activeEditor != null) return;
            var node = focusedNode;
            var column = focusedColumn ?? VisibleColumns.FirstOrDefault();
            if (node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit) return;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            MakeNodeVisible(node);
            if (layoutDirty) UpdateLayout();
            var value = GetNodeValue(node, column.FieldName);
            var item = GetCellEdit(node, column, value);
            editingNode = node;
            editingColumn = column;
            editingOldValue = value;
            activeEditor = item.CreateEditor();
            activeEditor.EditValue = value;
            activeEditor.KeyDown += OnEditorKeyDown;
            activeEditor.Leave += OnEditorLeave;
            Controls.Add(activeEditor);
            RepositionEditor();
            State = TreeListState.Editing;
            activeEditor.Focus();
            Invalidate();
        }

        void RepositionEditor()
        {
            if (activeEditor == null) return;
            var index = shownNodes.IndexOf(editingNode);
            var cell = index < 0 ? Rectangle.Empty : CellBounds(index, editingColumn);
            var bounds = cell.IsEmpty ? Rectangle.Empty : ContentBounds(cell, editingNode, editingColumn);
            activeEditor.Visible = !bounds.IsEmpty && bounds.Y >= rowsArea.Y && bounds.Bottom <= rowsArea.Bottom + rowHeight;
            if (activeEditor.Visible) activeEditor.Bounds = Rectangle.Inflate(bounds, 0, -1);
        }

        void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) { e.Handled = true; CloseEditor(); Focus(); }
            else if (e.KeyCode == Keys.Escape) { e.Handled = true; HideEditor(); Focus(); }
        }

        void OnEditorLeave(object sender, EventArgs e)
        {
            if (!closingEditor) CloseEditor();
        }

        /// <summary>Saves the editor's value into the cell (after ValidatingEditor) and closes the editor.</summary>
        public void CloseEditor() => CloseEditorCore();

        /// <summary>Saves the editor's value into the cell and leaves the editor open.</summary>
        public void PostEditor() => PostEditorCore();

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
                editingNode = null;
                editingColumn = null;
                Controls.Remove(editor);
                editor.Dispose();
                State = TreeListState.Regular;
                if (hadFocus) Focus();
            }
            finally { closingEditor = false; }
            Invalidate();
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
            var value = activeEditor.EditValue;
            if (Equals(value, editingOldValue)) return true;
            var validate = new BaseContainerValidateEditorEventArgs(value);
            ValidatingEditor?.Invoke(this, validate);
            if (!validate.Valid)
            {
                var invalid = new InvalidValueExceptionEventArgs(string.IsNullOrEmpty(validate.ErrorText) ? "Invalid value" : validate.ErrorText, value);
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
                        activeEditor?.Focus();
                        return false;
                    default:
                        activeEditor?.Focus();
                        return false;
                }
            }
            var node = editingNode;
            var column = editingColumn;
            editingOldValue = validate.Value;
            SetNodeValue(node, column, column.FieldName, validate.Value);
            return true;
        }

        #endregion

        #region Mouse

        /// <summary>
        /// A left click only moves the focus, because this stub keeps a single focused node and no
        /// selection of several nodes, which DevExpress offers through
        /// OptionsSelection.MultiSelect.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!ContainsFocus) Focus();
            base.OnMouseDown(e);
            mouseDownNode = null;
            mouseDownColumn = null;
            var hit = CalcHitInfo(e.Location);
            if (e.Button != MouseButtons.Left) return;
            switch (hit.HitInfoType)
            {
                case HitInfoType.ExpandButton:
                    hit.Node.Expanded = !hit.Node.Expanded;
                    break;
                case HitInfoType.NodeCheckBox:
                    FocusedNode = hit.Node;
                    SetNodeCheckState(hit.Node, NextCheckState(hit.Node.CheckState), true);
                    break;
                case HitInfoType.Cell:
                case HitInfoType.RowIndicator:
                    mouseDownOnFocusedCell = hit.Node == focusedNode && hit.Column != null && hit.Column == focusedColumn;
                    FocusedNode = hit.Node;
                    if (focusedNode != hit.Node) return;
                    if (hit.Column != null) FocusedColumn = hit.Column;
                    mouseDownNode = hit.Node;
                    mouseDownColumn = hit.Column;
                    mouseDownPoint = e.Location;
                    if (mouseDownOnFocusedCell && !OptionsBehavior.ShowEditorOnMouseUp && e.Clicks == 1) ShowEditorByMouse();
                    break;
                case HitInfoType.Column:
                    mouseDownColumn = hit.Column;
                    break;
            }
        }

        void ShowEditorByMouse()
        {
            ShowEditor();
            // A click on a check cell turns the check mark at once.
            if (activeEditor is CheckEdit && activeEditor.EditValue is bool b) activeEditor.EditValue = !b;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button != MouseButtons.Left || mouseDownNode == null || activeEditor != null || OptionsDragAndDrop.DragNodesMode == DragNodesMode.None) return;
            var drag = SystemInformation.DragSize;
            if (Math.Abs(e.X - mouseDownPoint.X) < drag.Width && Math.Abs(e.Y - mouseDownPoint.Y) < drag.Height) return;
            var node = mouseDownNode;
            mouseDownNode = null;
            var data = new DataObject();
            data.SetData(typeof(TreeListNode), node);
            State = TreeListState.NodeDragging;
            try { DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy); }
            finally { State = TreeListState.Regular; }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // MouseUp handlers run first; one that throws HideException cancels the default
            // processing (sorting, editor, column menu).
            try
            {
                base.OnMouseUp(e);
            }
            catch (HideException)
            {
                mouseDownNode = null;
                mouseDownOnFocusedCell = false;
                return;
            }
            var hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left)
            {
                if (hit.HitInfoType == HitInfoType.Column && hit.Column == mouseDownColumn && hit.Column.OptionsColumn.AllowSort) ToggleSort(hit.Column, ModifierKeys.HasFlag(Keys.Control));
                else if (mouseDownOnFocusedCell && OptionsBehavior.ShowEditorOnMouseUp && hit.Node == mouseDownNode && hit.Column == mouseDownColumn && hit.Node != null) ShowEditorByMouse();
            }
            else if (e.Button == MouseButtons.Right && hit.HitInfoType == HitInfoType.Column && OptionsMenu.EnableColumnMenu)
                ShowColumnMenu(hit.Column, e.Location);
            mouseDownNode = null;
            mouseDownOnFocusedCell = false;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var hit = CalcHitInfo(e.Location);
            if (e.Button == MouseButtons.Left && OptionsBehavior.AllowExpandOnDblClick && hit.HitInfoType == HitInfoType.Cell && hit.Node.HasChildren && activeEditor == null)
                hit.Node.Expanded = !hit.Node.Expanded;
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

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Invalidate();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            Invalidate();
        }

        void ToggleSort(TreeListColumn column, bool keepOthers)
        {
            var order = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
            BeginUpdate();
            try
            {
                if (!keepOthers)
                    foreach (var other in Columns.Where(c => c != column)) other.SortOrder = SortOrder.None;
                column.SortOrder = order;
            }
            finally { EndUpdate(); }
        }

        #endregion

        #region Keyboard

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
                case Keys.PageUp:
                case Keys.PageDown:
                    return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || activeEditor != null) return;
            if (layoutDirty) UpdateLayout();
            var index = focusedNode == null ? -1 : shownNodes.IndexOf(focusedNode);
            var page = Math.Max(1, rowsArea.Height / rowHeight - 1);
            switch (e.KeyCode)
            {
                case Keys.Up: MoveFocus(index - 1); break;
                case Keys.Down: MoveFocus(index + 1); break;
                case Keys.PageUp: MoveFocus(index - page); break;
                case Keys.PageDown: MoveFocus(index + page); break;
                case Keys.Home: MoveFocus(0); break;
                case Keys.End: MoveFocus(shownNodes.Count - 1); break;
                case Keys.Left:
                    if (focusedNode == null) break;
                    if (focusedNode.Expanded) focusedNode.Expanded = false;
                    else if (focusedNode.ParentNode != null) FocusedNode = focusedNode.ParentNode;
                    break;
                case Keys.Right:
                    if (focusedNode == null || !focusedNode.HasChildren) break;
                    if (!focusedNode.Expanded) focusedNode.Expanded = true;
                    else FocusedNode = focusedNode.Nodes[0];
                    break;
                case Keys.Space:
                    if (focusedNode != null && OptionsView.ShowCheckBoxes) SetNodeCheckState(focusedNode, NextCheckState(focusedNode.CheckState), true);
                    break;
                case Keys.F2:
                case Keys.Enter:
                    ShowEditor();
                    break;
                case Keys.Tab:
                    var columns = VisibleColumns;
                    if (columns.Count == 0) break;
                    var at = columns.IndexOf(focusedColumn) + (e.Shift ? -1 : 1);
                    if (at >= 0 && at < columns.Count) FocusedColumn = columns[at];
                    break;
                default:
                    return;
            }
            e.Handled = true;
        }

        void MoveFocus(int index)
        {
            if (shownNodes.Count == 0) return;
            FocusedNode = shownNodes[Math.Max(0, Math.Min(shownNodes.Count - 1, index))];
        }

        #endregion

        #region Drag and drop

        /// <summary>The drag event seen as tree list nodes: the dragged node (if a TreeListNode is dragged), the node under the mouse and the place of a drop.</summary>
        public DXDragEventArgs GetDXDragEventArgs(DragEventArgs e)
        {
            var node = e.Data?.GetDataPresent(typeof(TreeListNode)) == true ? e.Data.GetData(typeof(TreeListNode)) as TreeListNode : null;
            var point = PointToClient(new Point(e.X, e.Y));
            var hit = CalcHitInfo(point);
            var target = hit.HitInfoType == HitInfoType.None || hit.HitInfoType == HitInfoType.Column ? null : hit.Node;
            var position = DragInsertPosition.None;
            if (target != null)
            {
                var offset = point.Y - RowBounds(shownNodes.IndexOf(target)).Y;
                position = offset < rowHeight / 4 ? DragInsertPosition.Before : offset >= rowHeight - rowHeight / 4 ? DragInsertPosition.After : DragInsertPosition.AsChildNode;
            }
            return new DXDragEventArgs(e, node, target, position);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            e.Effect = DefaultDropEffect(e);
            base.OnDragEnter(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            e.Effect = DefaultDropEffect(e);
            var args = GetDXDragEventArgs(e);
            // Holding a drag over a closed node opens it after DragNodesExpandDelay.
            if (args.TargetNode != dragHoverNode) { dragHoverNode = args.TargetNode; dragHoverSince = Environment.TickCount; }
            else if (dragHoverNode != null && !dragHoverNode.Expanded && dragHoverNode.HasChildren && OptionsDragAndDrop.ExpandNodeOnDrag
                && Environment.TickCount - dragHoverSince >= OptionsDragAndDrop.DragNodesExpandDelay)
                dragHoverNode.Expanded = true;
            var point = PointToClient(new Point(e.X, e.Y));
            if (vScroll.Visible && point.Y < rowsArea.Y + rowHeight / 2 && vScroll.Value > 0) vScroll.Value--;
            else if (vScroll.Visible && point.Y > rowsArea.Bottom - rowHeight / 2 && vScroll.Value < vScroll.Maximum - vScroll.LargeChange + 1) vScroll.Value++;
            base.OnDragOver(e);
        }

        /// <summary>Move for a node of this tree list over another node that does not lie under it.</summary>
        DragDropEffects DefaultDropEffect(DragEventArgs e)
        {
            var args = GetDXDragEventArgs(e);
            if (args.Node == null) return DragDropEffects.None;
            if (args.Node.TreeList != this && !OptionsDragAndDrop.AcceptOuterNodes) return DragDropEffects.None;
            if (args.TargetNode == null || args.Node.Contains(args.TargetNode)) return DragDropEffects.None;
            return DragDropEffects.Move;
        }

        protected override void OnDragLeave(EventArgs e)
        {
            dragHoverNode = null;
            base.OnDragLeave(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            var args = GetDXDragEventArgs(e);
            dragHoverNode = null;
            base.OnDragDrop(e);
            // After the handlers, a node of this tree list dropped with an effect moves in the data:
            // its parent field takes the target's key (as a child) or the target's parent (beside it).
            var node = args.Node;
            var target = args.TargetNode;
            if (node == null || target == null || e.Effect == DragDropEffects.None || node.TreeList != this || !allNodes.Contains(node) || !allNodes.Contains(target) || node.Contains(target)) return;
            var parentProperty = FindProperty(parentFieldName);
            var keyProperty = FindProperty(keyFieldName);
            if (parentProperty == null || keyProperty == null || parentProperty.IsReadOnly) return;
            var newParent = args.DragInsertPosition == DragInsertPosition.AsChildNode ? keyProperty.GetValue(target.Record) : parentProperty.GetValue(target.Record);
            WriteRecord(node.Record, parentProperty, newParent);
            LoadData();
            var moved = allNodes.FirstOrDefault(n => n.Record == node.Record);
            if (moved != null) FocusedNode = moved;
        }

        #endregion

        #region Column menu and column chooser

        /// <summary>
        /// The menu offers only sorting, hiding and the column chooser, with fixed English
        /// captions, while the DevExpress column menu also has best-fit items and takes its
        /// captions from localization.
        /// </summary>
        void ShowColumnMenu(TreeListColumn column, Point location)
        {
            var menu = new ContextMenuStrip();
            if (column != null && column.OptionsColumn.AllowSort)
            {
                menu.Items.Add("Sort Ascending", null, (s, e) => { foreach (var c in Columns) c.SortOrder = c == column ? SortOrder.Ascending : SortOrder.None; });
                menu.Items.Add("Sort Descending", null, (s, e) => { foreach (var c in Columns) c.SortOrder = c == column ? SortOrder.Descending : SortOrder.None; });
                menu.Items.Add("Clear Sorting", null, (s, e) => column.SortOrder = SortOrder.None).Enabled = column.SortOrder != SortOrder.None;
                menu.Items.Add(new ToolStripSeparator());
            }
            if (column != null && column.OptionsColumn.AllowMove && column.OptionsColumn.AllowMoveToCustomizationForm && VisibleColumns.Count > 1)
                menu.Items.Add("Hide This Column", null, (s, e) => column.Visible = false);
            menu.Items.Add("Column Chooser", null, (s, e) => ColumnsCustomization());
            menu.Closed += (s, e) => BeginInvoke(new Action(menu.Dispose));
            menu.Show(this, location);
        }

        /// <summary>The column chooser while it is open (it lists the hidden columns; a double click shows one again).</summary>
        public XtraForm CustomizationForm => customizationForm;

        /// <summary>Opens the column chooser.</summary>
        public void ColumnsCustomization()
        {
            // The chooser is a plain list where a double click shows a column again; in
            // DevExpress, columns can also be dragged between the header panel and the chooser.
            if (customizationForm != null) { customizationForm.Activate(); return; }
            var form = new XtraForm { Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(180, 220), StartPosition = FormStartPosition.Manual };
            var box = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            void Fill()
            {
                box.Items.Clear();
                foreach (var c in Columns.Where(c => !c.Visible && c.OptionsColumn.ShowInCustomizationForm)) box.Items.Add(c);
            }
            Fill();
            box.DoubleClick += (s, e) =>
            {
                if (box.SelectedItem is TreeListColumn c) { c.Visible = true; Fill(); }
            };
            form.Controls.Add(box);
            form.Location = PointToScreen(new Point(Width - form.Width, Height - form.Height));
            form.FormClosed += (s, e) => { customizationForm = null; form.Dispose(); };
            customizationForm = form;
            ShowCustomizationForm?.Invoke(this, EventArgs.Empty);
            form.Show(FindForm());
        }

        /// <summary>Closes the column chooser.</summary>
        public void DestroyCustomization() => customizationForm?.Close();

        #endregion
    }
}
