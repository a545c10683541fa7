/*
 * Outcome detail of an update step, implicitly numbered from zero at Unkown.
 */
namespace BranoMex.Autoupdate.Manager
{
    public enum UpdateProgressSubTypeArgs
    {
        Unkown,
        UpdateReady,
        NoUpdates,
        FailureRemapKey,
        Error
    }
}
