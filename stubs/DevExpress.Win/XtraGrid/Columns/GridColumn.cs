// Stand-ins for DevExpress.XtraGrid.Columns (DevExpress is served by no registry): a column of a grid or
// layout view shows the value of its FieldName with its ColumnEdit (a repository item) and DisplayFormat.
// Visible/VisibleIndex give its place among the shown columns, SortOrder/GroupIndex its part in the
// view's sorting and grouping; its options and appearances hold what the view reads when it draws.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Where a column is kept: a Right column stands after the others.</summary>
    public enum FixedStyle { None, Right }

    public class GridColumn
    {
        string fieldName = string.Empty, caption, name = string.Empty;
        int width = 75, minWidth = 20;
        internal int visibleIndex = -1, visibleStamp;
        RepositoryItem columnEdit;

        public GridColumn()
        {
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            AppearanceCell.Changed += (s, e) => View?.OnColumnChanged(this, ColumnChange.Appearance);
            AppearanceHeader.Changed += (s, e) => View?.OnColumnChanged(this, ColumnChange.Appearance);
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            DisplayFormat = new FormatInfo();
        }

        /// <summary>The view whose Columns hold this column.</summary>
        internal ColumnView View { get; set; }

        public string Name { get => name; set => name = value ?? string.Empty; }

        public string FieldName
        {
            get => fieldName;
            set { fieldName = value ?? string.Empty; View?.OnColumnChanged(this, ColumnChange.Data); }
        }

        /// <summary>The header text; without one set, the field name split into words ("LastScan" gives "Last Scan").</summary>
        public string Caption
        {
            get => caption ?? SplitWords(fieldName);
            set { caption = value; View?.OnColumnChanged(this, ColumnChange.Layout); }
        }

        public string CustomizationCaption { get; set; }

        /// <summary>The caption shown in the customization form and the column menus.</summary>
        internal string CustomizationText => string.IsNullOrEmpty(CustomizationCaption) ? Caption : CustomizationCaption;

        public AppearanceObject AppearanceCell { get; }
        public AppearanceObject AppearanceHeader { get; }
        public OptionsColumn OptionsColumn { get; set; }
        public OptionsColumnFilter OptionsFilter { get; }
        public FormatInfo DisplayFormat { get; }

        public RepositoryItem ColumnEdit
        {
            get => columnEdit;
            set { columnEdit = value; View?.OnColumnChanged(this, ColumnChange.Layout); }
        }

        FixedStyle fixedStyle;

        public FixedStyle Fixed
        {
            get => fixedStyle;
            set { fixedStyle = value; View?.OnColumnChanged(this, ColumnChange.Layout); }
        }

        public ColumnFilterMode FilterMode { get; set; }
        public ColumnSortMode SortMode { get; set; }
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public int MinWidth { get => minWidth; set { minWidth = value; if (width < value) Width = value; } }

        public int Width
        {
            get => width;
            set
            {
                var w = Math.Max(value, minWidth);
                if (width == w) return;
                width = w;
                View?.OnColumnWidthChanged(this);
            }
        }

        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        /// <summary>The place among the shown columns; -1 hides the column, a larger index than there are shown columns appends it.</summary>
        public int VisibleIndex
        {
            get => visibleIndex;
            set
            {
                if (View != null) View.SetVisibleIndex(this, value);
                else visibleIndex = value < 0 ? -1 : value;
            }
        }

        public ColumnSortOrder SortOrder
        {
            get => View?.SortInfo[this]?.SortOrder ?? pendingSortOrder;
            set
            {
                if (View == null) { pendingSortOrder = value; return; }
                View.SortInfo.SetSortOrder(this, value);
            }
        }

        internal ColumnSortOrder pendingSortOrder;
        internal int pendingGroupIndex = -1;

        /// <summary>The column's place among the grouped columns, -1 when the view does not group by it.</summary>
        internal int GroupIndex
        {
            get => View == null ? pendingGroupIndex : View.SortInfo.GetGroupIndex(this);
            set
            {
                if (View == null) { pendingGroupIndex = value; return; }
                View.SortInfo.SetGroupIndex(this, value);
            }
        }

        /// <summary>The repository item the cells of this column are drawn with (the view's default text editor when none is set).</summary>
        internal RepositoryItem RealColumnEdit => columnEdit ?? View?.DefaultEditFor(this);

        public override string ToString() => Caption;

        internal static string SplitWords(string s)
        {
            if (string.IsNullOrEmpty(s)) return string.Empty;
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                var c = s[i];
                if (c == '_') { sb.Append(' '); continue; }
                if (i > 0 && char.IsUpper(c) && (char.IsLower(s[i - 1]) || (i + 1 < s.Length && char.IsLower(s[i + 1]) && char.IsUpper(s[i - 1]))))
                    sb.Append(' ');
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public class LayoutViewColumn : GridColumn
    {
        LayoutViewField layoutViewField;

        /// <summary>The card item that shows this column's value.</summary>
        public LayoutViewField LayoutViewField
        {
            get => layoutViewField;
            set
            {
                if (layoutViewField != null) layoutViewField.Column = null;
                layoutViewField = value;
                if (layoutViewField != null) layoutViewField.Column = this;
                View?.OnColumnChanged(this, ColumnChange.Layout);
            }
        }
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowFocus { get; set; } = true;
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowIncrementalSearch { get; set; } = true;
        public DefaultBoolean AllowMerge { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public DefaultBoolean AllowFilterModeChanging { get; set; } = DefaultBoolean.Default;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        readonly List<GridColumn> items = new List<GridColumn>();
        readonly ColumnView view;

        internal GridColumnCollection(ColumnView view) { this.view = view; }

        public int Count => items.Count;
        public GridColumn this[int index] => items[index];

        /// <summary>The column with this field name (or, failing that, this name); null when there is none.</summary>
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? ColumnByName(fieldName);

        public GridColumn ColumnByFieldName(string fieldName) => items.FirstOrDefault(c => string.Equals(c.FieldName, fieldName, StringComparison.Ordinal));
        public GridColumn ColumnByName(string columnName) => items.FirstOrDefault(c => string.Equals(c.Name, columnName, StringComparison.Ordinal));

        internal int IndexOf(GridColumn column) => items.IndexOf(column);

        internal GridColumn Add(GridColumn column)
        {
            if (column == null || items.Contains(column)) return column;
            column.View?.Columns.Remove(column);
            items.Add(column);
            view.OnColumnAdded(column);
            return column;
        }

        public void AddRange(GridColumn[] columns)
        {
            view.BeginUpdate();
            try { foreach (var column in columns) Add(column); }
            finally { view.EndUpdate(); }
        }

        internal void Remove(GridColumn column)
        {
            if (!items.Remove(column)) return;
            view.OnColumnRemoved(column);
        }

        public void Clear()
        {
            view.BeginUpdate();
            try { foreach (var column in items.ToArray()) Remove(column); }
            finally { view.EndUpdate(); }
        }

        public IEnumerator<GridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>The shown columns in their order.</summary>
    public class GridColumnReadOnlyCollection : IEnumerable<GridColumn>
    {
        readonly IList<GridColumn> items;

        internal GridColumnReadOnlyCollection(IList<GridColumn> items) { this.items = items; }

        internal int Count => items.Count;
        public GridColumn this[int index] => index >= 0 && index < items.Count ? items[index] : null;

        public IEnumerator<GridColumn> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        internal GridColumn Column { get; }
        internal ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>
    /// The columns the view sorts by, in order; the first GroupCount of them are also the columns it
    /// groups by.
    /// </summary>
    public class GridColumnSortInfoCollection : IEnumerable<GridColumnSortInfo>
    {
        readonly List<GridColumnSortInfo> items = new List<GridColumnSortInfo>();
        readonly ColumnView view;
        int groupCount;

        internal GridColumnSortInfoCollection(ColumnView view) { this.view = view; }

        internal int Count => items.Count;
        internal int GroupCount => groupCount;
        internal GridColumnSortInfo this[GridColumn column] => items.FirstOrDefault(i => i.Column == column);

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (var info in infos)
            {
                if (info?.Column == null) continue;
                items.RemoveAll(i => i.Column == info.Column);
                items.Add(info);
            }
            Changed();
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos) => ClearAndAddRange(infos, 0);

        /// <summary>Replaces the sorting with <paramref name="infos"/>, grouping by the first <paramref name="groupCount"/> of them.</summary>
        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount)
        {
            items.Clear();
            foreach (var info in infos)
                if (info?.Column != null && items.All(i => i.Column != info.Column)) items.Add(info);
            this.groupCount = Math.Max(0, Math.Min(groupCount, items.Count));
            Changed();
        }

        internal IEnumerable<GridColumn> GroupedColumns => items.Take(groupCount).Select(i => i.Column);

        internal void SetSortOrder(GridColumn column, ColumnSortOrder order)
        {
            var index = items.FindIndex(i => i.Column == column);
            if (order == ColumnSortOrder.None)
            {
                if (index < 0) return;
                if (index < groupCount) items[index].SortOrder = ColumnSortOrder.Ascending; // a grouped column stays sorted
                else items.RemoveAt(index);
            }
            else if (index >= 0) items[index].SortOrder = order;
            else items.Add(new GridColumnSortInfo(column, order));
            Changed();
        }

        internal int GetGroupIndex(GridColumn column)
        {
            var index = items.FindIndex(i => i.Column == column);
            return index >= 0 && index < groupCount ? index : -1;
        }

        internal void SetGroupIndex(GridColumn column, int groupIndex)
        {
            var index = items.FindIndex(i => i.Column == column);
            var info = index >= 0 ? items[index] : new GridColumnSortInfo(column, ColumnSortOrder.Ascending);
            if (info.SortOrder == ColumnSortOrder.None) info.SortOrder = ColumnSortOrder.Ascending;
            if (index >= 0)
            {
                items.RemoveAt(index);
                if (index < groupCount) groupCount--;
            }
            if (groupIndex >= 0)
            {
                var at = Math.Min(groupIndex, groupCount);
                items.Insert(at, info);
                groupCount++;
            }
            else if (index >= 0 && index >= groupCount) items.Insert(groupCount, info);
            Changed();
        }

        internal void Remove(GridColumn column)
        {
            var index = items.FindIndex(i => i.Column == column);
            if (index < 0) return;
            items.RemoveAt(index);
            if (index < groupCount) groupCount--;
            Changed();
        }

        void Changed() => view.OnSortInfoChanged();

        public IEnumerator<GridColumnSortInfo> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
