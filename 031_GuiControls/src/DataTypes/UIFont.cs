/*
 * Creates fonts in the shared Segoe UI family at a given size and style, regular by default.
 */
using System.Drawing;

namespace Gui.Controls.DataTypes
{
    public static class UIFont
    {
        public const string FONT_FAMILY_NAME = "Segoe UI";

        public static Font Create(float size, FontStyle fontStyle = FontStyle.Regular)
        {
            return new Font(FONT_FAMILY_NAME, size, fontStyle);
        }
    }
}
