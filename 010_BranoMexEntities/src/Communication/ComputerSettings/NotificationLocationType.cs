namespace BranoMex.Entities.Communication.ComputerSettings
{
    /// <summary>
    /// Stored as the int of NotificationSettings.NotificationLocation: left top, center, bottom (0-2), right top, center, bottom (3-5).
    /// </summary>
    public enum NotificationLocationType
    {
        BottomRight = 5
    }
}
