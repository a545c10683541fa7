/*
 * The results a grid resize can report. GridScrollHelper reacts only to Grow.
 */
namespace Gui.Controls.Enums
{
    public enum GridChangeSizeEnum
    {
        Grow,
        Shrink,
        MinimumSize
    }
}
