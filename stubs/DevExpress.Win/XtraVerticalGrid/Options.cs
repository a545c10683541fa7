// Stand-ins for the DevExpress.XtraVerticalGrid option sets, appearances and enumerations (DevExpress is
// served by no registry). The property grid reads them when it builds its rows, draws and edits; a
// change rebuilds or repaints it.
using DevExpress.Utils;
using DevExpress.Utils.Controls;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraVerticalGrid
{
    /// <summary>The order of the property rows: as the object declares them, or by caption.</summary>
    public enum PropertySort { NoSort, Alphabetical }

    public enum PGridScrollVisibility { Auto, Never }

    /// <summary>When the buttons of a row's editor (e.g. a ButtonEdit's) are drawn without the editor being open.</summary>
    public enum ShowButtonModeEnum { Default, ShowAlways, ShowForFocusedRow, ShowForFocusedRecord, ShowOnlyInEditor }

    /// <summary>The look of the buttons that open and close rows: boxes with plus and minus, or triangles.</summary>
    public enum TreeButtonStyle { Default, TreeView, VisualStudio }

    public class PGridOptionsBehavior : BaseOptions
    {
        PropertySort propertySort = PropertySort.Alphabetical;
        bool resizeRowValues = true;

        public PropertySort PropertySort
        {
            get => propertySort;
            set
            {
                if (propertySort == value) return;
                var old = propertySort;
                propertySort = value;
                OnChanged(new BaseOptionChangedEventArgs(nameof(PropertySort), old, value));
            }
        }

        /// <summary>Resizing the grid resizes the value column (true) or the header column (false).</summary>
        public bool ResizeRowValues
        {
            get => resizeRowValues;
            set
            {
                if (resizeRowValues == value) return;
                resizeRowValues = value;
                OnChanged(new BaseOptionChangedEventArgs(nameof(ResizeRowValues), !value, value));
            }
        }
    }

    public class PGridOptionsView : BaseOptions
    {
        bool showFocusedFrame = true, showRootCategories = true, showVertLines = true, showHorzLines = true;

        /// <summary>A dotted frame marks the focused cell.</summary>
        public bool ShowFocusedFrame { get => showFocusedFrame; set => Set(ref showFocusedFrame, value, nameof(ShowFocusedFrame)); }
        /// <summary>Properties are grouped under rows of their categories; without, they form one list.</summary>
        public bool ShowRootCategories { get => showRootCategories; set => Set(ref showRootCategories, value, nameof(ShowRootCategories)); }
        /// <summary>A line separates the captions from the values.</summary>
        public bool ShowVertLines { get => showVertLines; set => Set(ref showVertLines, value, nameof(ShowVertLines)); }
        public bool ShowHorzLines { get => showHorzLines; set => Set(ref showHorzLines, value, nameof(ShowHorzLines)); }

        void Set(ref bool field, bool value, string name)
        {
            if (field == value) return;
            field = value;
            OnChanged(new BaseOptionChangedEventArgs(name, !value, value));
        }
    }

    /// <summary>The look of the grid's scroll bar.</summary>
    public class ScrollAppearance
    {
        public BorderStyles BorderStyle { get; set; }
    }

    public class VGridAppearanceCollection
    {
        public AppearanceObject Category { get; } = new AppearanceObject();
        public AppearanceObject CategoryExpandButton { get; } = new AppearanceObject();
        public AppearanceObject DisabledRecordValue { get; } = new AppearanceObject();
        public AppearanceObject DisabledRow { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject ExpandButton { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRecord { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ModifiedRow { get; } = new AppearanceObject();
        public AppearanceObject PressedRow { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRecordValue { get; } = new AppearanceObject();
        public AppearanceObject ReadOnlyRow { get; } = new AppearanceObject();
        public AppearanceObject RecordValue { get; } = new AppearanceObject();
        public AppearanceObject RowHeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();

        internal AppearanceObject[] All => new[]
        {
            Category, CategoryExpandButton, DisabledRecordValue, DisabledRow, Empty, ExpandButton, FixedLine, FocusedCell, FocusedRecord, FocusedRow,
            HideSelectionRow, HorzLine, ModifiedRecordValue, ModifiedRow, PressedRow, ReadOnlyRecordValue, ReadOnlyRow, RecordValue, RowHeaderPanel, VertLine,
        };
    }
}
