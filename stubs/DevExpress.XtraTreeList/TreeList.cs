// Stand-in for DevExpress.XtraTreeList.TreeList (DevExpress is served by no registry), on
// System.Windows.Forms: a control that shows the records of its DataSource (a DataTable, a list, an
// IListSource) as a tree of nodes built from KeyFieldName/ParentFieldName (a record whose parent value
// is RootValue, null or no record's key is a root), in columns, with check boxes bound to
// CheckBoxFieldName, sorting, in-place editors, drag and drop of nodes and the events the GUI handles.
// This file holds the data side; TreeList.Painting.cs draws it and TreeList.Input.cs handles input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : BaseControl, ISupportInitialize
    {
        object dataSource, rootValue = 0;
        string keyFieldName = "ID", parentFieldName = "ParentID", checkBoxFieldName = string.Empty;
        IList list;
        IBindingList bindingList;
        PropertyDescriptorCollection properties;
        readonly List<TreeListNode> allNodes = new List<TreeListNode>();
        readonly Dictionary<Type, RepositoryItem> defaultEditors = new Dictionary<Type, RepositoryItem>();
        TreeListNode focusedNode;
        TreeListColumn focusedColumn;
        int updateLock;
        bool initializing, loadPending, writingData, focusNotifyPending;
        TreeListNode focusNotifyOld;

        public TreeList()
        {
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            RepositoryItems = new RepositoryItemCollection();
            Appearance = new TreeListAppearanceCollection();
            foreach (var appearance in Appearance.All) appearance.Changed += (s, e) => LayoutChanged();
            OptionsBehavior.Changed += OnOptionsChanged;
            OptionsCustomization.Changed += OnOptionsChanged;
            OptionsDragAndDrop.Changed += OnOptionsChanged;
            OptionsMenu.Changed += OnOptionsChanged;
            OptionsNavigation.Changed += OnOptionsChanged;
            OptionsSelection.Changed += OnOptionsChanged;
            OptionsView.Changed += OnOptionsChanged;
            SetStyle(ControlStyles.Selectable | ControlStyles.UserPaint, true);
            TabStop = true;
            BackColor = SystemColors.Window;
            InitScrollBars();
        }

        #region Options, appearance, events

        public TreeListAppearanceCollection Appearance { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsCustomization OptionsCustomization { get; } = new TreeListOptionsCustomization();
        public TreeListOptionsDragAndDrop OptionsDragAndDrop { get; } = new TreeListOptionsDragAndDrop();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListOptionsNavigation OptionsNavigation { get; } = new TreeListOptionsNavigation();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }

        /// <summary>Editors the designer created for the columns; kept so that they live as long as the tree list.</summary>
        public RepositoryItemCollection RepositoryItems { get; }

        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public LineStyle TreeLineStyle
        {
            get => treeLineStyle;
            set { treeLineStyle = value; Invalidate(); }
        }
        LineStyle treeLineStyle = LineStyle.Percent50;

        public TreeListState State { get; private set; }

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CompareNodeValuesEventHandler CompareNodeValues;
        public event CustomDrawNodeCheckBoxEventHandler CustomDrawNodeCheckBox;
        public event GetCustomNodeCellEditEventHandler CustomNodeCellEdit;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event CancelEventHandler ShowingEditor;
        public event BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event EventHandler ShowCustomizationForm;

        void OnOptionsChanged(object sender, BaseOptionChangedEventArgs e)
        {
            if (sender == OptionsDragAndDrop) AllowDrop = OptionsDragAndDrop.DragNodesMode != DragNodesMode.None;
            if (sender == OptionsBehavior && e.Name == nameof(TreeListOptionsBehavior.PopulateServiceColumns)) return;
            LayoutChanged();
        }

        #endregion

        #region ISupportInitialize, BeginUpdate/EndUpdate

        public void BeginInit() => initializing = true;

        public void EndInit()
        {
            initializing = false;
            if (loadPending) LoadData();
        }

        public void BeginUpdate() => updateLock++;

        public void EndUpdate()
        {
            if (updateLock > 0 && --updateLock == 0) LayoutChanged();
        }

        #endregion

        #region Data source

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (dataSource == value) return;
                dataSource = value;
                LoadData();
            }
        }

        public string KeyFieldName { get => keyFieldName; set { keyFieldName = value ?? string.Empty; LoadData(); } }
        public string ParentFieldName { get => parentFieldName; set { parentFieldName = value ?? string.Empty; LoadData(); } }

        /// <summary>The parent value of root records (records whose parent value is null or matches no key are roots too).</summary>
        public object RootValue { get => rootValue; set { rootValue = value; LoadData(); } }

        /// <summary>The field (bool, bool?, CheckState) that holds each node's check box state.</summary>
        public string CheckBoxFieldName { get => checkBoxFieldName; set { checkBoxFieldName = value ?? string.Empty; LoadData(); } }

        /// <summary>Re-reads the data source, keeping the focused node and the open nodes.</summary>
        public void RefreshDataSource() => LoadData();

        PropertyDescriptor FindProperty(string field) =>
            string.IsNullOrEmpty(field) || properties == null ? null : properties.Find(field, false) ?? properties.Find(field, true);

        static object Identity(object record) => record is DataRowView view ? view.Row : record;

        /// <summary>The key of a record, or null for the row of a DataTable that was just removed or deleted (its values can no longer be read).</summary>
        static object LiveKey(PropertyDescriptor keyProperty, object record) =>
            record is DataRowView view && (view.Row.RowState == DataRowState.Detached || view.Row.RowState == DataRowState.Deleted) ? null : keyProperty?.GetValue(record);

        object GetKey(TreeListNode node) => node.Record == null ? null : FindProperty(keyFieldName)?.GetValue(node.Record);

        void LoadData()
        {
            if (initializing) { loadPending = true; return; }
            loadPending = false;
            HideEditor();

            // What to restore: open nodes and focus, by record (or by key when the record is new).
            var keyProperty = FindProperty(keyFieldName);
            var expanded = new HashSet<object>();
            foreach (var node in allNodes.Where(n => n.Expanded))
            {
                expanded.Add(Identity(node.Record));
                var key = LiveKey(keyProperty, node.Record);
                if (key != null) expanded.Add(key);
            }
            var oldFocus = focusedNode;
            var oldFocusRecord = oldFocus == null ? null : Identity(oldFocus.Record);
            var oldFocusKey = oldFocus == null ? null : LiveKey(keyProperty, oldFocus.Record);
            var oldFocusId = oldFocus?.Id ?? -1;

            if (bindingList != null) bindingList.ListChanged -= OnListChanged;
            list = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            bindingList = list as IBindingList;
            if (bindingList != null) bindingList.ListChanged += OnListChanged;
            properties = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            if (list != null && Columns.Count == 0) PopulateColumns();

            BuildNodes();
            foreach (var node in allNodes)
            {
                var key = GetKey(node);
                if (expanded.Contains(Identity(node.Record)) || (key != null && expanded.Contains(key))) node.SetExpandedCore(true);
            }
            SortNodes();

            TreeListNode newFocus = null;
            if (oldFocus != null)
                newFocus = allNodes.FirstOrDefault(n => Equals(Identity(n.Record), oldFocusRecord))
                    ?? (oldFocusKey != null ? allNodes.FirstOrDefault(n => Equals(GetKey(n), oldFocusKey)) : null)
                    ?? allNodes.FirstOrDefault(n => n.Id == oldFocusId);
            if (newFocus == null && Nodes.Count > 0) newFocus = Nodes[0];
            focusedNode = newFocus;
            if (focusedColumn == null || focusedColumn.TreeList != this || !focusedColumn.Visible) focusedColumn = VisibleColumns.FirstOrDefault();
            if (newFocus != oldFocus || (newFocus != null && oldFocus != null && newFocus.Record != oldFocus.Record)) NotifyFocusChangedLater(oldFocus);
            LayoutChanged();
        }

        /// <summary>Tells FocusedNodeChanged about a focus that a data load moved, after the code that set the data source has finished.</summary>
        void NotifyFocusChangedLater(TreeListNode oldNode)
        {
            if (!focusNotifyPending) focusNotifyOld = oldNode;
            focusNotifyPending = true;
            if (IsHandleCreated) BeginInvoke(new Action(RaisePendingFocusChanged));
        }

        void RaisePendingFocusChanged()
        {
            if (!focusNotifyPending) return;
            focusNotifyPending = false;
            var old = focusNotifyOld;
            focusNotifyOld = null;
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, focusedNode));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (focusNotifyPending) BeginInvoke(new Action(RaisePendingFocusChanged));
        }

        void PopulateColumns()
        {
            var index = 0;
            foreach (PropertyDescriptor property in properties)
            {
                if (!property.IsBrowsable) continue;
                if (!OptionsBehavior.PopulateServiceColumns && (property.Name == keyFieldName || property.Name == parentFieldName)) continue;
                var column = new TreeListColumn { Name = "col" + property.Name, Caption = property.DisplayName, FieldName = property.Name };
                Columns.Add(column);
                column.VisibleIndex = index++;
            }
        }

        void BuildNodes()
        {
            allNodes.Clear();
            Nodes.ClearCore();
            if (list == null) return;
            for (var i = 0; i < list.Count; i++) allNodes.Add(new TreeListNode(this, i, list[i]));

            var keyProperty = FindProperty(keyFieldName);
            var parentProperty = FindProperty(parentFieldName);
            var parents = new Dictionary<TreeListNode, TreeListNode>();
            if (keyProperty != null && parentProperty != null)
            {
                var byKey = new Dictionary<object, TreeListNode>();
                foreach (var node in allNodes)
                {
                    var key = keyProperty.GetValue(node.Record);
                    if (key != null && !(key is DBNull) && !byKey.ContainsKey(key)) byKey[key] = node;
                }
                foreach (var node in allNodes)
                {
                    var parentValue = parentProperty.GetValue(node.Record);
                    if (parentValue == null || parentValue is DBNull || Equals(parentValue, rootValue)) continue;
                    if (!byKey.TryGetValue(parentValue, out var parent)) continue;
                    // A parent chain that leads back to the node would be a cycle: the node stays a root.
                    var cycle = false;
                    for (var p = parent; p != null; p = parents.TryGetValue(p, out var pp) ? pp : null)
                        if (p == node) { cycle = true; break; }
                    if (!cycle) parents[node] = parent;
                }
            }
            foreach (var node in allNodes)
            {
                if (parents.TryGetValue(node, out var parent)) parent.Nodes.AddCore(node);
                else Nodes.AddCore(node);
            }
            var checkProperty = FindProperty(checkBoxFieldName);
            if (checkProperty != null)
                foreach (var node in allNodes) node.SetCheckStateCore(InplaceCellPainter.ToCheckState(checkProperty.GetValue(node.Record)));
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (writingData) return;
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                var name = e.PropertyDescriptor?.Name;
                if (name != null && name != keyFieldName && name != parentFieldName && name != checkBoxFieldName && !IsSortField(name))
                {
                    Invalidate();
                    return;
                }
            }
            if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged
                || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted)
                properties = ListBindingHelper.GetListItemProperties(list);
            LoadData();
            if (e.ListChangedType == ListChangedType.ItemAdded && OptionsNavigation.AutoFocusNewNode)
            {
                var added = allNodes.FirstOrDefault(n => n.Id == e.NewIndex);
                if (added != null) FocusedNode = added;
            }
        }

        bool IsSortField(string field) => Columns.Any(c => c.SortOrder != SortOrder.None && c.FieldName == field);

        /// <summary>The record the node stands for (a DataRowView for a DataTable).</summary>
        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        /// <summary>The node whose key field holds <paramref name="keyID"/>, or null.</summary>
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            var keyProperty = FindProperty(keyFieldName);
            return keyProperty == null ? null : allNodes.FirstOrDefault(n => Equals(keyProperty.GetValue(n.Record), keyID));
        }

        internal TreeListColumn ResolveColumn(object column)
        {
            switch (column)
            {
                case TreeListColumn c: return c;
                case string name: return Columns[name];
                case int index when index >= 0 && index < Columns.Count: return Columns[index];
                default: return null;
            }
        }

        internal string ResolveField(object column) => column is string name ? name : ResolveColumn(column)?.FieldName;

        internal object GetNodeValue(TreeListNode node, string field)
        {
            var property = FindProperty(field);
            if (property == null || node.Record == null) return node.GetUnboundValue(field);
            var value = property.GetValue(node.Record);
            return value is DBNull ? null : value;
        }

        internal void SetNodeValue(TreeListNode node, TreeListColumn column, string field, object value)
        {
            var property = FindProperty(field);
            if (property == null || node.Record == null) node.SetUnboundValue(field, value);
            else
            {
                if (property.IsReadOnly) return;
                WriteRecord(node.Record, property, value);
            }
            if (field == keyFieldName || field == parentFieldName || IsSortField(field)) LoadData();
            else Invalidate();
            if (column != null) CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
        }

        void WriteRecord(object record, PropertyDescriptor property, object value)
        {
            writingData = true;
            try
            {
                property.SetValue(record, ConvertValue(value, property.PropertyType, record is DataRowView));
                (record as IEditableObject)?.EndEdit();
            }
            finally { writingData = false; }
        }

        static object ConvertValue(object value, Type type, bool dataRow)
        {
            if (value == null || value is DBNull) return dataRow ? DBNull.Value : null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            var converter = TypeDescriptor.GetConverter(target);
            if (converter.CanConvertFrom(value.GetType())) return converter.ConvertFrom(null, System.Globalization.CultureInfo.CurrentCulture, value);
            return Convert.ChangeType(value, target, System.Globalization.CultureInfo.CurrentCulture);
        }

        internal string GetNodeDisplayText(TreeListNode node, TreeListColumn column, string field)
        {
            var value = GetNodeValue(node, field);
            var item = column == null ? null : GetCellEdit(node, column, value);
            var format = column != null && column.Format.FormatType != Utils.FormatType.None ? column.Format : item?.DisplayFormat;
            if (item != null) return item.GetDisplayText(format, value);
            return format != null ? format.GetDisplayText(value) : Convert.ToString(value) ?? string.Empty;
        }

        /// <summary>The repository item that shows and edits a cell: the column's, or one for the value's type, as CustomNodeCellEdit leaves it.</summary>
        internal RepositoryItem GetCellEdit(TreeListNode node, TreeListColumn column, object value)
        {
            var item = column.ColumnEdit ?? GetDefaultEditor(FindProperty(column.FieldName)?.PropertyType ?? value?.GetType());
            if (CustomNodeCellEdit != null)
            {
                var e = new GetCustomNodeCellEditEventArgs(node, column, item);
                CustomNodeCellEdit(this, e);
                item = e.RepositoryItem ?? item;
            }
            return item;
        }

        RepositoryItem GetDefaultEditor(Type type)
        {
            type = type == null ? typeof(string) : Nullable.GetUnderlyingType(type) ?? type;
            var key = type == typeof(bool) || type == typeof(CheckState) ? typeof(bool) : typeof(string);
            if (!defaultEditors.TryGetValue(key, out var item))
                defaultEditors[key] = item = key == typeof(bool) ? (RepositoryItem)new RepositoryItemCheckEdit() : new RepositoryItemTextEdit();
            return item;
        }

        #endregion

        #region Nodes: expansion, focus, sorting, check boxes

        public TreeListNode FocusedNode
        {
            get => focusedNode;
            set
            {
                if (value == focusedNode || (value != null && value.TreeList != this)) return;
                if (!CloseEditorCore()) return;
                var old = focusedNode;
                focusedNode = value;
                focusNotifyPending = false;
                if (value != null) MakeNodeVisible(value);
                Invalidate();
                FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, value));
            }
        }

        public TreeListColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (value == focusedColumn || (value != null && value.TreeList != this)) return;
                if (!CloseEditorCore()) return;
                var old = focusedColumn;
                focusedColumn = value;
                Invalidate();
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(old, value));
            }
        }

        /// <summary>The shown columns in their VisibleIndex order.</summary>
        public List<TreeListColumn> VisibleColumns =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();

        public void ExpandAll()
        {
            foreach (var node in allNodes) node.SetExpandedCore(node.HasChildren);
            LayoutChanged();
        }

        public void CollapseAll()
        {
            foreach (var node in allNodes) node.SetExpandedCore(false);
            if (focusedNode != null && focusedNode.ParentNode != null)
            {
                var root = focusedNode;
                while (root.ParentNode != null) root = root.ParentNode;
                FocusedNode = root;
            }
            LayoutChanged();
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            // Closing a node that holds the focus moves the focus to it.
            if (!node.Expanded && focusedNode != null && focusedNode != node && node.Contains(focusedNode)) FocusedNode = node;
            LayoutChanged();
        }

        /// <summary>Opens the node's parents and scrolls it into view.</summary>
        void MakeNodeVisible(TreeListNode node)
        {
            var changed = false;
            for (var p = node.ParentNode; p != null; p = p.ParentNode)
                if (!p.Expanded) { p.SetExpandedCore(true); changed = true; }
            if (changed) LayoutChanged();
            ScrollIntoView(node);
        }

        internal void OnSortChanged()
        {
            SortNodes();
            LayoutChanged();
        }

        void SortNodes()
        {
            // Only the first column in Columns that has a sort order sorts the nodes in this stub,
            // unlike DevExpress, which sorts by every sorted column in their SortIndex order.
            var sortColumn = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (sortColumn == null || allNodes.Count == 0) return;
            Nodes.Sort(new NodeComparer(this, sortColumn));
        }

        sealed class NodeComparer : IComparer<TreeListNode>
        {
            readonly TreeList owner;
            readonly TreeListColumn column;

            public NodeComparer(TreeList owner, TreeListColumn column)
            {
                this.owner = owner;
                this.column = column;
            }

            public int Compare(TreeListNode x, TreeListNode y)
            {
                var v1 = owner.GetNodeValue(x, column.FieldName);
                var v2 = owner.GetNodeValue(y, column.FieldName);
                int result;
                if (column.SortMode == ColumnSortMode.DisplayText)
                    result = string.Compare(owner.GetNodeDisplayText(x, column, column.FieldName), owner.GetNodeDisplayText(y, column, column.FieldName), StringComparison.CurrentCulture);
                else
                    result = v1 == null ? (v2 == null ? 0 : -1) : v2 == null ? 1 : v1 is IComparable c && v1.GetType() == v2.GetType() ? c.CompareTo(v2) : string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture);
                if (column.SortMode == ColumnSortMode.Custom && owner.CompareNodeValues != null)
                {
                    // The handler answers in ascending terms; like the built-in order, its result is turned round for descending.
                    var e = new CompareNodeValuesEventArgs(x, y, v1, v2, column, column.SortOrder, result);
                    owner.CompareNodeValues(owner, e);
                    result = e.Result;
                }
                return column.SortOrder == SortOrder.Descending ? -result : result;
            }
        }

        /// <summary>Sets a node's check box; a click (<paramref name="byUser"/>) asks BeforeCheckNode first and tells AfterCheckNode after.</summary>
        internal void SetNodeCheckState(TreeListNode node, CheckState state, bool byUser)
        {
            if (byUser)
            {
                var e = new CheckNodeEventArgs(node, node.CheckState, state);
                BeforeCheckNode?.Invoke(this, e);
                if (!e.CanCheck) return;
                state = e.State;
            }
            ApplyCheckState(node, state);
            if (OptionsBehavior.AllowRecursiveNodeChecking)
            {
                if (state != CheckState.Indeterminate) SetChildrenCheckState(node, state);
                for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                {
                    var children = parent.Nodes.Select(n => n.CheckState).Distinct().ToList();
                    ApplyCheckState(parent, children.Count == 1 ? children[0] : CheckState.Indeterminate);
                }
            }
            Invalidate();
            if (byUser) AfterCheckNode?.Invoke(this, new NodeEventArgs(node));
        }

        void SetChildrenCheckState(TreeListNode node, CheckState state)
        {
            foreach (var child in node.Nodes)
            {
                ApplyCheckState(child, state);
                SetChildrenCheckState(child, state);
            }
        }

        void ApplyCheckState(TreeListNode node, CheckState state)
        {
            if (node.CheckState == state) return;
            node.SetCheckStateCore(state);
            var property = FindProperty(checkBoxFieldName);
            if (property == null || node.Record == null || property.IsReadOnly) return;
            var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
            object value;
            if (type == typeof(CheckState)) value = state;
            else if (type == typeof(bool)) value = state == CheckState.Indeterminate ? (Nullable.GetUnderlyingType(property.PropertyType) != null ? null : (object)false) : state == CheckState.Checked;
            else value = (int)state;
            WriteRecord(node.Record, property, value);
        }

        /// <summary>The state a click moves a check box to.</summary>
        CheckState NextCheckState(CheckState state)
        {
            switch (state)
            {
                case CheckState.Unchecked: return CheckState.Checked;
                case CheckState.Checked: return OptionsBehavior.AllowIndeterminateCheckState ? CheckState.Indeterminate : CheckState.Unchecked;
                default: return CheckState.Unchecked;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (bindingList != null) bindingList.ListChanged -= OnListChanged;
                HideEditor();
                customizationForm?.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
}
