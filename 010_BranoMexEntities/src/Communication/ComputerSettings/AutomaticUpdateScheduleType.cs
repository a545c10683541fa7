namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of RunAtType: 0 runs once a day at RunAtTime, any other value at an interval.
    /// </summary>
    public enum AutomaticUpdateScheduleType
    {
        RunOnce = 0
    }
}
