/*
 * Declares a typed, readable and writable value for a WMI property.
 */
namespace BranoMex.WMI
{
    public interface IProperty<TResult>
    {
        TResult Value { get; set; }
    }
}
