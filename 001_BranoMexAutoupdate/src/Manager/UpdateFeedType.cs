/*
 * Release channels to take updates from; Stable is zero, the default.
 */
namespace BranoMex.Autoupdate.Manager
{
    public enum UpdateFeedType
    {
        Stable = 0,
        
        Beta = 1,

        Dev = 2, 
    }
}
