namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of FileGuard.Pup: 0 alerts only, 1 quarantines detected PUPs.
    /// </summary>
    public enum PupDetectionType
    {
        ObscureAndIntoPup = 1
    }
}
