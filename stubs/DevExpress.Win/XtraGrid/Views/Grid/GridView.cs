// Stand-in for DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is served by no registry): a table view
// drawn by a DataGridView (GridViewControl). It shows the view's rows in its visible columns, groups them
// by the first SortInfo.GroupCount columns (group rows have negative handles and start collapsed, as in
// DevExpress), and raises the grid events while it draws and is clicked: RowCellStyle, CustomDrawCell,
// CustomDrawRowIndicator, CustomDrawEmptyForeground, CustomRowCellEdit, CalcRowHeight, RowCellClick,
// RowClick, PopupMenuShowing (column and group panel menus built from GridStringId items), the column
// events and ShowCustomizationForm for its column chooser. Editable cells open their repository item's
// editor in place (ShowEditor, a click); check boxes toggle and editor buttons raise ButtonClick.
// Its layout (columns, widths, order, sorting, grouping) is saved to and read from XML.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid.Customization;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : ColumnView
    {
        GridViewControl control;
        int indicatorWidth = -1, fixedLineWidth = 2, previewIndent = -1;
        DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;
        BorderStyles borderStyle = BorderStyles.Default;
        ScrollVisibility vertScrollVisibility = ScrollVisibility.Auto;
        string previewFieldName = string.Empty;
        GridColumn focusedColumn;

        // Group rows: handle -1 - i for groups[i]; rows shown in display order.
        readonly List<GroupRow> groups = new List<GroupRow>();
        readonly Dictionary<string, bool> expandedGroups = new Dictionary<string, bool>();
        List<int> display = new List<int>();
        Dictionary<int, int> visibleIndexOfHandle = new Dictionary<int, int>();

        sealed class GroupRow
        {
            public int Handle, Level, ChildDataCount;
            public GridColumn Column;
            public object Value;
            public GroupRow Parent;
            public string Key;
            public readonly List<int> Children = new List<int>(); // group or data handles
            public bool Expanded;
        }

        public GridView()
        {
            OptionsBehavior = new GridOptionsBehavior { View = this };
            OptionsClipboard = new GridOptionsClipboard { View = this };
            OptionsCustomization = new GridOptionsCustomization { View = this };
            OptionsFilter = new GridOptionsFilter { View = this };
            OptionsHint = new GridOptionsHint { View = this };
            OptionsMenu = new GridOptionsMenu { View = this };
            OptionsNavigation = new GridOptionsNavigation { View = this };
            OptionsPrint = new GridOptionsPrint { View = this };
            OptionsSelection = new GridOptionsSelection { View = this };
            OptionsView = new GridOptionsView { View = this };
            Appearance = new GridViewAppearances(() => Invalidate());
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        protected override string ViewName => "GridView";

        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsClipboard OptionsClipboard { get; }
        public GridOptionsCustomization OptionsCustomization { get; }
        public GridOptionsFilter OptionsFilter { get; }
        public GridOptionsHint OptionsHint { get; }
        public GridOptionsMenu OptionsMenu { get; }
        public GridOptionsNavigation OptionsNavigation { get; }
        public GridOptionsPrint OptionsPrint { get; }
        public GridOptionsSelection OptionsSelection { get; }
        public GridOptionsView OptionsView { get; }
        public GridViewAppearances Appearance { get; }

        internal GridViewControl GridViewControl
        {
            get
            {
                if (control == null)
                {
                    control = new GridViewControl(this);
                    HasViewControl = true;
                }
                return control;
            }
        }

        internal override Control ViewControl => GridViewControl;

        internal void OnOptionsChanged() => LayoutChanged();

        internal override void UpdateLayout()
        {
            if (control != null) control.UpdateFromView();
        }

        // ---- settings ----

        /// <summary>Width of the row indicator; -1 for the default.</summary>
        public int IndicatorWidth { get => indicatorWidth; set { indicatorWidth = value; LayoutChanged(); } }
        public int FixedLineWidth { get => fixedLineWidth; set => fixedLineWidth = value; }
        public DrawFocusRectStyle FocusRectStyle { get => focusRectStyle; set { focusRectStyle = value; Invalidate(); } }
        public BorderStyles BorderStyle { get => borderStyle; set { borderStyle = value; LayoutChanged(); } }
        public ScrollVisibility VertScrollVisibility { get => vertScrollVisibility; set { vertScrollVisibility = value; LayoutChanged(); } }

        /// <summary>The field whose text the preview line under each row shows (OptionsView.ShowPreview).</summary>
        public string PreviewFieldName { get => previewFieldName; set { previewFieldName = value ?? string.Empty; LayoutChanged(); } }
        public int PreviewIndent { get => previewIndent; set { previewIndent = value; Invalidate(); } }

        /// <summary>The visible index of the first row on screen.</summary>
        public int TopRowIndex
        {
            get => control?.TopRowIndex ?? 0;
            set => GridViewControl.TopRowIndex = value;
        }

        public override GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (focusedColumn == value) return;
                focusedColumn = value;
                control?.OnFocusedColumnSet();
            }
        }

        internal override bool IsMultiSelect => OptionsSelection.MultiSelect;

        // ---- events ----

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellClickEventHandler RowCellClick;
        public event RowClickEventHandler RowClick;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event RowHeightEventHandler CalcRowHeight;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler ShowCustomizationForm;
        public event EventHandler ColumnPositionChanged;
        /// <summary>
        /// DevExpress declares ColumnWidthChanged with ColumnEventHandler and DragObjectDrop with
        /// DragObjectDropEventHandler. Here both are plain EventHandler, and ColumnWidthChanged
        /// passes the column as its sender with empty arguments.
        /// </summary>
        public event EventHandler ColumnWidthChanged;
        public event EventHandler DragObjectDrop;

        internal bool HasCalcRowHeight => CalcRowHeight != null;
        internal bool HasCustomDrawEmptyForeground => CustomDrawEmptyForeground != null;

        internal int RaiseCalcRowHeight(int rowHandle, int height)
        {
            if (CalcRowHeight == null) return height;
            var e = new RowHeightEventArgs(rowHandle, height);
            CalcRowHeight(this, e);
            return e.RowHeight;
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) => CustomDrawCell?.Invoke(this, e);
        internal void RaiseCustomDrawRowIndicator(RowIndicatorCustomDrawEventArgs e) => CustomDrawRowIndicator?.Invoke(this, e);
        internal void RaiseCustomDrawEmptyForeground(CustomDrawEventArgs e) => CustomDrawEmptyForeground?.Invoke(this, e);
        internal void RaiseRowClick(RowClickEventArgs e) => RowClick?.Invoke(this, e);

        internal void RaiseColumnPositionChanged(GridColumn column, bool byUser)
        {
            ColumnPositionChanged?.Invoke(column, EventArgs.Empty);
            if (byUser) DragObjectDrop?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Raises RowCellClick for a click on a data cell.</summary>
        protected virtual void RaiseRowCellClick(RowCellClickEventArgs e) => RowCellClick?.Invoke(this, e);

        internal void OnRowCellClick(RowCellClickEventArgs e) => RaiseRowCellClick(e);

        internal override void OnColumnWidthChanged(GridColumn column)
        {
            base.OnColumnWidthChanged(column);
            ColumnWidthChanged?.Invoke(column, EventArgs.Empty);
        }

        // ---- cells ----

        /// <summary>The editor a cell is drawn and edited with: the column's, or what CustomRowCellEdit gives.</summary>
        internal override RepositoryItem RepositoryItemFor(int rowHandle, GridColumn column)
        {
            var item = column.RealColumnEdit;
            if (CustomRowCellEdit == null || !IsDataRow(rowHandle)) return item;
            var e = new CustomRowCellEditEventArgs(rowHandle, column, GetRowCellValue(rowHandle, column), item);
            CustomRowCellEdit(this, e);
            return e.RepositoryItem ?? item;
        }

        static readonly AppearanceObject defaultFocusedRow = new AppearanceObject { BackColor = Color.FromArgb(205, 224, 247), ForeColor = Color.Black };
        static readonly AppearanceObject defaultSelectedRow = new AppearanceObject { BackColor = Color.FromArgb(222, 234, 250), ForeColor = Color.Black };
        static readonly AppearanceObject defaultHideSelectionRow = new AppearanceObject { BackColor = Color.FromArgb(232, 232, 232), ForeColor = Color.Black };

        /// <summary>The appearance a cell is drawn with: state appearances, the column's, the rows', then RowCellStyle.</summary>
        internal AppearanceObject GetCellAppearance(int rowHandle, GridColumn column)
        {
            var chain = new List<AppearanceObject>();
            var hasFocus = control != null && control.ContainsFocus;
            var hideSelection = !hasFocus && OptionsSelection.EnableAppearanceHideSelection;
            var focused = rowHandle == FocusedRowHandle;
            if (focused && column == FocusedColumn && OptionsSelection.EnableAppearanceFocusedCell && hasFocus) chain.Add(Appearance.FocusedCell);
            if (focused && OptionsSelection.EnableAppearanceFocusedRow)
            {
                if (hideSelection) { chain.Add(Appearance.HideSelectionRow); chain.Add(defaultHideSelectionRow); }
                else { chain.Add(Appearance.FocusedRow); chain.Add(defaultFocusedRow); }
            }
            else if (IsMultiSelect && IsRowSelected(rowHandle))
            {
                if (hideSelection) { chain.Add(Appearance.HideSelectionRow); chain.Add(defaultHideSelectionRow); }
                else { chain.Add(Appearance.SelectedRow); chain.Add(defaultSelectedRow); }
            }
            if (column != null) chain.Add(column.AppearanceCell);
            // The EvenRow and OddRow appearances are never added to this chain. DevExpress applies
            // them when OptionsView.EnableAppearanceEvenRow or EnableAppearanceOddRow is set, and
            // this stub's GridOptionsView has neither option.
            chain.Add(Appearance.Row);
            var appearance = AppearanceObject.Combine(chain.ToArray());
            if (RowCellStyle != null && column != null && IsDataRow(rowHandle))
                RowCellStyle(this, new RowCellStyleEventArgs(rowHandle, column, appearance));
            return appearance;
        }

        /// <summary>The cell of <paramref name="column"/> in the row if it is on screen, else null.</summary>
        internal GridCellInfo CreateCellInfo(int rowHandle, GridColumn column)
        {
            if (column == null || control == null) return null;
            var bounds = control.CellBoundsInGrid(rowHandle, column);
            if (bounds.IsEmpty) return null;
            return new GridCellInfo(rowHandle, column, bounds, GetRowCellValue(rowHandle, column), RepositoryItemFor(rowHandle, column), () => GetCellAppearance(rowHandle, column));
        }

        public override void RefreshRow(int rowHandle) => control?.InvalidateRowOf(rowHandle);
        public void InvalidateRow(int rowHandle) => control?.InvalidateRowOf(rowHandle);
        public void InvalidateRowIndicator(int rowHandle) => control?.InvalidateIndicatorOf(rowHandle);

        /// <summary>Sets each shown column's width to fit its header and its cells' text.</summary>
        public void BestFitColumns()
        {
            BeginUpdate();
            try { foreach (var column in VisibleOrder.ToArray()) column.Width = GridViewControl.BestFitWidth(column); }
            finally { EndUpdate(); }
        }

        /// <summary>Where <paramref name="point"/> (GridControl coordinates) falls in the view.</summary>
        public GridHitInfo CalcHitInfo(Point point) => GridViewControl.CalcHitInfo(point);

        public GridHitInfo CalcHitInfo(int x, int y) => CalcHitInfo(new Point(x, y));

        public override BaseViewInfo GetViewInfo() => new GridViewInfo(this);

        // ---- rows and groups ----

        public override int RowCount => display.Count;

        internal int GroupCount => SortInfo.GroupCount;

        internal override bool IsGroupRowHandle(int rowHandle) => GroupOf(rowHandle) != null;

        GroupRow GroupOf(int rowHandle)
        {
            var index = -1 - rowHandle;
            return rowHandle < 0 && index >= 0 && index < groups.Count ? groups[index] : null;
        }

        public override int GetVisibleIndex(int rowHandle) => visibleIndexOfHandle.TryGetValue(rowHandle, out var index) ? index : -1;

        public override int GetVisibleRowHandle(int visibleIndex) =>
            visibleIndex >= 0 && visibleIndex < display.Count ? display[visibleIndex] : GridControl.InvalidRowHandle;

        /// <summary>For a group row, its value when <paramref name="fieldName"/> is its column; else the data row's value.</summary>
        public override object GetRowCellValue(int rowHandle, string fieldName)
        {
            var group = GroupOf(rowHandle);
            if (group != null) return group.Column.FieldName == fieldName ? group.Value : null;
            return base.GetRowCellValue(rowHandle, fieldName);
        }

        /// <summary>The row's nesting level: 0 for top-level group rows, the number of grouped columns for data rows.</summary>
        internal int GetRowLevel(int rowHandle) => GroupOf(rowHandle)?.Level ?? (groups.Count > 0 ? GroupCount : 0);

        /// <summary>
        /// GetRowExpanded, SetRowExpanded, ExpandAllGroups, CollapseAllGroups, GetRowLevel and
        /// ClearGrouping are internal here, while DevExpress's GridView exposes them publicly.
        /// </summary>
        internal bool GetRowExpanded(int rowHandle) => GroupOf(rowHandle)?.Expanded ?? false;

        internal void SetRowExpanded(int rowHandle, bool expanded)
        {
            var group = GroupOf(rowHandle);
            if (group == null || group.Expanded == expanded) return;
            group.Expanded = expanded;
            expandedGroups[group.Key] = expanded;
            RebuildDisplay();
        }

        internal void ExpandAllGroups() => SetAllExpanded(true);
        internal void CollapseAllGroups() => SetAllExpanded(false);

        void SetAllExpanded(bool expanded)
        {
            foreach (var group in groups)
            {
                group.Expanded = expanded;
                expandedGroups[group.Key] = expanded;
            }
            RebuildDisplay();
        }

        /// <summary>The text of a group row: the column's caption and the group's display text.</summary>
        internal string GetGroupRowText(int rowHandle)
        {
            var group = GroupOf(rowHandle);
            if (group == null) return string.Empty;
            var firstData = FirstDataHandle(group);
            var text = firstData >= 0 ? GetRowCellDisplayText(firstData, group.Column) : Convert.ToString(group.Value, CultureInfo.CurrentCulture);
            return group.Column.Caption + ": " + text;
        }

        int FirstDataHandle(GroupRow group)
        {
            foreach (var child in group.Children)
            {
                if (child >= 0) return child;
                var inner = FirstDataHandle(GroupOf(child));
                if (inner >= 0) return inner;
            }
            return -1;
        }

        internal void ClearGrouping()
        {
            var sorts = SortInfo.ToArray();
            SortInfo.ClearAndAddRange(sorts.Skip(SortInfo.GroupCount).ToArray(), 0);
        }

        /// <summary>Builds the group rows over the sorted data rows, then the order the rows are shown in.</summary>
        internal override void OnRowsChanged(bool structure)
        {
            if (structure)
            {
                groups.Clear();
                var grouped = SortInfo.GroupedColumns.Where(c => Columns.IndexOf(c) >= 0).ToArray();
                if (grouped.Length > 0)
                {
                    var path = new GroupRow[grouped.Length];
                    for (int handle = 0; handle < DataRowCount; handle++)
                    {
                        var values = grouped.Select(c => base.GetRowCellValue(handle, c.FieldName)).ToArray();
                        var level = 0;
                        while (level < grouped.Length && path[level] != null && DataSourceHelper.ValuesEqual(path[level].Value, values[level])) level++;
                        for (int l = level; l < grouped.Length; l++)
                        {
                            var parent = l > 0 ? path[l - 1] : null;
                            var group = new GroupRow
                            {
                                Handle = -1 - groups.Count, Level = l, Column = grouped[l], Value = values[l], Parent = parent,
                                Key = (parent?.Key ?? string.Empty) + "\u0001" + grouped[l].FieldName + "=" + Convert.ToString(values[l], CultureInfo.InvariantCulture)
                            };
                            group.Expanded = expandedGroups.TryGetValue(group.Key, out var e) && e;
                            groups.Add(group);
                            parent?.Children.Add(group.Handle);
                            path[l] = group;
                            for (int deeper = l + 1; deeper < path.Length; deeper++) path[deeper] = null;
                        }
                        var last = path[grouped.Length - 1];
                        last.Children.Add(handle);
                        for (var g = last; g != null; g = g.Parent) g.ChildDataCount++;
                    }
                }
            }
            RebuildDisplay(structure);
        }

        void RebuildDisplay(bool structure = true)
        {
            var list = new List<int>();
            if (groups.Count == 0)
                for (int h = 0; h < DataRowCount; h++) list.Add(h);
            else
                foreach (var top in groups.Where(g => g.Parent == null)) AddGroup(list, top);
            var oldCount = display.Count;
            display = list;
            visibleIndexOfHandle = new Dictionary<int, int>(list.Count);
            for (int i = 0; i < list.Count; i++) visibleIndexOfHandle[list[i]] = i;
            control?.OnRowsChanged();
            if (!structure && oldCount != display.Count) RaiseRowCountChanged();
        }

        void AddGroup(List<int> list, GroupRow group)
        {
            list.Add(group.Handle);
            if (!group.Expanded) return;
            foreach (var child in group.Children)
            {
                if (child < 0) AddGroup(list, GroupOf(child));
                else list.Add(child);
            }
        }

        internal override void OnFocusedRowMoved(int previous, int current) => control?.OnFocusedRowMoved(current);

        internal override void OnSelectionChangedInView() => control?.OnSelectionChangedInView();

        internal override void OnVisibleColumnsChanged()
        {
            base.OnVisibleColumnsChanged();
            customizationForm?.UpdateList();
        }

        // ---- editing ----

        /// <summary>True when the cell of <paramref name="column"/> can be edited.</summary>
        internal bool CanEditCell(GridColumn column) =>
            column != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly && column.OptionsColumn.AllowFocus;

        /// <summary>Opens the editor for the focused cell.</summary>
        public void ShowEditor() => GridViewControl.ShowEditor();
        /// <summary>Writes the open in-place editor's value into the row; false when the editor refuses it.</summary>
        public bool PostEditor() => GridViewControl.PostEditor();

        // ---- menus ----

        /// <summary>Raises PopupMenuShowing and shows the menu a handler left, at <paramref name="gridPoint"/>.</summary>
        internal void ShowPopupMenu(GridMenuType type, GridViewMenu menu, Point gridPoint)
        {
            var e = new PopupMenuShowingEventArgs(type, menu);
            PopupMenuShowing?.Invoke(this, e);
            if (e.Menu == null || !e.Menu.Items.Any(i => i.Visible)) return;
            e.Menu.Show(GridControl, gridPoint);
        }

        /// <summary>
        /// DevExpress's column menu has further items, such as the filter editor and the auto
        /// filter row, that are not built here.
        /// </summary>
        internal GridViewColumnMenu CreateColumnMenu(GridColumn column)
        {
            var menu = new GridViewColumnMenu(this, column);
            if (!OptionsMenu.EnableColumnMenu) return menu;
            var allowSort = OptionsCustomization.AllowSort && column != null && column.OptionsColumn.AllowSort != DefaultBoolean.False;
            if (allowSort)
            {
                menu.AddItem(GridStringId.MenuColumnSortAscending, () => SortBy(column, ColumnSortOrder.Ascending, false));
                menu.AddItem(GridStringId.MenuColumnSortDescending, () => SortBy(column, ColumnSortOrder.Descending, false));
                if (column.SortOrder != ColumnSortOrder.None && column.GroupIndex < 0) menu.AddItem(GridStringId.MenuColumnClearSorting, () => column.SortOrder = ColumnSortOrder.None);
            }
            var allowGroup = OptionsCustomization.AllowGroup && column != null && column.OptionsColumn.AllowGroup != DefaultBoolean.False;
            if (allowGroup)
            {
                if (column.GroupIndex >= 0) menu.AddItem(GridStringId.MenuColumnUnGroup, () => column.GroupIndex = -1);
                else menu.AddItem(GridStringId.MenuColumnGroup, () => column.GroupIndex = GroupCount);
            }
            if (OptionsCustomization.AllowGroup)
                menu.AddItem(GridStringId.MenuColumnGroupBox, () => OptionsView.ShowGroupPanel = !OptionsView.ShowGroupPanel,
                    OptionsView.ShowGroupPanel ? GridStringId.MenuGroupPanelHide : GridStringId.MenuGroupPanelShow);
            if (column != null && column.OptionsColumn.AllowShowHide && column.Visible)
                menu.AddItem(GridStringId.MenuColumnRemoveColumn, () => column.Visible = false);
            menu.AddItem(GridStringId.MenuColumnColumnCustomization, ShowCustomization);
            if (column != null) menu.AddItem(GridStringId.MenuColumnBestFit, () => column.Width = GridViewControl.BestFitWidth(column));
            menu.AddItem(GridStringId.MenuColumnBestFitAllColumns, BestFitColumns);
            return menu;
        }

        internal GridViewMenu CreateGroupPanelMenu()
        {
            var menu = new GridViewMenu(this);
            if (!OptionsMenu.EnableGroupPanelMenu) return menu;
            menu.AddItem(GridStringId.MenuGroupPanelFullExpand, ExpandAllGroups);
            menu.AddItem(GridStringId.MenuGroupPanelFullCollapse, CollapseAllGroups);
            menu.AddItem(GridStringId.MenuGroupPanelClearGrouping, ClearGrouping);
            menu.AddItem(GridStringId.MenuColumnGroupBox, () => OptionsView.ShowGroupPanel = false, GridStringId.MenuGroupPanelHide);
            return menu;
        }

        /// <summary>Sorts by <paramref name="column"/> (added to the sorting with <paramref name="add"/>, as Shift+click does).</summary>
        internal void SortBy(GridColumn column, ColumnSortOrder order, bool add)
        {
            if (add || column.GroupIndex >= 0) { column.SortOrder = order; return; }
            var groupsOnly = SortInfo.Take(SortInfo.GroupCount).ToList();
            groupsOnly.Add(new GridColumnSortInfo(column, order));
            SortInfo.ClearAndAddRange(groupsOnly.ToArray(), SortInfo.GroupCount);
        }

        // ---- column chooser ----

        CustomizationForm customizationForm;

        /// <summary>The column chooser while it is open, else null.</summary>
        public CustomizationForm CustomizationForm => customizationForm;

        /// <summary>Opens the column chooser (the hidden columns, which a double-click shows again).</summary>
        internal void ShowCustomization()
        {
            // ShowCustomization is internal here, while DevExpress's GridView.ShowCustomization is
            // public.
            if (customizationForm == null || customizationForm.IsDisposed)
            {
                customizationForm = new CustomizationForm(this);
                customizationForm.FormClosed += (s, e) => customizationForm = null;
            }
            ShowCustomizationForm?.Invoke(this, EventArgs.Empty);
            var owner = GridControl?.FindForm();
            if (!customizationForm.Visible)
            {
                if (GridControl != null)
                {
                    var at = GridControl.PointToScreen(new Point(GridControl.Width - customizationForm.Width, GridControl.Height - customizationForm.Height));
                    customizationForm.StartPosition = FormStartPosition.Manual;
                    customizationForm.Location = at;
                }
                customizationForm.Show(owner);
            }
            customizationForm.Activate();
        }

        // ---- layout ----

        /// <summary>Writes the columns' visibility, order, widths, sorting and grouping to an XML file.</summary>
        public void SaveLayoutToXml(string xmlFile) => LayoutToXml().Save(xmlFile);

        /// <summary>Reads a layout written by SaveLayoutToXml; columns are matched by Name, else by FieldName.</summary>
        public void RestoreLayoutFromXml(string xmlFile) => LayoutFromXml(XDocument.Load(xmlFile));

        /// <summary>
        /// This writes the stub's own GridViewLayout element, not the XtraSerializer layout
        /// DevExpress writes, so neither can read the other's layout files. LayoutFromXml throws
        /// FormatException for any other root element.
        /// </summary>
        XDocument LayoutToXml()
        {
            var root = new XElement("GridViewLayout",
                new XAttribute("ColumnAutoWidth", OptionsView.ColumnAutoWidth),
                new XAttribute("ShowGroupPanel", OptionsView.ShowGroupPanel),
                new XAttribute("ActiveFilterString", ActiveFilterString));
            foreach (var column in Columns)
                root.Add(new XElement("Column",
                    new XAttribute("Name", column.Name), new XAttribute("FieldName", column.FieldName),
                    new XAttribute("VisibleIndex", column.VisibleIndex), new XAttribute("Width", column.Width)));
            var sorts = SortInfo.ToArray();
            for (int i = 0; i < sorts.Length; i++)
                root.Add(new XElement("Sort", new XAttribute("Column", sorts[i].Column.Name), new XAttribute("FieldName", sorts[i].Column.FieldName),
                    new XAttribute("Order", sorts[i].SortOrder), new XAttribute("Group", i < SortInfo.GroupCount)));
            return new XDocument(root);
        }

        void LayoutFromXml(XDocument document)
        {
            var root = document.Root;
            if (root == null || root.Name != "GridViewLayout") throw new FormatException("Not a grid view layout");
            GridColumn Find(XElement e) =>
                Columns.ColumnByName((string)e.Attribute("Name") ?? (string)e.Attribute("Column") ?? string.Empty) is GridColumn c && c.Name.Length > 0
                    ? c : Columns.ColumnByFieldName((string)e.Attribute("FieldName") ?? string.Empty);
            BeginUpdate();
            try
            {
                if (root.Attribute("ColumnAutoWidth") != null) OptionsView.ColumnAutoWidth = (bool)root.Attribute("ColumnAutoWidth");
                if (root.Attribute("ShowGroupPanel") != null) OptionsView.ShowGroupPanel = (bool)root.Attribute("ShowGroupPanel");
                var shown = new List<KeyValuePair<int, GridColumn>>();
                foreach (var e in root.Elements("Column"))
                {
                    var column = Find(e);
                    if (column == null) continue;
                    column.Width = (int)e.Attribute("Width");
                    var index = (int)e.Attribute("VisibleIndex");
                    column.VisibleIndex = -1;
                    if (index >= 0) shown.Add(new KeyValuePair<int, GridColumn>(index, column));
                }
                foreach (var pair in shown.OrderBy(p => p.Key)) pair.Value.VisibleIndex = int.MaxValue;
                var sorts = new List<GridColumnSortInfo>();
                var groupCount = 0;
                foreach (var e in root.Elements("Sort"))
                {
                    var column = Find(e);
                    if (column == null) continue;
                    sorts.Add(new GridColumnSortInfo(column, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), (string)e.Attribute("Order"))));
                    if ((bool)e.Attribute("Group")) groupCount++;
                }
                SortInfo.ClearAndAddRange(sorts.ToArray(), groupCount);
                if (root.Attribute("ActiveFilterString") != null) ActiveFilterString = (string)root.Attribute("ActiveFilterString");
            }
            finally { EndUpdate(); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) customizationForm?.Dispose();
            base.Dispose(disposing);
        }
    }
}
