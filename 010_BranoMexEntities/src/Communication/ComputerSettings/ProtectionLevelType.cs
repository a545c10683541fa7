namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of a surf protection host setting: 0 does not block.
    /// </summary>
    public enum ProtectionLevelType
    {
        Off = 0
    }
}
