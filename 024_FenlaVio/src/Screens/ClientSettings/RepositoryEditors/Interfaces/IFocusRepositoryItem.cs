using DevExpress.XtraVerticalGrid;

namespace FenlaVio.Screens.ClientSettings.RepositoryEditors.Interfaces
{
    /// <summary>
    /// A repository item told when its row gains or loses the focus, with the grid's button mode.
    /// </summary>
    public interface IFocusRepositoryItem
    {
        void SetFocusedRow(ShowButtonModeEnum showButtonMode, bool focused);
    }
}
