// Stand-ins for DevExpress.XtraTreeList.Columns.TreeListColumn and its collection (DevExpress is served
// by no registry): a column shows one field (FieldName) of each node's record, with its caption,
// width, place among the visible columns, in-place editor (ColumnEdit), display format, appearances
// and sort order. A column whose field the records lack is unbound and shows no value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component
    {
        string caption = string.Empty, fieldName = string.Empty;
        int width = 75, minWidth = 20, visibleIndex = -1;
        bool visible;
        RepositoryItem columnEdit;
        SortOrder sortOrder;

        public TreeListColumn()
        {
            AppearanceCell.Changed += (s, e) => Changed();
            AppearanceHeader.Changed += (s, e) => Changed();
            OptionsColumn.Changed += (s, e) => Changed();
        }

        /// <summary>The tree list the column belongs to (null until it is added to one).</summary>
        public TreeList TreeList { get; internal set; }

        public string Name { get; set; } = string.Empty;
        public string Caption { get => caption; set { caption = value ?? string.Empty; Changed(); } }

        /// <summary>The record field (property or data column) whose value the column shows.</summary>
        public string FieldName
        {
            get => fieldName;
            set
            {
                fieldName = value ?? string.Empty;
                TreeList?.OnColumnFieldChanged();
            }
        }

        public int Width { get => width; set { width = Math.Max(value, minWidth); Changed(); } }
        public int MinWidth { get => minWidth; set { minWidth = Math.Max(0, value); if (width < minWidth) width = minWidth; Changed(); } }

        /// <summary>Whether the column is shown; setting it places a column that had no place after the shown ones.</summary>
        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                if (visible && visibleIndex < 0) visibleIndex = TreeList?.NextVisibleIndex() ?? 0;
                if (!visible) visibleIndex = -1;
                Changed();
            }
        }

        /// <summary>The column's place among the shown columns; a negative value hides it.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                visibleIndex = value < 0 ? -1 : value;
                visible = visibleIndex >= 0;
                Changed();
            }
        }

        /// <summary>The editor that shows and edits the column's cells (null: one chosen by the value's type).</summary>
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }

        public FormatInfo Format { get; } = new FormatInfo();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        /// <summary>Custom hands the comparison of two nodes to the tree list's CompareNodeValues event.</summary>
        public ColumnSortMode SortMode { get; set; }

        public SortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                if (sortOrder == value) return;
                sortOrder = value;
                TreeList?.OnSortChanged();
            }
        }

        /// <summary>The width the column is drawn with (AutoWidth may stretch it).</summary>
        internal int VisibleWidth { get; set; }

        void Changed() => TreeList?.OnColumnChanged();

        public override string ToString() => caption.Length > 0 ? caption : fieldName;
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        readonly TreeList treeList;

        internal TreeListColumnCollection(TreeList treeList) { this.treeList = treeList; }

        public int Count => columns.Count;

        public TreeListColumn this[int index] => columns[index];

        /// <summary>The column that shows <paramref name="fieldName"/>, or null.</summary>
        public TreeListColumn this[string fieldName] =>
            columns.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal))
            ?? columns.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.OrdinalIgnoreCase));

        public void Add(TreeListColumn column)
        {
            if (column == null || columns.Contains(column)) return;
            columns.Add(column);
            column.TreeList = treeList;
            treeList.OnColumnFieldChanged();
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (var column in columns) Add(column);
        }

        public void Remove(TreeListColumn column)
        {
            if (!columns.Remove(column)) return;
            column.TreeList = null;
            treeList.OnColumnFieldChanged();
        }

        public void Clear()
        {
            foreach (var column in columns) column.TreeList = null;
            columns.Clear();
            treeList.OnColumnFieldChanged();
        }

        public int IndexOf(TreeListColumn column) => columns.IndexOf(column);

        public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
