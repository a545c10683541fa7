using System;
using System.Xml.Serialization;

namespace BranoMex.Entities.Communication.ComputerSettings.TimeSettings
{
    /// <summary>
    /// When a scheduled scan runs. Every subtype must be listed in XmlInclude, or XML
    /// serialization of a ScheduledScanSettings fails for that subtype.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(EveryTimeSettings))]
    [XmlInclude(typeof(OnceDayTimeSettings))]
    [XmlInclude(typeof(AfterActionTimeSettings))]
    public abstract class BaseTimeSettings : BaseGroupSettings
    {
    }

    /// <summary>
    /// TimeType.Every: every IntervalHour hours and IntervalMin minutes between IntervalStart and
    /// IntervalEnd; only the time of day of the two bounds counts.
    /// </summary>
    [Serializable]
    public class EveryTimeSettings : BaseTimeSettings
    {
        public int IntervalHour { get; set; }
        public int IntervalMin { get; set; }
        public DateTime IntervalStart { get; set; }
        public DateTime IntervalEnd { get; set; }
    }

    /// <summary>
    /// TimeType.OnceDay: at the time of day of RunAtTime, on the days RecurSettings names;
    /// RecurType holds the RecurTimeType value that says which RecurSettings subtype it is.
    /// </summary>
    [Serializable]
    public class OnceDayTimeSettings : BaseTimeSettings
    {
        public DateTime RunAtTime { get; set; }
        public int RecurType { get; set; }
        public BaseRecurSettings RecurSettings { get; set; }
    }

    /// <summary>
    /// TimeType.After: after the event ActionType names (an AfterActionType value).
    /// </summary>
    [Serializable]
    public class AfterActionTimeSettings : BaseTimeSettings
    {
        public int ActionType { get; set; }
    }

    [Serializable]
    [XmlInclude(typeof(DailyRecurSettings))]
    [XmlInclude(typeof(WeeklyRecurSettings))]
    [XmlInclude(typeof(MonthlyRecurSettings))]
    public abstract class BaseRecurSettings
    {
    }

    [Serializable]
    public class DailyRecurSettings : BaseRecurSettings
    {
    }

    /// <summary>
    /// WeekDays holds DaysOfWeek flags.
    /// </summary>
    [Serializable]
    public class WeeklyRecurSettings : BaseRecurSettings
    {
        public int WeekDays { get; set; }
    }

    [Serializable]
    public class MonthlyRecurSettings : BaseRecurSettings
    {
        public int DayOfMonth { get; set; }
    }
}
