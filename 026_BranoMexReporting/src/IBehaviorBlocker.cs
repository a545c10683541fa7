/*
 * Adds the behavior-blocker type to the shared file-location and event fields.
 */
using BranoMex.Interop;

namespace BranoMex.Reporting
{
    public interface IBehaviorBlocker : IBaseInfection
    {
        BehaviorBlockerType BehaviorBlockerType { get; set; }
    }
}
