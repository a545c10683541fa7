namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of FileGuard.ScanProtectionType: 0 is the default level, with thorough scanning off.
    /// </summary>
    public enum ScanProtectionDetectionType
    {
        Disabled = 0
    }
}
