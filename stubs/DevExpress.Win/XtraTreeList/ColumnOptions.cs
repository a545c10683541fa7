// Stand-ins for DevExpress.XtraTreeList.Columns.TreeListOptionsColumn and
// DevExpress.XtraTreeList.ViewInfo.ColumnInfo (DevExpress is served by no registry): what a tree list
// column allows (edit, move, size, sort, customization) and where its header is drawn. They sit in
// DevExpress.Win beside BaseTreeListOptions; the TreeList in stubs/DevExpress.XtraTreeList reads them.
using System.Drawing;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn : BaseTreeListOptions
    {
        bool allowEdit = true, allowMove = true, allowMoveToCustomizationForm = true, allowSize = true, allowSort = true;
        bool fixedWidth, showInCustomizationForm = true, showInExpressionEditor = true;

        public bool AllowEdit { get => allowEdit; set => Set(ref allowEdit, value, nameof(AllowEdit)); }
        public bool AllowMove { get => allowMove; set => Set(ref allowMove, value, nameof(AllowMove)); }
        public bool AllowMoveToCustomizationForm { get => allowMoveToCustomizationForm; set => Set(ref allowMoveToCustomizationForm, value, nameof(AllowMoveToCustomizationForm)); }
        public bool AllowSize { get => allowSize; set => Set(ref allowSize, value, nameof(AllowSize)); }
        public bool AllowSort { get => allowSort; set => Set(ref allowSort, value, nameof(AllowSort)); }
        /// <summary>The column keeps its Width when the others are stretched to the control's width.</summary>
        public bool FixedWidth { get => fixedWidth; set => Set(ref fixedWidth, value, nameof(FixedWidth)); }
        public bool ShowInCustomizationForm { get => showInCustomizationForm; set => Set(ref showInCustomizationForm, value, nameof(ShowInCustomizationForm)); }
        public bool ShowInExpressionEditor { get => showInExpressionEditor; set => Set(ref showInExpressionEditor, value, nameof(ShowInExpressionEditor)); }

        void Set(ref bool field, bool value, string name)
        {
            if (field == value) return;
            field = value;
            BooleanChanged(name, value);
        }
    }
}

namespace DevExpress.XtraTreeList.ViewInfo
{
    /// <summary>The header cell of one column as last laid out.</summary>
    public class ColumnInfo
    {
        public ColumnInfo(Rectangle bounds) { Bounds = bounds; }

        public Rectangle Bounds { get; }
    }
}
