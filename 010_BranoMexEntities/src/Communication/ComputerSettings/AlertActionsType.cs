namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of FileGuard.AlertActionsType and the host actions; 0 alerts only.
    /// </summary>
    public enum AlertActionsType
    {
        Block = 1
    }
}
