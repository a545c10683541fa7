namespace BranoMex.Interop
{
    /// <summary>
    /// Behaviour blocker events that are not detections; a behaviour blocker record's Event
    /// otherwise carries a MalwareEvent value. The client's number for this event is not in the
    /// sources; the first number after the MalwareEvent values is taken for it.
    /// </summary>
    public enum BehaviorBlockerEvents
    {
        BBBasicProtectionActivation = MalwareEvent.ExcludedFromProtection + 1
    }
}
