// Stand-ins for DevExpress.XtraVerticalGrid.Rows (DevExpress is served by no registry): the rows of a
// vertical grid. In a PropertyGridControl an EditorRow stands for one property of the selected object
// (its child rows for the properties of an expandable value) and a CategoryRow groups the properties of
// one category. RowProperties holds the caption, field name, editor and the value read from and written
// to the object. The rows iterator runs a RowOperation over a row and its child rows.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public abstract class BaseRow
    {
        bool expanded, visible = true;

        protected BaseRow()
        {
            ChildRows = new VGridRows(this);
            Properties = new RowProperties(this);
        }

        /// <summary>The grid the row is shown in (null until it is added to one).</summary>
        public VGridControlBase Grid { get; internal set; }

        public BaseRow ParentRow { get; internal set; }
        public VGridRows ChildRows { get; }
        public RowProperties Properties { get; }
        public bool HasChildren => ChildRows.Count > 0;
        public int Level => ParentRow == null ? 0 : ParentRow.Level + 1;

        /// <summary>Whether the child rows are shown.</summary>
        public bool Expanded
        {
            get => expanded;
            set
            {
                if (expanded == value) return;
                expanded = value;
                Grid?.OnRowsChanged();
            }
        }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                Grid?.OnRowsChanged();
            }
        }

        /// <summary>The property the row shows (null for a category).</summary>
        internal PropertyDescriptor Descriptor { get; set; }

        internal void SetExpandedCore(bool value) => expanded = value;
    }

    /// <summary>A row that shows and edits one value.</summary>
    public class EditorRow : BaseRow
    {
        bool enabled = true;

        public EditorRow() { }

        public EditorRow(string fieldName)
        {
            Properties.FieldName = fieldName;
        }

        /// <summary>A disabled row is drawn greyed and opens no editor.</summary>
        public bool Enabled
        {
            get => enabled;
            set
            {
                if (enabled == value) return;
                enabled = value;
                Grid?.Invalidate();
            }
        }
    }

    /// <summary>A row that groups the rows of one category; it has a caption and no value.</summary>
    public class CategoryRow : BaseRow
    {
        public CategoryRow() { SetExpandedCore(true); }

        public CategoryRow(string caption) : this()
        {
            Properties.Caption = caption;
        }
    }

    public class RowProperties
    {
        string caption = string.Empty, fieldName = string.Empty;
        RepositoryItem rowEdit;

        internal RowProperties(BaseRow row) { Row = row; }

        public BaseRow Row { get; }

        public string Caption { get => caption; set { caption = value ?? string.Empty; Row.Grid?.Invalidate(); } }

        /// <summary>The path of the row's property from the selected object ("Parent.Child" for a child row).</summary>
        public string FieldName { get => fieldName; set => fieldName = value ?? string.Empty; }

        /// <summary>The editor the value is shown and edited with; null leaves the choice to the grid (by the value's type).</summary>
        public RepositoryItem RowEdit
        {
            get => rowEdit;
            set
            {
                if (rowEdit == value) return;
                rowEdit = value;
                Row.Grid?.Invalidate();
            }
        }

        public bool ReadOnly { get; set; }

        /// <summary>The row's value, read from and written to the selected object.</summary>
        public object Value
        {
            get => Row.Grid?.GetRowValue(Row);
            set => Row.Grid?.SetRowValue(Row, value);
        }
    }

    public class VGridRows : IEnumerable<BaseRow>
    {
        readonly List<BaseRow> rows = new List<BaseRow>();

        internal VGridRows(BaseRow owner) { ParentRow = owner; }

        internal VGridControlBase Grid { get; set; }
        public BaseRow ParentRow { get; }
        public int Count => rows.Count;
        public BaseRow this[int index] => rows[index];

        /// <summary>The row (here or below) whose field name is <paramref name="fieldName"/>, or null.</summary>
        public BaseRow this[string fieldName]
        {
            get
            {
                foreach (var row in rows)
                {
                    if (row.Properties.FieldName == fieldName) return row;
                    var child = row.ChildRows[fieldName];
                    if (child != null) return child;
                }
                return null;
            }
        }

        public void Add(BaseRow row)
        {
            row.ParentRow = ParentRow;
            rows.Add(row);
            var grid = ParentRow?.Grid ?? Grid;
            if (grid != null) grid.AttachRow(row);
        }

        public void Clear()
        {
            rows.Clear();
            (ParentRow?.Grid ?? Grid)?.OnRowsChanged();
        }

        public int IndexOf(BaseRow row) => rows.IndexOf(row);

        public IEnumerator<BaseRow> GetEnumerator() => rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>Work done on each row the rows iterator visits.</summary>
    public abstract class RowOperation
    {
        public abstract void Execute(BaseRow row);
    }

    /// <summary>Runs a RowOperation over rows and all their child rows, parents first.</summary>
    public class VGridRowsIterator
    {
        readonly VGridControlBase grid;

        internal VGridRowsIterator(VGridControlBase grid) { this.grid = grid; }

        public void DoOperation(RowOperation operation) => DoLocalOperation(operation, grid.Rows);

        public void DoLocalOperation(RowOperation operation, VGridRows rows)
        {
            if (operation == null || rows == null) return;
            foreach (var row in rows) DoLocalOperation(operation, row);
        }

        public void DoLocalOperation(RowOperation operation, BaseRow row)
        {
            if (operation == null || row == null || row.Grid != grid) return;
            operation.Execute(row);
            DoLocalOperation(operation, row.ChildRows);
        }
    }
}
