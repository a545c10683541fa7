/*
 * Alert trigger timing as ordinals: Immediatelly 0, Dayly 1 and Weekly 2.
 */
namespace BranoMex.Entities.NotificationReportSettings
{
    public enum NotificationAlertTrigger
    {
        Immediatelly,
        Dayly,
        Weekly
    }
}
