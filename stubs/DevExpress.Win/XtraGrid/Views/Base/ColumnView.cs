// Stand-in for DevExpress.XtraGrid.Views.Base.ColumnView (DevExpress is served by no registry): the data
// side of a grid or layout view. It reads the GridControl's DataSource (IList, IListSource such as a
// DataTable, BindingSource, any IEnumerable) through its item properties, keeps its rows filtered by
// ActiveFilterString and the find panel and sorted by SortInfo, and gives them out by row handle
// (0..DataRowCount-1 for data rows, as DevExpress numbers them). It keeps the focused and the selected
// rows, makes the display text of a cell (column DisplayFormat or editor, then CustomColumnDisplayText),
// writes cell values back, follows the list's ListChanged, and holds the columns in their shown order.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Controls;
using DevExpress.XtraGrid.Views.Base.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    internal enum ColumnChange { Appearance, Layout, Data }

    public abstract class ColumnView : BaseView
    {
        IList list;
        PropertyDescriptorCollection itemProperties;
        IBindingList observedList;
        System.Collections.Specialized.INotifyCollectionChanged observedCollection;
        readonly Dictionary<string, PropertyDescriptor> propertyCache = new Dictionary<string, PropertyDescriptor>();
        List<int> rows = new List<int>();
        List<GridColumn> visibleOrder = new List<GridColumn>();
        bool visibleDirty;
        int visibleStamp, dataUpdateCount;
        bool rowsPending;
        string activeFilterString = string.Empty;
        bool activeFilterEnabled = true;
        string findFilterText = string.Empty;
        int focusedRowHandle = GridControl.InvalidRowHandle;
        object focusedKey;
        readonly HashSet<object> selectedKeys = new HashSet<object>();
        readonly RepositoryItemTextEdit defaultTextEdit = new RepositoryItemTextEdit();
        readonly RepositoryItemCheckEdit defaultCheckEdit = new RepositoryItemCheckEdit();
        readonly RepositoryItemDateEdit defaultDateEdit = new RepositoryItemDateEdit();
        readonly RepositoryItemPictureEdit defaultPictureEdit = new RepositoryItemPictureEdit();
        FindControl findPanel;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            SortInfo = new GridColumnSortInfoCollection(this);
            OptionsFind = new ColumnViewOptionsFind(this);
        }

        protected ColumnView(GridControl grid) : this() { GridControl = grid; }

        public GridColumnCollection Columns { get; }
        public GridColumnSortInfoCollection SortInfo { get; }
        public ColumnViewOptionsFind OptionsFind { get; }

        /// <summary>The shown columns in their order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns => new GridColumnReadOnlyCollection(VisibleOrder);

        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event EventHandler DataSourceChanged;

        // ---- data source ----

        internal override void OnGridDataSourceChanged()
        {
            var grid = GridControl;
            Bind(grid?.DataSource, null);
        }

        void Bind(object dataSource, string dataMember)
        {
            if (observedList != null) observedList.ListChanged -= OnListChanged;
            if (observedCollection != null) observedCollection.CollectionChanged -= OnCollectionChanged;
            observedList = null;
            observedCollection = null;
            propertyCache.Clear();
            list = null;
            itemProperties = null;
            if (dataSource != null)
            {
                var resolved = DataSourceHelper.GetList(dataSource, dataMember);
                list = resolved;
                itemProperties = ItemProperties(list);
                observedList = list as IBindingList;
                if (observedList != null) observedList.ListChanged += OnListChanged;
                // A collection that is no binding list (ObservableCollection) is followed through
                // CollectionChanged.
                observedCollection = observedList == null ? list as System.Collections.Specialized.INotifyCollectionChanged : null;
                if (observedCollection != null) observedCollection.CollectionChanged += OnCollectionChanged;
            }
            if (Columns.Count == 0 && itemProperties != null && itemProperties.Count > 0) PopulateColumns();
            var hadSelection = selectedKeys.Count > 0;
            var previousFocus = focusedRowHandle;
            selectedKeys.Clear();
            focusedKey = null;
            focusedRowHandle = GridControl.InvalidRowHandle;
            RebuildRows();
            // The rows of the old data leave with it: the focus and selection they had are reported gone.
            if (previousFocus != GridControl.InvalidRowHandle && focusedRowHandle == GridControl.InvalidRowHandle)
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previousFocus, focusedRowHandle));
            if (hadSelection && selectedKeys.Count == 0) OnSelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
            DataSourceChanged?.Invoke(this, EventArgs.Empty);
            LayoutChanged();
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted || e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
            {
                propertyCache.Clear();
                itemProperties = ItemProperties(list);
            }
            if (e.ListChangedType == ListChangedType.ItemChanged && SortInfo.Count == 0 && string.IsNullOrEmpty(activeFilterString) && string.IsNullOrEmpty(findFilterText))
            {
                OnRowsChanged(false);
                return;
            }
            RebuildRows();
        }

        void OnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            if (itemProperties == null || itemProperties.Count == 0) itemProperties = ItemProperties(list);
            RebuildRows();
        }

        /// <summary>The properties of the list's items: the typed list's, else those of its indexer's type or of its first item.</summary>
        static PropertyDescriptorCollection ItemProperties(IList list)
        {
            if (list is ITypedList typed) return typed.GetItemProperties(null);
            var indexer = list.GetType().GetProperties().FirstOrDefault(p => p.Name == "Item" && p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
            var itemType = indexer != null && indexer.PropertyType != typeof(object) ? indexer.PropertyType : list.Count > 0 && list[0] != null ? list[0].GetType() : null;
            return itemType == null ? PropertyDescriptorCollection.Empty : TypeDescriptor.GetProperties(itemType);
        }

        /// <summary>Makes a shown column for each property of the list's items (not for lists, which are details).</summary>
        internal void PopulateColumns()
        {
            // PopulateColumns is internal in this stub, while DevExpress has it public, so code
            // outside this assembly cannot call it.
            if (itemProperties == null) return;
            BeginUpdate();
            try
            {
                Columns.Clear();
                foreach (PropertyDescriptor property in itemProperties)
                {
                    if (!property.IsBrowsable) continue;
                    if (typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[])) continue;
                    var column = CreateColumn(property.Name);
                    column.Name = "col" + property.Name;
                    if (property.DisplayName != property.Name) column.Caption = property.DisplayName;
                    column.Visible = true;
                    Columns.Add(column);
                }
            }
            finally { EndUpdate(); }
        }

        /// <summary>A new column of this view's kind.</summary>
        internal virtual GridColumn CreateColumn(string fieldName) => new GridColumn { FieldName = fieldName };

        PropertyDescriptor Property(string fieldName, object row)
        {
            if (string.IsNullOrEmpty(fieldName)) return null;
            if (propertyCache.TryGetValue(fieldName, out var property) && property != null) return property;
            property = itemProperties?.Find(fieldName, false) ?? itemProperties?.Find(fieldName, true);
            if (property == null && row != null && !fieldName.Contains(".")) property = TypeDescriptor.GetProperties(row).Find(fieldName, true);
            if (property != null || row != null) propertyCache[fieldName] = property;
            return property;
        }

        /// <summary>The value of <paramref name="fieldName"/> in the list item <paramref name="row"/> (a dotted name walks nested objects).</summary>
        internal object GetFieldValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName)) return null;
            var property = Property(fieldName, row);
            if (property != null) return property.GetValue(row);
            if (!fieldName.Contains(".")) return null;
            object value = row;
            foreach (var part in fieldName.Split('.'))
            {
                if (value == null) return null;
                value = TypeDescriptor.GetProperties(value).Find(part, true)?.GetValue(value);
            }
            return value;
        }

        /// <summary>The type of a field's values, when the list says it.</summary>
        internal Type GetFieldType(string fieldName)
        {
            var property = Property(fieldName, list != null && list.Count > 0 ? list[0] : null);
            return property == null ? null : Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        }

        /// <summary>The editor a column without ColumnEdit is drawn with: check box for bool, picture for images, date for dates, else text.</summary>
        internal RepositoryItem DefaultEditFor(GridColumn column)
        {
            var type = GetFieldType(column.FieldName);
            if (type == typeof(bool)) return defaultCheckEdit;
            if (type == typeof(DateTime)) return defaultDateEdit;
            if (type != null && (typeof(Image).IsAssignableFrom(type) || type == typeof(byte[]))) return defaultPictureEdit;
            return defaultTextEdit;
        }

        // ---- rows ----

        /// <summary>Number of list rows that pass the filters.</summary>
        public int DataRowCount => rows.Count;

        /// <summary>Number of rows the view shows (data rows here; a grid view adds its group rows).</summary>
        public virtual int RowCount => rows.Count;

        internal int ListCount => list?.Count ?? 0;

        internal bool IsDataRow(int rowHandle) => rowHandle >= 0 && rowHandle < rows.Count;

        internal bool IsValidRowHandle(int rowHandle) => IsDataRow(rowHandle) || IsGroupRowHandle(rowHandle);

        internal virtual bool IsGroupRowHandle(int rowHandle) => false;

        /// <summary>The list item shown in the row, or null for a group row or no row.</summary>
        public object GetRow(int rowHandle) => IsDataRow(rowHandle) && rows[rowHandle] < ListCount ? list[rows[rowHandle]] : null;

        public object GetFocusedRow() => GetRow(FocusedRowHandle);

        /// <summary>The index in the data source of the row's item, or -1.</summary>
        internal int GetDataSourceRowIndex(int rowHandle) => IsDataRow(rowHandle) ? rows[rowHandle] : -1;

        public int GetFocusedDataSourceRowIndex() => GetDataSourceRowIndex(FocusedRowHandle);

        /// <summary>The row handle of the data source item at <paramref name="dataSourceIndex"/>, or InvalidRowHandle when it is filtered out.</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            var handle = rows.IndexOf(dataSourceIndex);
            return handle >= 0 ? handle : GridControl.InvalidRowHandle;
        }

        /// <summary>The row's position among the rows shown.</summary>
        public virtual int GetVisibleIndex(int rowHandle) => IsDataRow(rowHandle) ? rowHandle : -1;

        /// <summary>The handle of the row shown at <paramref name="visibleIndex"/>.</summary>
        public virtual int GetVisibleRowHandle(int visibleIndex) => IsDataRow(visibleIndex) ? visibleIndex : GridControl.InvalidRowHandle;

        /// <summary>The handle of the first row whose <paramref name="fieldName"/> equals <paramref name="value"/>, or InvalidRowHandle.</summary>
        public int LocateByValue(string fieldName, object value)
        {
            for (int handle = 0; handle < rows.Count; handle++)
                if (DataSourceHelper.ValuesEqual(GetRowCellValue(handle, fieldName), value)) return handle;
            return GridControl.InvalidRowHandle;
        }

        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : GetRowCellValue(rowHandle, column.FieldName);

        public virtual object GetRowCellValue(int rowHandle, string fieldName) => GetFieldValue(GetRow(rowHandle), fieldName);

        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);

        public string GetRowCellDisplayText(int rowHandle, GridColumn column) =>
            column == null ? string.Empty : GetDisplayText(GetDataSourceRowIndex(rowHandle), column, GetRowCellValue(rowHandle, column), RepositoryItemFor(rowHandle, column));

        public string GetRowCellDisplayText(int rowHandle, string fieldName) => GetRowCellDisplayText(rowHandle, Columns.ColumnByFieldName(fieldName));

        /// <summary>The repository item a cell is drawn and edited with.</summary>
        internal virtual RepositoryItem RepositoryItemFor(int rowHandle, GridColumn column) => column.RealColumnEdit;

        /// <summary>The text a cell shows: the column's DisplayFormat when it sets one, else the editor's, then CustomColumnDisplayText.</summary>
        internal string GetDisplayText(int listSourceRowIndex, GridColumn column, object value, RepositoryItem item)
        {
            string text;
            if (column.DisplayFormat.FormatType != Utils.FormatType.None && !string.IsNullOrEmpty(column.DisplayFormat.FormatString) && !FilterNode.IsNull(value))
                text = column.DisplayFormat.GetDisplayText(value);
            else
                text = (item ?? defaultTextEdit).GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(column, listSourceRowIndex, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        internal string GetListDisplayText(int listIndex, GridColumn column)
        {
            var value = GetFieldValue(listIndex < ListCount ? list[listIndex] : null, column.FieldName);
            return GetDisplayText(listIndex, column, value, column.RealColumnEdit);
        }

        /// <summary>
        /// No CellValueChanged is raised here, unlike DevExpress, which raises it for a value set
        /// through SetRowCellValue. A value that cannot be converted to the property's type is
        /// dropped without any exception.
        /// </summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null) return;
            var property = Property(column.FieldName, row);
            if (property == null || property.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object converted = value;
            if (value != null && !(value is DBNull) && !type.IsInstanceOfType(value))
            {
                try { converted = type.IsEnum ? Enum.ToObject(type, value) : Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture); }
                catch (Exception ex) when (ex is InvalidCastException || ex is FormatException || ex is OverflowException || ex is ArgumentException) { return; }
            }
            if (converted == null && row is DataRowView) converted = DBNull.Value;
            property.SetValue(row, converted);
            if (row is DataRowView view && view.IsEdit) view.EndEdit();
            if (observedList == null) RefreshRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) => SetRowCellValue(rowHandle, Columns.ColumnByFieldName(fieldName), value);

        public virtual void RefreshRow(int rowHandle) => Invalidate();

        public override void RefreshData()
        {
            // A data source that is no list was copied when bound: it is read again.
            var source = GridControl?.DataSource;
            if (source != null && !(source is IList) && !(source is IListSource))
            {
                OnGridDataSourceChanged();
                return;
            }
            RebuildRows();
        }

        public void BeginDataUpdate()
        {
            dataUpdateCount++;
            BeginUpdate();
        }

        public void EndDataUpdate()
        {
            if (dataUpdateCount > 0 && --dataUpdateCount == 0 && rowsPending) RebuildRows();
            EndUpdate();
        }

        /// <summary>Filters and sorts the list's rows again, keeping the focused and selected rows.</summary>
        internal void RebuildRows()
        {
            if (dataUpdateCount > 0) { rowsPending = true; return; }
            rowsPending = false;
            var oldCount = RowCount;
            var oldFocusedHandle = focusedRowHandle;
            IEnumerable<int> indices = Enumerable.Range(0, ListCount);
            var filter = ActiveFilterNode();
            if (filter != null) indices = indices.Where(i => filter.IsTrue(name => FilterFieldValue(i, name)));
            if (!string.IsNullOrEmpty(findFilterText))
            {
                var shown = VisibleOrder.ToArray();
                indices = indices.Where(i => shown.Any(c => GetListDisplayText(i, c).IndexOf(findFilterText, StringComparison.CurrentCultureIgnoreCase) >= 0));
            }
            var result = indices.ToList();
            var sorts = SortInfo.Where(s => s.SortOrder != ColumnSortOrder.None && Columns.IndexOf(s.Column) >= 0).ToArray();
            if (sorts.Length > 0)
            {
                var keys = result.ToDictionary(i => i, i => sorts.Select(s => SortKey(i, s.Column)).ToArray());
                result.Sort((a, b) =>
                {
                    for (int k = 0; k < sorts.Length; k++)
                    {
                        var c = CompareValues(keys[a][k], keys[b][k]);
                        if (c != 0) return sorts[k].SortOrder == ColumnSortOrder.Descending ? -c : c;
                    }
                    return a.CompareTo(b);
                });
            }
            rows = result;
            var keysAlive = new HashSet<object>(rows.Select(i => RowKey(list[i])));
            var selectionLost = selectedKeys.RemoveWhere(k => !keysAlive.Contains(k)) > 0;
            OnRowsChanged(true);
            // The focus stays on its row where the row is still shown, else on the same handle.
            int newFocus = GridControl.InvalidRowHandle;
            if (focusedKey != null) newFocus = HandleOfKey(focusedKey);
            bool focusKept = newFocus != GridControl.InvalidRowHandle;
            if (newFocus == GridControl.InvalidRowHandle && rows.Count > 0)
                newFocus = oldFocusedHandle >= 0 ? Math.Min(oldFocusedHandle, rows.Count - 1) : 0;
            // With multiple selection, a row that takes the focus with the data (the first row of new data)
            // is selected too when no row is, as the focused row is shown selected; so before FocusedRowChanged.
            var selectFocus = IsMultiSelect && !focusKept && selectedKeys.Count == 0 && IsDataRow(newFocus) && selectedKeys.Add(RowKey(GetRow(newFocus)));
            SetFocusedRowCore(newFocus, true);
            if (selectFocus) OnSelectionChangedCore(CollectionChangeAction.Add, newFocus);
            else if (selectionLost) OnSelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
            if (RowCount != oldCount) RaiseRowCountChanged();
        }

        FilterNode ActiveFilterNode()
        {
            if (!activeFilterEnabled || string.IsNullOrWhiteSpace(activeFilterString)) return null;
            try { return FilterNode.Parse(activeFilterString); }
            catch (FormatException ex)
            {
                Trace.TraceWarning(ex.Message);
                return null;
            }
        }

        object FilterFieldValue(int listIndex, string fieldName)
        {
            var column = Columns.ColumnByFieldName(fieldName);
            if (column != null && column.FilterMode == ColumnFilterMode.DisplayText) return GetListDisplayText(listIndex, column);
            return GetFieldValue(list[listIndex], fieldName);
        }

        object SortKey(int listIndex, GridColumn column) =>
            column.SortMode == ColumnSortMode.DisplayText ? GetListDisplayText(listIndex, column) : GetFieldValue(list[listIndex], column.FieldName);

        internal static int CompareValues(object a, object b)
        {
            var nullA = FilterNode.IsNull(a);
            var nullB = FilterNode.IsNull(b);
            if (nullA || nullB) return nullA == nullB ? 0 : nullA ? -1 : 1;
            if (a is string sa && b is string sb) return string.Compare(sa, sb, StringComparison.CurrentCultureIgnoreCase);
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return FilterNode.Compare(a, b) ?? string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Called after the rows were filtered and sorted again (<paramref name="structure"/>) or only changed values.</summary>
        internal virtual void OnRowsChanged(bool structure) => Invalidate();

        static object RowKey(object row) => row is DataRowView view ? view.Row : row;

        int HandleOfKey(object key)
        {
            for (int h = 0; h < rows.Count; h++)
                if (Equals(RowKey(list[rows[h]]), key)) return h;
            return GridControl.InvalidRowHandle;
        }

        // ---- filtering ----

        public string ActiveFilterString
        {
            get => activeFilterString;
            set
            {
                value = value ?? string.Empty;
                if (activeFilterString == value) return;
                activeFilterString = value;
                RebuildRows();
            }
        }

        public bool ActiveFilterEnabled
        {
            get => activeFilterEnabled;
            set
            {
                if (activeFilterEnabled == value) return;
                activeFilterEnabled = value;
                RebuildRows();
            }
        }

        /// <summary>The text the find panel searches the shown columns for.</summary>
        internal string FindFilterText
        {
            get => findFilterText;
            set
            {
                value = value ?? string.Empty;
                if (findFilterText == value) return;
                findFilterText = value;
                RebuildRows();
            }
        }

        /// <summary>Shows the find panel above the view.</summary>
        internal void ShowFindPanel()
        {
            // FindFilterText, ShowFindPanel and HideFindPanel are internal in this stub but public
            // in DevExpress, so only this assembly can open the find panel or set its text.
            if (GridControl == null) return;
            if (findPanel == null || findPanel.IsDisposed)
            {
                findPanel = CreateFindPanel(OptionsFind);
                findPanel.Dock = DockStyle.Top;
                GridControl.Controls.Add(findPanel);
                findPanel.BringToFront();
                GridControl.ArrangeViewControls();
            }
            findPanel.Visible = true;
            findPanel.FocusFindEdit();
        }

        internal void HideFindPanel()
        {
            if (findPanel == null || OptionsFind.AlwaysVisible) return;
            findPanel.Visible = false;
            FindFilterText = string.Empty;
            Focus();
        }

        /// <summary>Makes the find panel; a derived view may give its own.</summary>
        protected virtual FindControl CreateFindPanel(object findPanelProperties) => new FindControl(this, findPanelProperties);

        internal void OnOptionsFindChanged()
        {
            if (OptionsFind.AlwaysVisible) ShowFindPanel();
            else if (findPanel != null && findPanel.Visible && string.IsNullOrEmpty(findFilterText)) findPanel.Visible = false;
        }

        internal void OnShownInGrid()
        {
            if (OptionsFind.AlwaysVisible) ShowFindPanel();
            else if (findPanel != null) findPanel.Visible = false;
        }

        internal void OnHiddenInGrid()
        {
            if (findPanel != null) findPanel.Visible = false;
        }

        // ---- focus and selection ----

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (!IsValidRowHandle(value)) value = RowCount > 0 && value >= RowCount ? GetVisibleRowHandle(RowCount - 1) : focusedRowHandle;
                if (value == focusedRowHandle) return;
                if (IsMultiSelect)
                {
                    var before = selectedKeys.Count;
                    selectedKeys.Clear();
                    if (IsDataRow(value)) selectedKeys.Add(RowKey(GetRow(value)));
                    if (before > 0 || selectedKeys.Count > 0) OnSelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
                }
                SetFocusedRowCore(value, false);
            }
        }

        public virtual GridColumn FocusedColumn { get; set; }

        /// <summary>Moves the focus, raising FocusedRowChanged when it changed.</summary>
        internal void SetFocusedRowCore(int handle, bool fromRebuild)
        {
            var previous = focusedRowHandle;
            var previousKey = focusedKey;
            focusedRowHandle = handle;
            focusedKey = IsDataRow(handle) ? RowKey(GetRow(handle)) : null;
            OnFocusedRowMoved(previous, handle);
            if (previous != handle || (!fromRebuild && !Equals(previousKey, focusedKey)) || (fromRebuild && !Equals(previousKey, focusedKey) && focusedKey != null))
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, handle));
        }

        /// <summary>Lets the view's control follow the focus.</summary>
        internal virtual void OnFocusedRowMoved(int previous, int current) => Invalidate();

        /// <summary>
        /// MoveFirst, MoveLast, MoveNext and MovePrev are internal here but public in DevExpress.
        /// </summary>
        internal void MoveFirst() { if (RowCount > 0) FocusedRowHandle = GetVisibleRowHandle(0); }
        internal void MoveLast() { if (RowCount > 0) FocusedRowHandle = GetVisibleRowHandle(RowCount - 1); }
        internal void MoveNext() { var i = GetVisibleIndex(focusedRowHandle); if (i + 1 < RowCount) FocusedRowHandle = GetVisibleRowHandle(i + 1); }
        internal void MovePrev() { var i = GetVisibleIndex(focusedRowHandle); if (i > 0) FocusedRowHandle = GetVisibleRowHandle(i - 1); }

        /// <summary>True when several rows can be selected at once.</summary>
        internal virtual bool IsMultiSelect => false;

        internal bool IsRowSelected(int rowHandle) =>
            IsMultiSelect ? IsDataRow(rowHandle) && selectedKeys.Contains(RowKey(GetRow(rowHandle))) : rowHandle == focusedRowHandle && IsValidRowHandle(rowHandle);

        /// <summary>The handles of the selected rows in the order they are shown (the focused row when only one can be selected).</summary>
        public int[] GetSelectedRows()
        {
            if (!IsMultiSelect) return IsValidRowHandle(focusedRowHandle) ? new[] { focusedRowHandle } : new int[0];
            var result = new List<int>();
            for (int h = 0; h < rows.Count; h++)
                if (selectedKeys.Contains(RowKey(list[rows[h]]))) result.Add(h);
            return result.OrderBy(GetVisibleIndex).ToArray();
        }

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>The list items of the selected rows, in the order shown.</summary>
        public object GetSelectedData() => new ArrayList(GetSelectedRows().Select(GetRow).Where(r => r != null).ToList());

        public void SelectRow(int rowHandle)
        {
            if (!IsMultiSelect || !IsDataRow(rowHandle)) return;
            if (selectedKeys.Add(RowKey(GetRow(rowHandle)))) OnSelectionChangedCore(CollectionChangeAction.Add, rowHandle);
        }

        internal void SelectFocusedRowIfNone()
        {
            if (selectedKeys.Count == 0) SelectRow(focusedRowHandle);
        }

        internal void UnselectRow(int rowHandle)
        {
            if (!IsMultiSelect || !IsDataRow(rowHandle)) return;
            if (selectedKeys.Remove(RowKey(GetRow(rowHandle)))) OnSelectionChangedCore(CollectionChangeAction.Remove, rowHandle);
        }

        /// <summary>
        /// SelectAll, ClearSelection and UnselectRow are internal in this stub but public in
        /// DevExpress, so outside code can only select rows through SelectRow or FocusedRowHandle.
        /// </summary>
        internal void SelectAll()
        {
            if (!IsMultiSelect) return;
            foreach (var index in rows) selectedKeys.Add(RowKey(list[index]));
            OnSelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        internal void ClearSelection()
        {
            if (selectedKeys.Count == 0) return;
            selectedKeys.Clear();
            OnSelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        /// <summary>Replaces the selection with <paramref name="handles"/> (the view's control reports what the user selected).</summary>
        internal void SetSelectionFromControl(IEnumerable<int> handles)
        {
            var keys = new HashSet<object>(handles.Where(IsDataRow).Select(h => RowKey(GetRow(h))));
            if (keys.SetEquals(selectedKeys)) return;
            selectedKeys.Clear();
            selectedKeys.UnionWith(keys);
            OnSelectionChangedCore(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        void OnSelectionChangedCore(CollectionChangeAction action, int rowHandle)
        {
            OnSelectionChangedInView();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, rowHandle));
        }

        /// <summary>Lets the view's control show the new selection.</summary>
        internal virtual void OnSelectionChangedInView() => Invalidate();

        // ---- columns ----

        internal List<GridColumn> VisibleOrder
        {
            get
            {
                if (visibleDirty && !IsUpdateLocked) NormalizeVisible();
                return visibleDirty
                    ? Columns.Where(c => c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ThenBy(c => c.visibleStamp).ToList()
                    : visibleOrder;
            }
        }

        void NormalizeVisible()
        {
            visibleOrder = Columns.Where(c => c.visibleIndex >= 0).OrderBy(c => c.visibleIndex).ThenBy(c => c.visibleStamp).ToList();
            Renumber();
            visibleDirty = false;
        }

        void Renumber()
        {
            foreach (var column in Columns) column.visibleIndex = -1;
            for (int i = 0; i < visibleOrder.Count; i++) visibleOrder[i].visibleIndex = i;
        }

        internal void SetVisibleIndex(GridColumn column, int index)
        {
            if (index < 0) index = -1;
            if (IsUpdateLocked)
            {
                column.visibleIndex = index;
                column.visibleStamp = ++visibleStamp;
                visibleDirty = true;
                LayoutChanged();
                return;
            }
            if (visibleDirty) NormalizeVisible();
            var was = visibleOrder.IndexOf(column);
            if (was == index || (index >= visibleOrder.Count && was == visibleOrder.Count - 1 && was >= 0)) return;
            visibleOrder.Remove(column);
            if (index >= 0) visibleOrder.Insert(Math.Min(index, visibleOrder.Count), column);
            Renumber();
            OnVisibleColumnsChanged();
            LayoutChanged();
        }

        /// <summary>Called when columns were shown, hidden or moved.</summary>
        internal virtual void OnVisibleColumnsChanged()
        {
            if (!string.IsNullOrEmpty(findFilterText)) RebuildRows();
        }

        internal void OnColumnAdded(GridColumn column)
        {
            column.View = this;
            if (column.visibleIndex >= 0)
            {
                if (IsUpdateLocked)
                {
                    column.visibleStamp = ++visibleStamp;
                    visibleDirty = true;
                }
                else
                {
                    if (visibleDirty) NormalizeVisible();
                    visibleOrder.Insert(Math.Min(column.visibleIndex, visibleOrder.Count), column);
                    Renumber();
                }
            }
            if (column.pendingGroupIndex >= 0) { var g = column.pendingGroupIndex; column.pendingGroupIndex = -1; SortInfo.SetGroupIndex(column, g); }
            if (column.pendingSortOrder != ColumnSortOrder.None) { var s = column.pendingSortOrder; column.pendingSortOrder = ColumnSortOrder.None; SortInfo.SetSortOrder(column, s); }
            LayoutChanged();
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            visibleOrder.Remove(column);
            if (!visibleDirty) Renumber();
            column.visibleIndex = -1;
            SortInfo.Remove(column);
            if (FocusedColumn == column) FocusedColumn = null;
            column.View = null;
            LayoutChanged();
        }

        internal virtual void OnColumnChanged(GridColumn column, ColumnChange change)
        {
            if (change == ColumnChange.Data)
            {
                propertyCache.Remove(column.FieldName);
                RebuildRows();
            }
            if (change == ColumnChange.Appearance) Invalidate();
            else LayoutChanged();
        }

        internal virtual void OnColumnWidthChanged(GridColumn column) => LayoutChanged();

        internal void OnSortInfoChanged()
        {
            RebuildRows();
            LayoutChanged();
        }

        /// <summary>
        /// The shown columns' captions and, for each data row in the order shown (only the selected ones
        /// when <paramref name="selectedOnly"/>), its cells' display texts: what printing and export write.
        /// </summary>
        internal List<string[]> GetPrintTable(bool selectedOnly)
        {
            var columns = VisibleOrder.ToArray();
            var table = new List<string[]> { columns.Select(c => c.Caption).ToArray() };
            var handles = selectedOnly ? GetSelectedRows().Where(IsDataRow) : Enumerable.Range(0, DataRowCount);
            foreach (var handle in handles) table.Add(columns.Select(c => GetRowCellDisplayText(handle, c)).ToArray());
            return table;
        }

        // ---- view info ----

        /// <summary>The view's measured layout (a GridViewInfo or LayoutViewInfo).</summary>
        public abstract BaseViewInfo GetViewInfo();

        protected override void Dispose(bool disposing)
        {
            if (disposing && observedList != null) observedList.ListChanged -= OnListChanged;
            if (disposing && observedCollection != null) observedCollection.CollectionChanged -= OnCollectionChanged;
            base.Dispose(disposing);
        }
    }
}
