// Stand-in for the DevExpress.XtraEditors(.Controls) enumerations (DevExpress is served by no registry).
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple }
    /// <summary>
    /// DevExpress's ButtonPredefines also has Close, OK and Delete, missing here.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Glyph, Combo, DropDown, Left, Right, Plus, SpinUp, SpinDown }
    public enum CameraMenuItemVisibility { Auto }
    public enum CheckStyles { Standard, Radio }
    public enum EditValueChangedFiringMode { Default, Buffered }
    public enum ExceptionMode { DisplayError, ThrowException, NoAction, Ignore }
    public enum PictureStoreMode { Default, Image }
    public enum ShowDropDown { SingleClick, Never }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
}

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { Default, None }
    public enum HighlightStyle { Default, Skinned }
    public enum ImageLocation { Default, MiddleCenter, MiddleLeft, TopCenter }
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum LineLocation { Default, None, Bottom }
    public enum PopupCloseMode { Normal, Cancel }
}
