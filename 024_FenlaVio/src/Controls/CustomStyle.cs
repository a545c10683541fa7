/*
 * Two styles, with Default at 0 and Invert at 1 set explicitly.
 */
namespace FenlaVio.Controls
{
    public enum CustomStyle
    {
        Default = 0,
        Invert = 1
    }
}
