// Stand-ins for the DevExpress.XtraTreeList option sets that 025 does not declare and for the tree
// list's appearances (DevExpress is served by no registry). The TreeList reads them when it draws and
// handles input; a change repaints it.
using DevExpress.Utils;

namespace DevExpress.XtraTreeList
{
    public class TreeListOptionsBehavior : BaseTreeListOptions
    {
        bool allowExpandOnDblClick = true, allowIndeterminateCheckState, allowRecursiveNodeChecking, editable = true;
        bool populateServiceColumns, showEditorOnMouseUp, showToolTips = true;

        /// <summary>A double click on a node opens or closes it.</summary>
        public bool AllowExpandOnDblClick { get => allowExpandOnDblClick; set => Set(ref allowExpandOnDblClick, value, nameof(AllowExpandOnDblClick)); }
        /// <summary>A click moves a check box through the indeterminate state too.</summary>
        public bool AllowIndeterminateCheckState { get => allowIndeterminateCheckState; set => Set(ref allowIndeterminateCheckState, value, nameof(AllowIndeterminateCheckState)); }
        /// <summary>Checking a node checks its children, and a parent shows whether all, some or none of its children are checked.</summary>
        public bool AllowRecursiveNodeChecking { get => allowRecursiveNodeChecking; set => Set(ref allowRecursiveNodeChecking, value, nameof(AllowRecursiveNodeChecking)); }
        public bool Editable { get => editable; set => Set(ref editable, value, nameof(Editable)); }
        /// <summary>Columns made from the data source include the key and parent fields.</summary>
        public bool PopulateServiceColumns { get => populateServiceColumns; set => Set(ref populateServiceColumns, value, nameof(PopulateServiceColumns)); }
        /// <summary>A click on the focused cell opens its editor when the button is released instead of pressed.</summary>
        public bool ShowEditorOnMouseUp { get => showEditorOnMouseUp; set => Set(ref showEditorOnMouseUp, value, nameof(ShowEditorOnMouseUp)); }
        /// <summary>A cell whose text is cut off shows the whole text as a tooltip.</summary>
        public bool ShowToolTips { get => showToolTips; set => Set(ref showToolTips, value, nameof(ShowToolTips)); }

        void Set(ref bool field, bool value, string name)
        {
            if (field == value) return;
            field = value;
            BooleanChanged(name, value);
        }
    }

    public class TreeListOptionsView : BaseTreeListOptions
    {
        bool showCheckBoxes, showIndicator = true, showRoot = true, showVertLines = true, showHorzLines = true, showColumns = true, autoWidth = true;
        DrawFocusRectStyle focusRectStyle = DrawFocusRectStyle.CellFocus;

        public DrawFocusRectStyle FocusRectStyle
        {
            get => focusRectStyle;
            set
            {
                if (focusRectStyle == value) return;
                var old = focusRectStyle;
                focusRectStyle = value;
                OnChanged(new Utils.Controls.BaseOptionChangedEventArgs(nameof(FocusRectStyle), old, value));
            }
        }

        public bool ShowCheckBoxes { get => showCheckBoxes; set => Set(ref showCheckBoxes, value, nameof(ShowCheckBoxes)); }
        /// <summary>The narrow column left of the cells that marks the focused node.</summary>
        public bool ShowIndicator { get => showIndicator; set => Set(ref showIndicator, value, nameof(ShowIndicator)); }
        /// <summary>Root nodes get expand buttons and tree lines like the others.</summary>
        public bool ShowRoot { get => showRoot; set => Set(ref showRoot, value, nameof(ShowRoot)); }
        public bool ShowVertLines { get => showVertLines; set => Set(ref showVertLines, value, nameof(ShowVertLines)); }
        public bool ShowHorzLines { get => showHorzLines; set => Set(ref showHorzLines, value, nameof(ShowHorzLines)); }
        public bool ShowColumns { get => showColumns; set => Set(ref showColumns, value, nameof(ShowColumns)); }
        /// <summary>Columns without FixedWidth are stretched so that all of them fill the control's width.</summary>
        public bool AutoWidth { get => autoWidth; set => Set(ref autoWidth, value, nameof(AutoWidth)); }

        void Set(ref bool field, bool value, string name)
        {
            if (field == value) return;
            field = value;
            BooleanChanged(name, value);
        }
    }

    public class TreeListOptionsCustomization : BaseTreeListOptions
    {
        bool allowColumnMoving = true;

        /// <summary>Column headers can be dragged to another position.</summary>
        public bool AllowColumnMoving
        {
            get => allowColumnMoving;
            set
            {
                if (allowColumnMoving == value) return;
                allowColumnMoving = value;
                BooleanChanged(nameof(AllowColumnMoving), value);
            }
        }
    }

    public class TreeListOptionsNavigation : BaseTreeListOptions
    {
        bool autoFocusNewNode;

        /// <summary>A node that appears in the data source after binding gets the focus.</summary>
        public bool AutoFocusNewNode
        {
            get => autoFocusNewNode;
            set
            {
                if (autoFocusNewNode == value) return;
                autoFocusNewNode = value;
                BooleanChanged(nameof(AutoFocusNewNode), value);
            }
        }
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanelBackground { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();

        internal AppearanceObject[] All => new[] { Empty, EvenRow, OddRow, FocusedCell, FocusedRow, SelectedRow, HideSelectionRow, GroupButton, HeaderPanel, HeaderPanelBackground, Row };
    }
}
