// Stand-in for DevExpress.XtraGrid.Localization (DevExpress is served by no registry): the ids of the
// grid's own texts (its menu items carry them as Tag) and the localizer that gives their English text.
using System.Collections.Generic;

namespace DevExpress.XtraGrid.Localization
{
    /// <summary>
    /// Only a few of the DevExpress ids are defined here. The library's GridStringId has many more,
    /// so code naming any other id does not compile against this stub.
    /// </summary>
    public enum GridStringId
    {
        MenuColumnSortAscending, MenuColumnSortDescending, MenuColumnClearSorting, MenuColumnGroup, MenuColumnUnGroup,
        MenuColumnGroupBox, MenuColumnRemoveColumn, MenuColumnColumnCustomization, MenuColumnBestFit, MenuColumnBestFitAllColumns,
        MenuGroupPanelFullExpand, MenuGroupPanelFullCollapse, MenuGroupPanelClearGrouping, MenuGroupPanelShow, MenuGroupPanelHide,
        GridGroupPanelText, CustomizationCaption, FindControlFindButton, FindControlClearButton, FindNullPrompt
    }

    public class GridLocalizer
    {
        static GridLocalizer active;

        /// <summary>The localizer the grid takes its texts from; assign a derived one to translate them.</summary>
        public static GridLocalizer Active
        {
            get => active ?? (active = new GridLocalizer());
            set => active = value;
        }

        static readonly Dictionary<GridStringId, string> english = new Dictionary<GridStringId, string>
        {
            [GridStringId.MenuColumnSortAscending] = "Sort Ascending",
            [GridStringId.MenuColumnSortDescending] = "Sort Descending",
            [GridStringId.MenuColumnClearSorting] = "Clear Sorting",
            [GridStringId.MenuColumnGroup] = "Group By This Column",
            [GridStringId.MenuColumnUnGroup] = "UnGroup",
            [GridStringId.MenuColumnGroupBox] = "Group By Box",
            [GridStringId.MenuColumnRemoveColumn] = "Hide This Column",
            [GridStringId.MenuColumnColumnCustomization] = "Column Chooser",
            [GridStringId.MenuColumnBestFit] = "Best Fit",
            [GridStringId.MenuColumnBestFitAllColumns] = "Best Fit (all columns)",
            [GridStringId.MenuGroupPanelFullExpand] = "Full Expand",
            [GridStringId.MenuGroupPanelFullCollapse] = "Full Collapse",
            [GridStringId.MenuGroupPanelClearGrouping] = "Clear Grouping",
            [GridStringId.MenuGroupPanelShow] = "Show Group By Box",
            [GridStringId.MenuGroupPanelHide] = "Hide Group By Box",
            [GridStringId.GridGroupPanelText] = "Drag a column header here to group by that column",
            [GridStringId.CustomizationCaption] = "Customization",
            [GridStringId.FindControlFindButton] = "Find",
            [GridStringId.FindControlClearButton] = "Clear",
            [GridStringId.FindNullPrompt] = "Enter text to search...",
        };

        public virtual string GetLocalizedString(GridStringId id) => english.TryGetValue(id, out var text) ? text : id.ToString();
    }
}
