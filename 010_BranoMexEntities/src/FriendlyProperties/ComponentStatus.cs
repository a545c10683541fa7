/*
 * Unknown is -1, so Enabled follows as 0 and Disabled as 1. The default value is Enabled.
 */
namespace BranoMex.Entities.FriendlyProperties
{
    public enum ComponentStatus
    {
        Unknown = -1,
        Enabled,
        Disabled
    }
}
