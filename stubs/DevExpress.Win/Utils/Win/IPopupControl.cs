// Stand-in for DevExpress.Utils.Win.IPopupControl (DevExpress is served by no registry): an editor that
// opens a popup window (PopupBaseEdit).
using System.Windows.Forms;

namespace DevExpress.Utils.Win
{
    public interface IPopupControl
    {
        Form PopupWindow { get; }
    }
}
