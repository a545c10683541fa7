// Stand-ins for DevExpress.XtraLayout.Utils (DevExpress is served by no registry): item padding (given as
// left, right, top, bottom) and item visibility.
namespace DevExpress.XtraLayout.Utils
{
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }

        public Padding(int left, int right, int top, int bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width => Left + Right;
        public int Height => Top + Bottom;
    }

    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    public static class LayoutVisibilityConvertor
    {
        public static LayoutVisibility FromBoolean(bool visible) => visible ? LayoutVisibility.Always : LayoutVisibility.Never;
    }
}
