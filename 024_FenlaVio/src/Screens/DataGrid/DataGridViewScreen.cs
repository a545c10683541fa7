/*
 * Builds a grid screen over a PagingManager. The constructor replaces the designer's columns with
 * the supplied column builders, or with one default item column. It then creates a
 * DataGridViewManager, which binds the current page, and applies selection styling. LoadData uses
 * that manager to check the pre-selected items, and LoadLanguage sets the localized caption of the
 * default item column. OnClose disposes the manager and drops the grid references.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using FenlaVio.Controls.GridControlFolder;
using FenlaVio.Screens.Common;
using FenlaVio.Screens.List;
using BranoMex.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BranoMex.Localization;
using DevExpress.Utils;

namespace FenlaVio.Screens.DataGrid
{
    internal sealed partial class DataGridViewScreen<TItem> : Screen, IListScreen<TItem> where TItem : class
    {
        const string DEFAULT_ITEM_COLUMN_NAME = "_cItem";
        DataGridViewManager<TItem> manager;
        GridColumn _itemColumn;
        readonly LocalString _itemColumnName;
        readonly List<TItem> _preSelectedItems;
        readonly System.Func<TItem, TItem, bool> _compare;
        readonly PagingManager<TItem> _pagingManager;

        public GridView DataGridView { get { return gridView; } }

        public override Control FirstControl { get { return gridControl; } }

        readonly bool _showCheckBoxSelection;

        public IListViewManager<TItem> Manager { get { return manager; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="showCheckBoxSelection">if true, the view will contain a column with checkboxes for multiselection </param>
        public DataGridViewScreen(PagingManager<TItem> pagingManager, System.Func<GridColumn>[] columns, LocalString itemColumnName, IEnumerable<TItem> preSelectedItems = null, System.Func<TItem, TItem, bool> compare = null, bool showCheckBoxSelection = false)
            : base(pagingManager.GuiContext)
        {
            Contract.NotNull(new { pagingManager, itemColumnName });

            _pagingManager = pagingManager;
            _itemColumnName = itemColumnName;
            _showCheckBoxSelection = showCheckBoxSelection;

            InitializeComponent();

            // Takes a copy, so later changes to the caller's sequence do not affect preselection.
            // Null stays null, which makes LoadData skip preselection.
            _preSelectedItems = preSelectedItems != null ? new List<TItem>(preSelectedItems) : null;
            _compare = compare ?? DefaultItemCompare;

            // Removes the designer's placeholder columns before the real ones are inserted.
            gridView.Columns.Clear();

            // Only a null array falls back to the default column. An empty array passes through,
            // and InsertColumns then leaves the grid with no columns.
            var columnsToShow = columns ?? new System.Func<GridColumn>[] { BuildDefaultItemColumn };
            InsertColumns(gridView, columnsToShow);

            // Set only when some column carries the default item name. That can come from
            // BuildDefaultItemColumn or from a caller's column with the same name. Otherwise
            // LoadLanguage changes no caption.
            if (gridView.Columns.ColumnByName(DEFAULT_ITEM_COLUMN_NAME) != null)
            {
                _itemColumn = gridView.Columns.ColumnByName(DEFAULT_ITEM_COLUMN_NAME);
            }

            Dock = DockStyle.Fill;

            // Created after the columns exist, because the manager's constructor binds the data
            // straight away.
            manager = new DataGridViewManager<TItem>(gridControl, pagingManager);
            DoubleBuffered = true;

            // Some of these settings override the designer's values. For example,
            // ShowCheckBoxSelectorInColumnHeader is False in the designer and becomes True when
            // checkbox selection is on.
            SetUpTheLook();
            gridView.ShowCustomizationForm += GridView_ShowCustomizationForm;
        }

        private void GridView_ShowCustomizationForm(object sender, System.EventArgs e)
        {
            gridView.CustomizationForm.FormBorderEffect = FormBorderEffect.Default;
        }

        protected override void LoadData()
        {
            if (_preSelectedItems != null)
            {
                manager.SetSelectedItems(_preSelectedItems, _compare);
            }
        }

        protected override void LoadLanguage()
        {
            var guiContext = _pagingManager.GuiContext;
            if (_itemColumn != null)
            {
                _itemColumn.Caption = guiContext.Tools.GetString(_itemColumnName);
            }
        }

        void SetUpTheLook()
        {
            gridView.OptionsSelection.EnableAppearanceFocusedRow = true;
            gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView.OptionsSelection.MultiSelect = true;

            if (_showCheckBoxSelection)
            {
                gridView.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
                gridView.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                gridView.OptionsSelection.ShowCheckBoxSelectorInColumnHeader = DefaultBoolean.True;
                gridView.OptionsSelection.ShowCheckBoxSelectorInGroupRow = DefaultBoolean.True;
            }
            gridView.FocusRectStyle = DrawFocusRectStyle.None;
            gridView.OptionsView.ShowIndicator = false;
            gridView.Appearance.GroupPanel.BackColor = System.Drawing.Color.White;

            // Selected and focused rows get the same colour. Setting BackColor2 equal to BackColor
            // gives a flat fill rather than a gradient.
            var background = gridView.Appearance.SelectedRow;
            var backgroundColor = System.Drawing.Color.FromArgb(255, 217, 239, 255);
            background.BackColor = backgroundColor;
            background.BackColor2 = backgroundColor;

            background = gridView.Appearance.FocusedRow;
            background.BackColor = backgroundColor;
            background.BackColor2 = backgroundColor;
        }

        /// <summary>
        /// Reference equality covers two nulls and identical instances. If exactly one side is null
        /// the result is false. Otherwise the call falls to Equals, so two distinct objects match
        /// only if TItem overrides Equals.
        /// </summary>
        static bool DefaultItemCompare(TItem item1, TItem item2)
        {
            if (item1 == item2)
                return true;

            if (item1 == null || item2 == null)
                return false;

            return item1.Equals(item2);
        }

        protected override void OnClose()
        {
            base.OnClose();

            // The null-conditional call and the reset let a second close pass without a repeat
            // dispose. After close, DataGridView returns null.
            manager?.Dispose();
            manager = null;

            gridView = null;
            _itemColumn = null;
        }

        static void InsertColumns(ColumnView dataGridView, ICollection<System.Func<GridColumn>> columns)
        {
            if (columns == null || columns.Count == 0)
            {
                return;
            }

            // Each builder is called once here, so every column is a fresh instance built at this
            // point.
            dataGridView.Columns.AddRange(columns.Select(columnBuilder => columnBuilder()).ToArray());
        }

        public static GridColumn BuildDefaultItemColumn()
        {
            // FieldName "Item" binds to the Item property of the row objects. The caption starts
            // as the internal name until LoadLanguage replaces it with the localized text. Cells
            // are read-only.
            return new GridColumn
                   {
                       ColumnEdit = new RepositoryItemTextEdit(), 
                       FieldName = "Item",
                       Caption = DEFAULT_ITEM_COLUMN_NAME,
                       Name = DEFAULT_ITEM_COLUMN_NAME,
                       Width = 220,
                       Visible = true,
                       OptionsColumn = {AllowEdit = false}
                   };
        }
    }
}
