/*
 * Resize state: none, expand or collapse.
 */
namespace FenlaVio.Grid.FilterControlClasses.View
{
    public enum ResizeType
    {
        None,
        Expand,
        Collapse
    }
}
