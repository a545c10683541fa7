namespace BranoMex.Entities.FriendlyProperties
{
    /// <summary>
    /// Unknown is -1, so the default 0 means Ordinary.
    /// </summary>
    public enum LicenseStatus
    {
        Unknown = -1,
        Ordinary = 0,
        Trial,
        Freeware
    }
}
