/*
 * Exposes a single skin instance through its SkinProvider property.
 */
namespace BranoMex.Localization
{
    public interface ISkinProvider
    {
        ISkin SkinProvider { get; }
    }
}
