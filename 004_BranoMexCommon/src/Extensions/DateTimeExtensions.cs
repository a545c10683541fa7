/*
 * Date helpers for reports and timers. Most of them compute a period as a start and an end that is
 * the last tick before the next period begins, so both bounds can be used inclusively. The
 * week-based ones take the first day of the week from the installed UI culture. GetDateTime aligns
 * a date to the start of its period, and AddProperDatePeriod steps one period forward using the
 * same group codes. Formatting and parsing use the installed UI culture's date format, which is
 * also handed to DevExpress FormatInfo objects.
 */
using System;
using System.Globalization;

using DevExpress.Utils;

namespace BranoMex.Common.Extensions
{
	public static class DateTimeExtensions
	{
		static readonly DateTime unixStartTime = new DateTime(1970, 1, 1, 0, 0, 0, 0).ToUniversalTime();
		public static DateTime FromUnixTime(this long unixTime)
		{
			return unixStartTime.AddSeconds(unixTime).ToLocalTime();
		}

		public static TimeSpan GetRemainTimeToEndOfWeek()
		{
			// The target is midnight on the next week's first day; the next line drops the time of
			// day so the span ends exactly at the week boundary.
			var nextWeekDateTime = DateTime.Now.NextFirstWeekDate(CultureInfo.InstalledUICulture.DateTimeFormat.FirstDayOfWeek);
			var nextWeekFirstDateTime = new DateTime(nextWeekDateTime.Year, nextWeekDateTime.Month, nextWeekDateTime.Day);
			return nextWeekFirstDateTime - DateTime.Now;
		}

		public static DateTime NextFirstWeekDate(this DateTime fromDateTime, DayOfWeek dayOfWeek)
		{
			int start = (int)fromDateTime.DayOfWeek;
			var target = (int)dayOfWeek;
			// Adding 7 when the target is not ahead keeps the result strictly after the input,
			// with the time of day kept. From a Wednesday (3) to Monday (1), 1 <= 3 gives 8, so 5
			// days are added; from a Monday to Monday, 7 days are added.
			if (target <= start)
			{
				target += 7;
			}
			return fromDateTime.AddDays(target - start);
		}

		/// <summary>
		/// Never returns a date after the input: with Monday as first day, a Sunday (0) goes back
		/// (0 - 1 + 7) % 7 = 6 days, to the Monday before.
		/// </summary>
		public static DateTime CurrentFirstWeekDate(this DateTime date)
		{
			return date.AddDays(-(((int)date.DayOfWeek - (int)System.Globalization.CultureInfo.InstalledUICulture.DateTimeFormat.FirstDayOfWeek + 7) % 7)).Date;
		}

		public static DateTime CurrentFirstQuaterDate(this DateTime date)
		{
			// Integer division picks the quarter's first month: August (8) gives (7 / 3) * 3 + 1 =
			// 7, so July 1.
			return new DateTime(date.Year, (date.Month - 1) / 3 * 3 + 1, 1);
		}

		public static void GetPeriodOfTimeToday(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Today.Date;
			endDateTime = DateTime.Today.Date.AddDays(1).AddTicks(-1);
		}

		public static void GetPeriodOfTimePreviousDay(this DateTime currentDate, out DateTime startDateTime, out DateTime endDateTime)
		{
			// Covers the whole day before currentDate, from its midnight to the last tick before
			// currentDate's midnight; currentDate's time of day is ignored.
			startDateTime = currentDate.Date.AddDays(-1);
			endDateTime = currentDate.Date.AddTicks(-1);
		}

		public static void GetPeriodOfTimePrevious7Days(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Today.Date.AddDays(-7);
			endDateTime = DateTime.Today.Date.AddTicks(-1);
		}

		public static void GetPeriodOfTimePrevious14Days(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Today.Date.AddDays(-14);
			endDateTime = DateTime.Today.Date.AddTicks(-1);
		}

		public static void GetPeriodOfTimePrevious30Days(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Today.Date.AddDays(-30);
			endDateTime = DateTime.Today.Date.AddTicks(-1);
		}

		public static void GetPeriodOfTimePreviousWeek(this DateTime currentDate, out DateTime startDateTime, out DateTime endDateTime)
		{
			// Anchors on the week's first day, so a Sunday with Monday as first day anchors on the
			// Monday before.
			var currentDateTime = currentDate.CurrentFirstWeekDate();

			startDateTime = currentDateTime.AddDays(-7);
			endDateTime = startDateTime.AddDays(7).AddTicks(-1);
		}

		public static void GetPeriodOfTimePreviousMonth(this DateTime currentDate, out DateTime startDateTime, out DateTime endDateTime)
		{
			var currentMonthFirstDateTime = new DateTime(currentDate.Year, currentDate.Month, 1);
			// Example: March 10, 2024 gives February 1 to the last tick of February 29, since
			// DaysInMonth accounts for leap years.
			startDateTime = currentMonthFirstDateTime.AddMonths(-1);

			var lastMonthEndDateTime = new DateTime(startDateTime.Year, startDateTime.Month, DateTime.DaysInMonth(startDateTime.Year, startDateTime.Month));
			endDateTime = lastMonthEndDateTime.AddDays(1).AddTicks(-1);
		}

		public static void GetPeriodOfTimePreviousQuarter(this DateTime currentDate, out DateTime startTime, out DateTime endTime)
		{
			int[] quarterOfMonth = { 1, 1, 1, 2, 2, 2, 3, 3, 3, 4, 4, 4 };
			// Stepping back three months first makes the quarter found the previous one, across
			// years too: February 15, 2024 becomes November 15, 2023, quarter 4, so the period
			// runs from October 1 to the last tick of December 31, 2023.
			var currentDateTime = currentDate.AddMonths(-3);
			var month = quarterOfMonth[currentDateTime.Month - 1];

			startTime = new DateTime(currentDateTime.Year, (month - 1) * 3 + 1, 1);
			endTime = startTime.AddMonths(3).AddTicks(-1);
		}

		public static void GetPeriodOfTimePreviousYear(this DateTime currentDate, out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = new DateTime(currentDate.Year - 1, 1, 1);
			endDateTime = new DateTime(currentDate.Year - 1, 12, 31).AddDays(1).AddTicks(-1);
		}

		public static void GetPeriodOfTimeThisWeek(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Today.CurrentFirstWeekDate();
			endDateTime = startDateTime.AddDays(7).AddTicks(-1);
		}

		public static void GetPeriodOfTimeThisMonth(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			endDateTime = new DateTime(startDateTime.Year, startDateTime.Month, DateTime.DaysInMonth(startDateTime.Year, startDateTime.Month)).AddDays(1).AddTicks(-1);
		}

		public static void GetPeriodOfTimeThisQuarter(out DateTime startDateTime, out DateTime endDateTime)
		{
			// Here month holds the quarter number 1 to 4: May (5) gives (4 / 3) + 1 = 2, so the
			// quarter starts April 1 and ends at the last tick of June 30.
			var month = (DateTime.Now.Month - 1) / 3 + 1;
			startDateTime = new DateTime(DateTime.Now.Year, (month - 1) * 3 + 1, 1);
			endDateTime = startDateTime.AddMonths(3).AddTicks(-1);
		}

		public static void GetPeriodOfTimeThisYear(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = new DateTime(DateTime.Now.Year, 1, 1);
			endDateTime = new DateTime(DateTime.Now.Year, 12, 31).AddDays(1).AddTicks(-1);
		}

		public static void GetPeriodOfTimeWithinLast24Hours(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Now.AddHours(-24);
			endDateTime = DateTime.Now;
		}

		public static void GetPeriodOfTimeWithinLast7Days(out DateTime startDateTime, out DateTime endDateTime)
		{
			// Keeps the current time of day, so the window runs from now minus 6 days to now and
			// touches seven calendar days including today. The Previous methods instead use whole
			// days ending yesterday.
			startDateTime = DateTime.Now.AddDays(-6);
			endDateTime = DateTime.Now;
		}

		public static void GetPeriodOfTimeWithinLast14Days(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Now.AddDays(-13);
			endDateTime = DateTime.Now;
		}

		public static void GetPeriodOfTimeWithinLast30Days(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Now.AddDays(-29);
			endDateTime = DateTime.Now;
		}

		public static void GetPeriodOfTimeWithinLast12Months(out DateTime startDateTime, out DateTime endDateTime)
		{
			startDateTime = DateTime.Now.AddMonths(-12);
			endDateTime = DateTime.Now;
		}

		/// <summary>
		/// Chooses a label by span length, checked in order: up to 1 day gives a single date, up to
		/// 7 a date range, up to 31 within one month the month name and year, up to 93 a range, and
		/// 300 or more "Annual(yyyy)".
		/// </summary>
		public static string GetPeriodOfTimeString(this DateTime startDateTime, DateTime endDateTime)
		{
			// Spans over 93 and under 300 days match no branch and keep this single start date.
			// Spans of 8 to 31 days that cross months fall through to the 93-day range branch.
			string dateText = startDateTime.Date.ToShortDateString();

			// Days counts whole days only. A span from midnight to the last tick of the same day
			// gives 0, and a span of 1 day 23 hours gives 1.
			if ((endDateTime - startDateTime).Days <= 1)
			{
				dateText = startDateTime.Date.ToShortDateString();
			}
			else if ((endDateTime - startDateTime).Days <= 7)
			{
				dateText = startDateTime.Date.ToShortDateString() + " - " + endDateTime.Date.ToShortDateString();
			}
			else if ((endDateTime - startDateTime).Days <= 31 && startDateTime.Month == endDateTime.Month)
			{
				dateText = startDateTime.Date.ToString("MMMM yyyy");
			}
			else if ((endDateTime - startDateTime).TotalDays <= 93)
			{
				dateText = startDateTime.Date.ToShortDateString() + " - " + endDateTime.Date.ToShortDateString();
			}
			else if ((endDateTime - startDateTime).TotalDays >= 300)
			{
				dateText = "Annual(" + startDateTime.Date.ToString("yyyy") + ")";
			}

			return dateText;
		}

		public static int GetSecondsToNextHour()
		{
			var currentDateTime = DateTime.Now.TimeOfDay; // gets DateTime.Now as TimeSpan
			// Ceiling rounds up to the next whole hour: at 14:20:30, TotalHours is about 14.34,
			// giving 15:00 and 2370 seconds. Exactly on the hour it gives that same hour and 0.
			// Fractional seconds are truncated on return.
			var nextDateTime = TimeSpan.FromHours(Math.Ceiling(currentDateTime.TotalHours)); // Returns a TimeSpan of the next hour
			double totalSeconds = (nextDateTime - currentDateTime).TotalSeconds; // Difference to next DateTime

			return (int)totalSeconds;
		}

		public static DateTime AddProperDatePeriod(this DateTime dateTime, int reportDateGroupType)
		{
			// Codes 0 to 4 step a day, week, month, quarter or year, matching the period starts
			// from GetDateTime; any other code throws.
			switch (reportDateGroupType)
			{
				case 0:
					return dateTime.AddDays(1);
				case 1:
					return dateTime.AddDays(7);
				case 2:
					return dateTime.AddMonths(1);
				case 3:
					return dateTime.AddMonths(3);
				case 4:
					return dateTime.AddYears(1);
				default:
					throw new ArgumentOutOfRangeException("reportDateGroupType", reportDateGroupType, null);
			}
		}

		public static DateTime GetDateTime(this DateTime dateTime, int reportDateGroupType)
		{
			switch (reportDateGroupType)
			{
				case 0:
					return dateTime.Date;
				case 1:
					return new DateTime(dateTime.Year, dateTime.Month, dateTime.Day).CurrentFirstWeekDate();
				case 2:
					return new DateTime(dateTime.Year, dateTime.Month, 1);
				case 3:
					return dateTime.CurrentFirstQuaterDate();
				case 4:
					return new DateTime(dateTime.Year, 1, 1);
				case 5:
					// Code 5 keeps the value unchanged, time of day included; AddProperDatePeriod
					// has no step for it and throws.
					return dateTime;
				default:
					throw new ArgumentOutOfRangeException("reportDateGroupType", reportDateGroupType, null);
			}
		}

		public static int DifferenceInMonths(this DateTime endDateTime, DateTime startDateTime)
		{
			// Counts calendar month boundaries and ignores days: December 1, 2023 to January 31,
			// 2024 gives 12 + 1 - 12 = 1.
			return (endDateTime.Year - startDateTime.Year) * 12 + endDateTime.Month - startDateTime.Month;
		}

		public static string ToReportTitleString(this DateTime dateTime)
		{
			return dateTime.ToString(System.Globalization.CultureInfo.InstalledUICulture.DateTimeFormat.ShortDatePattern, System.Globalization.CultureInfo.InstalledUICulture);
		}

		public static void SetUpDateColumnDateFormat(this FormatInfo displayFormat, string formatString = "g")
		{
			// Applies the installed UI culture's date format to an existing FormatInfo, with the
			// given format string (default g, short date and short time).
			// GetInstalledUICultureFormatInfo builds a new FormatInfo the same way.
			displayFormat.FormatType = FormatType.DateTime;
			displayFormat.Format = CultureInfo.InstalledUICulture.DateTimeFormat;
			displayFormat.FormatString = formatString;
		}

		public static FormatInfo GetInstalledUICultureFormatInfo(string formatString = "g")
		{
			return new FormatInfo
			{
				FormatType = FormatType.DateTime,
				Format = CultureInfo.InstalledUICulture.DateTimeFormat,
				FormatString = formatString
			};
		}

		public static string ToStringInInstalledUICultureFormat(this DateTime dateTime)
		{
			return dateTime.ToString(GetInstalledUICultureFormatInfo().Format);
		}

		public static DateTime ParseDateTime(this string dateTime)
		{
			// Text that does not parse in the installed UI culture's format throws
			// FormatException.
			return DateTime.Parse(dateTime, GetInstalledUICultureFormatInfo().Format);
		}

		public static string ToISO8601String(this DateTime dateTime)
		{
			// Converts to UTC before the Z is appended; a UTC time stays as it is.
			return dateTime.ToUniversalTime().ToString("yyyy-MM-ddTHH:mm:ss.fffZ");
		}

		public static TimeSpan DateTimeToDueTimeSpan(this DateTime dateTime)
		{
			// Past times give zero rather than a negative span.
			if (dateTime < DateTime.Now)
			{
				return TimeSpan.Zero;
			}
			return dateTime - DateTime.Now;
		}
		
	}
}
