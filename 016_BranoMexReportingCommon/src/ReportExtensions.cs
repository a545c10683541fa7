/*
 * Shared report helpers: swapping blank values and the "Not defined" placeholder, comparing and
 * formatting group keys at day precision, ranking the eight most frequent computers, dates,
 * behavior types or malware names, and loading entity lists with their distinct computer ids. It
 * also turns a report period into start and end times, picks a date grouping and chart from a time
 * span, names PDF files, and maps chart types to date groupings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Db.System;
using BranoMex.Interop;
using BranoMex.Reporting.Common.Filter;


namespace BranoMex.Reporting.Common
{
  public static class ReportExtensions
  {
    /// <summary>
    /// Cap on the keys each GetTop* helper keeps; for dates it caps days, not returned items.
    /// </summary>
    private const int TOP_ITEMS = 8;
    /// <summary>
    /// Written by IsNullOrEmpty and GroupValueToStringByDate, and turned back into an empty string
    /// by GetValue.
    /// </summary>
    private const string NOT_DEFINED = "Not defined";


    /// <summary>
    /// Any string equal to "Not defined" ignoring case, e.g. "NOT DEFINED", becomes an empty
    /// string; other strings and non-strings pass through unchanged.
    /// </summary>
    public static object GetValue(this object obj)
    {
      if (obj is string)
      {
        var str = obj.ToString();

        return str.Equals(NOT_DEFINED, StringComparison.OrdinalIgnoreCase) ? string.Empty : str;
      }
      return obj;
    }

    /// <summary>
    /// Returns the value itself or the placeholder: null of any type, and empty or whitespace-only
    /// strings such as "  ", become "Not defined".
    /// </summary>
    public static object IsNullOrEmpty(this object value)
    {
      if (value is string)
        return string.IsNullOrWhiteSpace(value.ToString()) ? NOT_DEFINED : value;

      return value ?? NOT_DEFINED;
    }

    /// <summary>
    /// Drops the time of day from DateTime values so items from one calendar day share a group key;
    /// other values pass through.
    /// </summary>
    public static object CheckGroupByDate(this object obj)
    {
      if (obj is DateTime)
        return ((DateTime)obj).Date;

      return obj;
    }

    /// <summary>
    /// Null becomes the placeholder; a DateTime is shown in the installed UI culture's long date
    /// pattern ("D"), without its time.
    /// </summary>
    public static string GroupValueToStringByDate(this object obj)
    {
      if (obj == null)
        return NOT_DEFINED;

      if (obj is DateTime)
        return ((DateTime)obj).ToString("D", CultureInfo.InstalledUICulture.DateTimeFormat);
      
      return obj.ToString();
    }

    /// <summary>
    /// When obj1 is a DateTime, only dates count: 10:00 and 23:59 on one day are equal, and a
    /// non-DateTime obj2 gives false. Otherwise obj1.Equals is used, which throws when obj1 is
    /// null.
    /// </summary>
    public static bool EqualsValueByDate(this object obj1, object obj2)
    {
      if (!(obj1 is DateTime))
        return obj1.Equals(obj2);

      if (obj2 is DateTime)
      {
        var o1 = (DateTime) obj1;
        o1 = o1.Date;
        return o1.Equals(((DateTime) obj2).Date);
      }

      return false;
    }


    /// <summary>
    /// Keeps value only if array contains it, otherwise returns defaultValue ("Others" unless
    /// given), folding values outside a top list into one bucket.
    /// </summary>
    public static string GetGroupByValue(this IEnumerable<string> array, string value, string defaultValue = "Others")
    {
      return array.Contains(value) ? value : defaultValue;
    }

    /// <summary>
    /// Takes the first eight in the given order; it does no sorting, so the input must already be
    /// ranked.
    /// </summary>
    public static string[] GetTopItems(this IEnumerable<string> list)
    {
      return list.Take(TOP_ITEMS).ToArray();
    }

    public static DateTime[] GetTopItems(this IEnumerable<DateTime> list)
    {
      return list.Take(TOP_ITEMS).ToArray();
    }

    /// <summary>
    /// Groups by computer name, sorts groups by item count descending and keeps eight; the sort is
    /// stable, so ties keep first-appearance order. With 10 items on A and 5 on B it returns [A,
    /// B].
    /// </summary>
    public static string[] GetTopComputerNames<T>(this List<T> items) where T : ReportBasicEntity
    {
      return items.GroupBy(x => new
                                {
                                  x.ComputerName
                                })
                  .OrderByDescending(x => x.Count())
                  .Select(r => r.Key.ComputerName)
                  .GetTopItems();

    }

    /// <summary>
    /// Same ranking as GetTopComputerNames, keyed on IP.
    /// </summary>
    public static string[] GetTopComputerIPs<T>(this List<T> items) where T : ReportBasicEntity
    {
      return items.GroupBy(x => new
                                {
                                  x.IP
                                })
                  .OrderByDescending(x => x.Count())
                  .Select(r => r.Key.IP)
                  .GetTopItems();
    }

    /// <summary>
    /// Ranks calendar days by item count and returns every item dated on one of the eight busiest
    /// days. The day list is built now, but the Where is lazy and filters only when enumerated.
    /// </summary>
    public static IEnumerable<T> GetTopDatesReportEntities<T>(this List<T> items) where T : ReportBasicEntity
    {
      var dates = items.GroupBy(x => new
                                     {
                                       Date = x.Date.Date
                                     })
                       .OrderByDescending(x => x.Count())
                       .Select(r => r.Key.Date)
                       .GetTopItems();

      return items.Where(i => dates.Contains(i.Date.Date));
    }

    /// <summary>
    /// Ranks behavior-blocker types by frequency; keys come back as the enum's ToString text, not
    /// localized.
    /// </summary>
    public static string[] GetTopBehaviourBlockers(this IEnumerable<IBehaviorBlocker> items)
    {
      var temp = items.GroupBy(x => new
                                    {
                                      Behaviour = x.BehaviorBlockerType
                                    })
                      .OrderByDescending(x => x.Count())
                      .Select(r => r.Key.Behaviour.ToString())
                      .GetTopItems();

      return temp;
    }


    public static string[] GetTopInfectionsWithNames(this IEnumerable<IMalware> items)
    {
      var temp = items.GroupBy(x => new
                                    {
                                      x.MalwareName
                                    })
                      .OrderByDescending(x => x.Count())
                      .Select(r => r.Key.MalwareName)
                      .GetTopItems();

      return temp;
    }

    #region Load data for specific context

    /// <summary>
    /// A null loader yields null for both the list and computersId. computersId is lazy: the cast
    /// to ReportEntity and the Distinct run only when it is enumerated, so a non-ReportEntity item
    /// throws InvalidCastException then.
    /// </summary>
    public static List<object> LoadItemsListData(this object context, Func<object, IList<object>> dbItemsList, out IEnumerable<long> computersId)
    {
      var items = dbItemsList != null ? dbItemsList(context).ToList() : null;

      computersId = items != null ? items.Cast<ReportEntity>()
                                     .Select(r => r.ComputerId)
                                     .Distinct() : null;

      return items;
    }

    /// <summary>
    /// Needs a non-null loader, because Cast on a null list throws ArgumentNullException; here the
    /// cast runs eagerly through ToList.
    /// </summary>
    public static List<ReportEntity> LoadReportEntityList(this object context, Func<object, IList<object>> dbItemsList, out IEnumerable<long> computersId)
    {
      return context.LoadItemsListData(dbItemsList, out computersId).Cast<ReportEntity>().ToList();
    }
    
    #endregion


    /// <summary>
    /// Each period uses its matching DateTimeExtensions helper; only CustomRange copies
    /// customStartDate and customEndDate as given. None falls back to the WithinLast30Days window,
    /// and an unlisted value throws ArgumentOutOfRangeException.
    /// </summary>
    public static void SetStartEndDateTimes(this ReportPeriod reportPeriod, DateTime customStartDate, DateTime customEndDate, out DateTime startDateTime, out DateTime endDateTime)
    {
      switch (reportPeriod)
      {
        case ReportPeriod.Today:
          DateTimeExtensions.GetPeriodOfTimeToday(out startDateTime, out endDateTime);
          break;

        case ReportPeriod.Yesterday:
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
          throw new ArgumentOutOfRangeException("reportPeriod", reportPeriod, null);
      }
    }

    /// <summary>
    /// Up to 7 whole days (TimeSpan.Days, so 7 days 23 hours counts as 7, and a reversed range is
    /// negative) gives daily lines; otherwise a DifferenceInMonths below 3 gives weekly lines, else
    /// monthly. E.g. 20 days with a month difference under 3 yields Week and LineByWeek.
    /// </summary>
    public static void GetNotificationReportData(DateTime startTime, DateTime endTime, out ReportChartType reportChartType, out ReportDateGroupType reportDateGroupType)
    {
      var timeInterval = endTime - startTime;
      var monthsInterval = endTime.DifferenceInMonths(startTime);

      if (timeInterval.Days <= 1)
      {
        reportDateGroupType = ReportDateGroupType.Day;
        reportChartType = ReportChartType.LineByDay;
      }
      else if (timeInterval.Days <= 7)
      {
        reportDateGroupType = ReportDateGroupType.Day;
        reportChartType = ReportChartType.LineByDay;
      } else if (monthsInterval < 3)
      {
        reportDateGroupType = ReportDateGroupType.Week;
        reportChartType = ReportChartType.LineByWeek;
      }
      else
      {
        reportDateGroupType = ReportDateGroupType.Month;
        reportChartType = ReportChartType.LineByMonth;
      }
    }

    /// <summary>
    /// Picks a fixed English title per report type, a generic one otherwise, then builds
    /// reportDirectory plus "title - yyyy-MM-dd HH-mm.pdf" from local time, so two reports of one
    /// type in one minute share a name.
    /// </summary>
    public static void GeneratePDFReportFileNameAndTitle(this ReportType reportType, string reportDirectory, out string reportFileName, out string reportTitle)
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
          reportTitle = "LORDEMEX Report";
          break;
      }

      reportFileName = Path.Combine(reportDirectory, string.Format("{0} - {1:yyyy-MM-dd HH-mm}.pdf", reportTitle, DateTime.Now));
    }

    /// <summary>
    /// Line and column charts of the same interval share a grouping; Pie and any unlisted type give
    /// None.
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
          return ReportDateGroupType.None;

        default:
          return ReportDateGroupType.None;
      }
    }
  }
}
