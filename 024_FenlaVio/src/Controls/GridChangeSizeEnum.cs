/*
 * Grid size changes: grow, shrink, or the minimum size.
 */
namespace FenlaVio.Controls
{
    public enum GridChangeSizeEnum
    {
        Grow,
        Shrink,
        MinimumSize
    }
}
