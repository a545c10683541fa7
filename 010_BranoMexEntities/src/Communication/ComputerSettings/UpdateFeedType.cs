namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of UpdateSet.UpdateFeedType: 0 the newest (beta) feed, 1 stable, 2 delayed.
    /// </summary>
    public enum UpdateFeedType
    {
        New = 0
    }
}
