// Stand-ins for the option and appearance objects of DevExpress.XtraGrid.Views.Grid.GridView (DevExpress is
// served by no registry). They hold their values; the grid view reads them when it lays itself out and
// draws (a change makes the view lay itself out again).
using System;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }
    /// <summary>
    /// DevExpress also has a CellSelect mode for selecting single cells; this stub offers only row
    /// selection modes.
    /// </summary>
    public enum GridMultiSelectMode { RowSelect, CheckBoxRowSelect }
    public enum GroupDrawMode { Default }
    public enum GridMenuType { User, Column, Group, Row }

    /// <summary>Base of the grid view's option objects: tells the view when a value changed.</summary>
    public abstract class GridOptionsBase
    {
        internal GridView View { get; set; }

        protected void Set<T>(ref T field, T value)
        {
            if (Equals(field, value)) return;
            field = value;
            View?.OnOptionsChanged();
        }
    }

    public class GridOptionsBehavior : GridOptionsBase
    {
        DefaultBoolean allowAddRows = DefaultBoolean.Default, allowDeleteRows = DefaultBoolean.Default;
        bool editable = true, readOnly, keepFocusedRowOnUpdate = true;

        public DefaultBoolean AllowAddRows { get => allowAddRows; set => Set(ref allowAddRows, value); }
        public DefaultBoolean AllowDeleteRows { get => allowDeleteRows; set => Set(ref allowDeleteRows, value); }
        public bool Editable { get => editable; set => Set(ref editable, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        public bool KeepFocusedRowOnUpdate { get => keepFocusedRowOnUpdate; set => Set(ref keepFocusedRowOnUpdate, value); }
    }

    /// <summary>
    /// This class and the option classes after it, up to GridOptionsSelection, keep plain
    /// properties that bypass Set, so setting them tells the view nothing; DevExpress options
    /// report every change to their view.
    /// </summary>
    public class GridOptionsClipboard : GridOptionsBase
    {
        public DefaultBoolean CopyColumnHeaders { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsCustomization : GridOptionsBase
    {
        bool allowColumnMoving = true, allowColumnResizing = true, allowFilter = true, allowGroup = true, allowSort = true;

        public bool AllowColumnMoving { get => allowColumnMoving; set => Set(ref allowColumnMoving, value); }
        public bool AllowColumnResizing { get => allowColumnResizing; set => Set(ref allowColumnResizing, value); }
        public bool AllowFilter { get => allowFilter; set => Set(ref allowFilter, value); }
        public bool AllowGroup { get => allowGroup; set => Set(ref allowGroup, value); }
        public bool AllowSort { get => allowSort; set => Set(ref allowSort, value); }
    }

    public class GridOptionsFilter : GridOptionsBase
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowMultiSelectInCheckedFilterPopup { get; set; } = true;
        public bool FilterEditorUseMenuForOperandsAndOperators { get; set; } = true;
        public bool ShowAllTableValuesInCheckedFilterPopup { get; set; } = true;
    }

    public class GridOptionsHint : GridOptionsBase
    {
        /// <summary>Shows a cell's text as a hint when the cell cuts it off.</summary>
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
    }

    public class GridOptionsMenu : GridOptionsBase
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    public class GridOptionsNavigation : GridOptionsBase
    {
        /// <summary>Tab moves from cell to cell instead of leaving the grid.</summary>
        public bool UseTabKey { get; set; } = true;
    }

    public class GridOptionsPrint : GridOptionsBase
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintFilterInfo { get; set; }
        public bool PrintPreview { get; set; }
        public bool PrintSelectedRowsOnly { get; set; }
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        int checkBoxSelectorColumnWidth;
        bool enableAppearanceFocusedCell = true, enableAppearanceFocusedRow = true, enableAppearanceHideSelection = true, multiSelect, useIndicatorForSelection = true;
        GridMultiSelectMode multiSelectMode;
        DefaultBoolean showCheckBoxSelectorInColumnHeader = DefaultBoolean.Default, showCheckBoxSelectorInGroupRow = DefaultBoolean.Default;

        public int CheckBoxSelectorColumnWidth { get => checkBoxSelectorColumnWidth; set => Set(ref checkBoxSelectorColumnWidth, value); }
        public bool EnableAppearanceFocusedCell { get => enableAppearanceFocusedCell; set => Set(ref enableAppearanceFocusedCell, value); }
        public bool EnableAppearanceFocusedRow { get => enableAppearanceFocusedRow; set => Set(ref enableAppearanceFocusedRow, value); }
        public bool EnableAppearanceHideSelection { get => enableAppearanceHideSelection; set => Set(ref enableAppearanceHideSelection, value); }
        // Turned on over data already shown, the focused row is selected, as when rows load in this mode.
        public bool MultiSelect { get => multiSelect; set { Set(ref multiSelect, value); if (value) View?.SelectFocusedRowIfNone(); } }
        public GridMultiSelectMode MultiSelectMode { get => multiSelectMode; set => Set(ref multiSelectMode, value); }
        public DefaultBoolean ShowCheckBoxSelectorInColumnHeader { get => showCheckBoxSelectorInColumnHeader; set => Set(ref showCheckBoxSelectorInColumnHeader, value); }
        public DefaultBoolean ShowCheckBoxSelectorInGroupRow { get => showCheckBoxSelectorInGroupRow; set => Set(ref showCheckBoxSelectorInGroupRow, value); }
        public bool UseIndicatorForSelection { get => useIndicatorForSelection; set => Set(ref useIndicatorForSelection, value); }
    }

    public class GridOptionsView : GridOptionsBase
    {
        bool columnAutoWidth = true, showColumnHeaders = true, showDetailButtons = true, showFooter, showGroupPanel = true, showIndicator = true, showPreview, autoCalcPreviewLineCount;
        GroupDrawMode groupDrawMode;
        ShowFilterPanelMode showFilterPanelMode;

        public bool AutoCalcPreviewLineCount { get => autoCalcPreviewLineCount; set => Set(ref autoCalcPreviewLineCount, value); }

        /// <summary>Stretches the columns to fill the view's width.</summary>
        public bool ColumnAutoWidth { get => columnAutoWidth; set => Set(ref columnAutoWidth, value); }
        public GroupDrawMode GroupDrawMode { get => groupDrawMode; set => Set(ref groupDrawMode, value); }
        public bool ShowColumnHeaders { get => showColumnHeaders; set => Set(ref showColumnHeaders, value); }
        public bool ShowDetailButtons { get => showDetailButtons; set => Set(ref showDetailButtons, value); }
        public ShowFilterPanelMode ShowFilterPanelMode { get => showFilterPanelMode; set => Set(ref showFilterPanelMode, value); }
        public bool ShowFooter { get => showFooter; set => Set(ref showFooter, value); }
        public bool ShowGroupPanel { get => showGroupPanel; set => Set(ref showGroupPanel, value); }
        public bool ShowIndicator { get => showIndicator; set => Set(ref showIndicator, value); }

        /// <summary>Shows PreviewFieldName's text in a line under each row.</summary>
        public bool ShowPreview { get => showPreview; set => Set(ref showPreview, value); }
    }

    public class GridViewAppearances
    {
        internal GridViewAppearances(Action changed)
        {
            AppearanceObject Make()
            {
                var a = new AppearanceObject();
                a.Changed += (s, e) => changed();
                return a;
            }
            ColumnFilterButton = Make(); ColumnFilterButtonActive = Make(); CustomizationFormHint = Make(); DetailTip = Make();
            Empty = Make(); EvenRow = Make(); FilterCloseButton = Make(); FilterPanel = Make(); FixedLine = Make();
            FocusedCell = Make(); FocusedRow = Make(); FooterPanel = Make(); GroupButton = Make(); GroupFooter = Make();
            GroupPanel = Make(); GroupRow = Make(); HeaderPanel = Make(); HideSelectionRow = Make(); HorzLine = Make();
            OddRow = Make(); Preview = Make(); Row = Make(); RowSeparator = Make(); SelectedRow = Make(); TopNewRow = Make();
            VertLine = Make(); ViewCaption = Make();
        }

        public AppearanceObject ColumnFilterButton { get; }
        public AppearanceObject ColumnFilterButtonActive { get; }
        public AppearanceObject CustomizationFormHint { get; }
        public AppearanceObject DetailTip { get; }
        public AppearanceObject Empty { get; }
        public AppearanceObject EvenRow { get; }
        public AppearanceObject FilterCloseButton { get; }
        public AppearanceObject FilterPanel { get; }
        public AppearanceObject FixedLine { get; }
        public AppearanceObject FocusedCell { get; }
        public AppearanceObject FocusedRow { get; }
        public AppearanceObject FooterPanel { get; }
        public AppearanceObject GroupButton { get; }
        public AppearanceObject GroupFooter { get; }
        public AppearanceObject GroupPanel { get; }
        public AppearanceObject GroupRow { get; }
        public AppearanceObject HeaderPanel { get; }
        public AppearanceObject HideSelectionRow { get; }
        public AppearanceObject HorzLine { get; }
        public AppearanceObject OddRow { get; }
        public AppearanceObject Preview { get; }
        public AppearanceObject Row { get; }
        public AppearanceObject RowSeparator { get; }
        public AppearanceObject SelectedRow { get; }
        public AppearanceObject TopNewRow { get; }
        public AppearanceObject VertLine { get; }
        public AppearanceObject ViewCaption { get; }
    }
}
