/*
 * Check frequency whose values match day counts: 1 for daily, 7 for weekly, 0 for never.
 */
namespace BranoMex.Autoupdate.Service
{
    public enum CheckUpdatePeriodType
    {
        Never = 0, 
        OnceDay = 1, 
        OnceWeek = 7,
    }
}
