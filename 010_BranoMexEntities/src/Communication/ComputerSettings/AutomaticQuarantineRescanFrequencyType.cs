namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of General.QuarantianeRescanType: 0 always, 1 ask, 2 never.
    /// </summary>
    public enum AutomaticQuarantineRescanFrequencyType
    {
        Never = 2
    }
}
