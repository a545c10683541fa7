using System.Drawing;
using System.Windows.Forms;
using FenlaVio.Context;

namespace FenlaVio.Screens.Common
{
    /// <summary>
    /// A screen that a ScreenController places in its container and a dialog sizes after it.
    /// </summary>
    public interface IScreen
    {
        IGuiContext GuiContext { get; }
        ScreenController ScreenController { get; }
        Control AsControl { get; }
        Control FirstControl { get; }
        bool IsResizable { get; }
        bool IsMaxMinBoxesChanged { get; }
        bool IsMaxMinBoxesVisible { get; }
        bool IsBestSizeChanged { get; }
        Size BestSize { get; }

        void ReloadLanguage();
        void Close();
        string GetTitle();
        string GetDescription();
        void Activate();
        void Deactivate();
        bool Check();
        void SetBestSize(int width, int height);
    }
}
