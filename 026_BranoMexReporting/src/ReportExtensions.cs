/*
 * Extension helpers used while building reports. They swap blank values and the "Not defined"
 * placeholder in both directions, compare and format values by calendar date for grouping, and
 * pick the eight most frequent names, IPs, dates, blockers or infections. They also load report
 * entities through a supplied query delegate and turn report periods, time spans and chart types
 * into date ranges and grouping levels. For strings, IsNullOrEmpty and GetValue work as a pair:
 * the first writes the placeholder for blanks, and the second turns the placeholder back into an
 * empty string. No state is kept beyond the two constants.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Localization;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.FriendlyProperties;
using BranoMex.Entities.Localization;
using BranoMex.Interop;
using BranoMex.Reporting.Filter;
using DevExpress.Mvvm;

namespace BranoMex.Reporting
{
    public static class ReportExtensions
    {
        /// <summary>
        /// Cap used by both GetTopItems overloads, and so by every top helper: at most eight
        /// entries survive after ordering.
        /// </summary>
        private const int TOP_ITEMS = 8;
        /// <summary>
        /// Placeholder for missing values. GetValue matches it case-insensitively, so real data
        /// reading "NOT DEFINED" would also be blanked.
        /// </summary>
        private const string NOT_DEFINED = "Not defined";
        
        /// <summary>
        /// Only strings are inspected; other values, including null, pass through unchanged. For
        /// example, "not defined" becomes "", while "abc" stays "abc".
        /// </summary>
        public static object GetValue(this object obj) 
        {
            if (obj is string)
            {
                return !obj.ToString().Equals(NOT_DEFINED, StringComparison.OrdinalIgnoreCase) 
                    ? obj.ToString() : string.Empty;
            }

            return obj;
        }

        /// <summary>
        /// Despite the name, this returns a value rather than a bool. Null and whitespace-only
        /// strings become the placeholder, and everything else is returned as is: "  " gives "Not
        /// defined", while 0 stays 0.
        /// </summary>
        public static object IsNullOrEmpty(this object value)
        {
            if (value is string)
            {
                return string.IsNullOrWhiteSpace(value.ToString()) ? (object)NOT_DEFINED : value;
            }

            return value ?? NOT_DEFINED;
        }

        /// <summary>
        /// Dropping the time of day lets items from the same calendar day share one group key;
        /// non-DateTime values are unchanged.
        /// </summary>
        public static object CheckGroupByDate(this object obj)
        {
            return obj is DateTime ? ((DateTime)obj).Date : obj;
        }

        public static string GroupValueToStringByDate(this object obj)
        {
            if (obj == null)
            {
                return NOT_DEFINED;
            }

            // Dates use the long date pattern "D" of the installed UI culture rather than the
            // current thread culture, so labels follow the machine's installed language.
            return obj is DateTime ? ((DateTime)obj).ToString("D", CultureInfo.InstalledUICulture.DateTimeFormat) : obj.ToString();
        }

        /// <summary>
        /// A null obj1 throws NullReferenceException on Equals. When obj1 is a DateTime, only the
        /// date parts are compared, so 10:00 and 23:59 on the same day are equal. A DateTime
        /// compared with a non-DateTime is always false.
        /// </summary>
        public static bool EqualsValueByDate(this object obj1, object obj2)
        {
            if (!(obj1 is DateTime))
            {
                return obj1.Equals(obj2);
            }

            if (obj2 is DateTime)
            {
                return ((DateTime)obj1).Date.Equals(((DateTime)obj2).Date);
            }

            return false;
        }

        /// <summary>
        /// Values missing from the list collapse into defaultValue; for example, with top items
        /// {"A","B"}, the value "C" maps to "Others". Contains on strings compares ordinally, so
        /// case matters.
        /// </summary>
        public static string GetGroupByValue(this IEnumerable<string> array, string value, string defaultValue = "Others")
        {
            return !array.Contains(value) ? defaultValue : value;
        }

        public static string[] GetTopItems(this IEnumerable<string> list) => list.Take(TOP_ITEMS).ToArray();

        public static DateTime[] GetTopItems(this IEnumerable<DateTime> list) => list.Take(TOP_ITEMS).ToArray();
        
        /// <summary>
        /// Groups by name, orders the groups by descending count and keeps the first eight. Because
        /// OrderByDescending is stable, ties keep the order in which names were first seen.
        /// </summary>
        public static string[] GetTopComputerNames<T>(this List<T> items) where T : ReportBasicEntity
            => GetTopItems(items.GroupBy(x => new { x.ComputerName })
                .OrderByDescending(x => x.Count()).Select(r => r.Key.ComputerName));

        public static string[] GetTopComputerIPs<T>(this List<T> items) where T : ReportBasicEntity
            => GetTopItems(items.GroupBy(x => new { x.IP })
                .OrderByDescending(x => x.Count()).Select(r => r.Key.IP));

        /// <summary>
        /// Unlike the other top helpers, this returns entities rather than keys. It finds the eight
        /// calendar days with the most items, then keeps every item whose date falls on one of
        /// those days, in the original order. The day list is computed at once, but the filter is
        /// evaluated lazily.
        /// </summary>
        public static IEnumerable<T> GetTopDatesReportEntities<T>(this List<T> items) 
            where T : ReportBasicEntity
        {
            var dates = GetTopItems(items.GroupBy(x => new { x.Date.Date })
                    .OrderByDescending(x => x.Count()).Select(r => r.Key.Date));

            return items.Where(i => dates.Contains(i.Date.Date));
        }

        /// <summary>
        /// The group key's ToString text is returned, so the result holds the blocker type's own
        /// name rather than localized text.
        /// </summary>
        public static string[] GetTopBehaviourBlockers(this IEnumerable<IBehaviorBlocker> items)
            => GetTopItems(items.GroupBy(x => new { Behaviour = x.BehaviorBlockerType })
                .OrderByDescending(x => x.Count()).Select(r => r.Key.Behaviour.ToString()));
        
        public static string[] GetTopInfectionsWithNames(this IEnumerable<IInfection> items)
            => GetTopItems(items.GroupBy(x => new { MalwareName = x.Name })
                .OrderByDescending(x => x.Count()).Select(r => r.Key.MalwareName));

        /// <summary>
        /// Runs the delegate against context and materializes the result into a list. A null
        /// delegate yields null for both the list and computersId. computersId is a deferred
        /// distinct projection, and it throws InvalidCastException on enumeration if any item is
        /// not a ReportEntity.
        /// </summary>
        public static List<object> LoadItemsListData(this object context, Func<object, IList<object>> dbItemsList,
            out IEnumerable<long> computersId)
        {
            var itemsList = dbItemsList?.Invoke(context).ToList();
            computersId = itemsList?.Cast<ReportEntity>().Select(r => r.ComputerId).Distinct();
            return itemsList;
        }

        /// <summary>
        /// Unlike LoadItemsListData, a null delegate here ends in an ArgumentNullException from
        /// Cast, because the null list is passed straight on.
        /// </summary>
        public static List<ReportEntity> LoadReportEntityList(this object context, Func<object, IList<object>> dbItemsList,
            out IEnumerable<long> computersId)
            => context.LoadItemsListData(dbItemsList, out computersId).Cast<ReportEntity>().ToList();

        /// <summary>
        /// Every preset delegates to DateTimeExtensions. Only CustomRange uses the custom dates,
        /// which are taken without checking their order. None falls back to the last-30-days
        /// window, and any other undefined enum value throws.
        /// </summary>
        public static void SetStartEndDateTimes(this ReportPeriod reportPeriod,
            DateTime customStartDate, DateTime customEndDate,
            out DateTime startDateTime, out DateTime endDateTime)
        {
            switch (reportPeriod)
            {
                case ReportPeriod.Today:
                    DateTimeExtensions.GetPeriodOfTimeToday(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.Yesterday:
                    // Yesterday and the previous-week, previous-month and previous-year presets
                    // receive DateTime.Now explicitly; the other presets read the clock inside
                    // their helpers.
                    DateTimeExtensions.GetPeriodOfTimePreviousDay(DateTime.Now, out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.Previous7Days:
                    DateTimeExtensions.GetPeriodOfTimePrevious7Days(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.Previous14Days:
                    DateTimeExtensions.GetPeriodOfTimePrevious14Days(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.Previous30Days:
                    DateTimeExtensions.GetPeriodOfTimePrevious30Days(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.PreviousWeek:
                    DateTimeExtensions.GetPeriodOfTimePreviousWeek(DateTime.Now, out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.PreviousMonth:
                    DateTimeExtensions.GetPeriodOfTimePreviousMonth(DateTime.Now, out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.PreviousYear:
                    DateTimeExtensions.GetPeriodOfTimePreviousYear(DateTime.Now, out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.ThisWeek:
                    DateTimeExtensions.GetPeriodOfTimeThisWeek(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.ThisMonth:
                    DateTimeExtensions.GetPeriodOfTimeThisMonth(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.ThisQuarter:
                    DateTimeExtensions.GetPeriodOfTimeThisQuarter(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.ThisYear:
                    DateTimeExtensions.GetPeriodOfTimeThisYear(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.WithinLast24Hours:
                    DateTimeExtensions.GetPeriodOfTimeWithinLast24Hours(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.WithinLast7Days:
                    DateTimeExtensions.GetPeriodOfTimeWithinLast7Days(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.WithinLast14Days:
                    DateTimeExtensions.GetPeriodOfTimeWithinLast14Days(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.WithinLast30Days:
                    DateTimeExtensions.GetPeriodOfTimeWithinLast30Days(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.WithinLast12Months:
                    DateTimeExtensions.GetPeriodOfTimeWithinLast12Months(out startDateTime, out endDateTime);
                    break;
                case ReportPeriod.CustomRange:
                    startDateTime = customStartDate;
                    endDateTime = customEndDate;
                    break;
                case ReportPeriod.None:
                    DateTimeExtensions.GetPeriodOfTimeWithinLast30Days(out startDateTime, out endDateTime);
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(reportPeriod), reportPeriod, null);
            }

        }

        /// <summary>
        /// Chooses the chart grouping from the length of the span: up to 7 whole days groups by
        /// day, under 3 months by week, and otherwise by month. For example, 10 days apart with a
        /// month difference of 0 gives Week and LineByWeek.
        /// </summary>
        public static void GetNotificationReportData(DateTime startTime, DateTime endTime,
            out ReportChartType reportChartType, out ReportDateGroupType reportDateGroupType)
        {
            var dif = endTime - startTime;
            var difMonths = DateTimeExtensions.DifferenceInMonths(endTime, startTime);

            if (dif.Days <= 1)
            {
                reportDateGroupType = ReportDateGroupType.Day;
                reportChartType = ReportChartType.LineByDay;
                return;
            }

            // TimeSpan.Days truncates, so a span of 7 days and 23 hours still counts as 7 and
            // stays daily.
            if (dif.Days <= 7)
            {
                reportDateGroupType = ReportDateGroupType.Day;
                reportChartType = ReportChartType.LineByDay;
                return;
            }
            
            if (difMonths < 3)
            {
                reportDateGroupType = ReportDateGroupType.Week;
                reportChartType = ReportChartType.LineByWeek;
                return;
            }

            reportDateGroupType = ReportDateGroupType.Month;
            reportChartType = ReportChartType.LineByMonth;
        }
        
        /// <summary>
        /// Maps the report type to a fixed English title and builds the PDF path from that title
        /// plus the local time to the minute, placed inside reportDirectory. The format uses
        /// hyphens instead of colons so the name stays a valid file name. Two runs of the same type
        /// within one minute produce the same path.
        /// </summary>
        public static void GeneratePDFReportFileNameAndTitle(this ReportType reportType,
            string reportDirectory, out string reportFileName, out string reportTitle)
        {
            switch (reportType)
            {
                case ReportType.MalwareAlerts:
                    reportTitle = "Malware Activity Report";
                    break;
                case ReportType.BehaviorAlerts:
                    reportTitle = "Behavior Activity Report";
                    break;
                case ReportType.BlockedHosts:
                    reportTitle = "Blocked Hosts Report";
                    break;
                case ReportType.Clients:
                    reportTitle = "Clients Report";
                    break;
                case ReportType.Issues:
                    reportTitle = "Issues Report";
                    break;
                case ReportType.Updates:
                    reportTitle = "Updates Report";
                    break;
                case ReportType.Quarantine:
                    reportTitle = "Quarantine Report";
                    break;
                default:
                    // Report types without their own case share this generic title.
                    reportTitle = "LORDEMEX Report";
                    break;
            }

            reportFileName = Path.Combine(reportDirectory, $"{reportTitle} - {DateTime.Now:yyyy-MM-dd HH-mm}.pdf");
        }

        /// <summary>
        /// Line and column variants of the same period map to the same grouping level. Pie and any
        /// unlisted value give None.
        /// </summary>
        public static ReportDateGroupType GetReportDateGroupType(this ReportChartType reportChartType)
        {
            switch (reportChartType)
            {
                case ReportChartType.LineByDay:
                case ReportChartType.ColumnByDay:
                    return ReportDateGroupType.Day;
                case ReportChartType.LineByWeek:
                case ReportChartType.ColumnByWeek:
                    return ReportDateGroupType.Week;
                case ReportChartType.LineByMonth:
                case ReportChartType.ColumnByMonth:
                    return ReportDateGroupType.Month;
                case ReportChartType.LineByQuarter:
                case ReportChartType.ColumnByQuarter:
                    return ReportDateGroupType.Quarter;
                case ReportChartType.LineByYear:
                case ReportChartType.ColumnByYear:
                    return ReportDateGroupType.Year;
                case ReportChartType.Pie:
                default:
                    return ReportDateGroupType.None;
            }
        }

        public static string GetString(this ReportGroupBy reportGroupBy)
        {
            // MalwareName is the only value renamed, to "Name"; every other value returns its enum
            // member name.
            return reportGroupBy == ReportGroupBy.MalwareName ? "Name" : reportGroupBy.ToString();
        }

    }
}
