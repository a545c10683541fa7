/*
 * Enumerates behavior blocker actions, with default ordinals Alert 0, ResolveWithLookup 1 and
 * ResolveForThreatsOnly 2.
 */
namespace BranoMex.Entities.Communication.ComputerSettings.BBSettings
{

    public enum BehaviorBlockerAction
    {
        Alert,
        ResolveWithLookup,
        ResolveForThreatsOnly
    }
}
