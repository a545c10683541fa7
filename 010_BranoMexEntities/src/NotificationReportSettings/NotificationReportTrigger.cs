/*
 * Report periods as ordinals, from Daily 0 through Year 4.
 */
namespace BranoMex.Entities.NotificationReportSettings
{
    public enum NotificationReportTrigger
    {
        Daily,
        Weekly,
        Monthly,
        Quarter,
        Year
    }
}
