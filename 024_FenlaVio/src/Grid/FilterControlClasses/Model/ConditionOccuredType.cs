/*
 * Relative date ranges for occurred conditions, from today and yesterday through rolling spans of
 * days and months to calendar periods.
 */
namespace FenlaVio.Grid.FilterControlClasses.Model
{
    public enum ConditionOccuredType
    {
        Today,
        Yesterday,
        Last7Days,
        Last14Days,
        Last30Days,
        Last3Months,
        Last6Months,
        ThisWeek,
        ThisMonth,
        ThisYear,
        LastWeek,
        LastMonth,
        LastYear,
    }
}
