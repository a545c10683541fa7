/*
 * Supplies equality comparers that treat two DateTime values as equal when they fall in the same
 * day, week, month or year, for use in grouping or distinct operations over report dates. Each
 * comparer is a private sealed class with no fields, handed out as the shared instance from
 * Singleton<T>.Instance. Time of day is ignored everywhere, and hash codes XOR the date parts
 * being compared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using BranoMex.Common;

namespace BranoMex.Contracts.Reporting
{
    public static class DateTimeComparer
    {
        private sealed class InnerDayGroupingComparer : IEqualityComparer<DateTime>
        {
            public bool Equals(DateTime x, DateTime y)
            {
                // Compares only the date parts, so 09:00 and 17:30 on the same date are equal.
                return x.Year == y.Year && x.Month == y.Month && x.Day == y.Day;
            }

            public int GetHashCode(DateTime obj)
            {
                // XOR lets different dates share a hash (year ^ 1 ^ 2 equals year ^ 2 ^ 1); Equals
                // still tells them apart.
                return obj.Year ^ obj.Month ^ obj.Day;
            }
        }

        private sealed class InnerWeekGroupingComparer : IEqualityComparer<DateTime>
        {
            /// <summary>
            /// Week numbers come from the current culture's calendar, with weeks starting on Monday
            /// and the first full week counted as week 1.
            /// </summary>
            public bool Equals(DateTime x, DateTime y)
            {
                var calendar = DateTimeFormatInfo.CurrentInfo.Calendar;
                // Matching week numbers are enough within one year; across years the second
                // condition also requires (x - y).TotalDays below 8, which holds whenever y is
                // later than x.
                return (GetWeekOfYear(x, calendar) == GetWeekOfYear(y, calendar)) && (y.Year == x.Year || ((x - y).TotalDays < 8));
            }

            public int GetHashCode(DateTime dateTime)
            {
                var week = GetWeekOfYear(dateTime);
                return dateTime.Year ^ week;
            }

            private static int GetWeekOfYear(DateTime dateTime)
            {
                var calendar = DateTimeFormatInfo.CurrentInfo.Calendar;
                return GetWeekOfYear(dateTime, calendar);
            }

            private static int GetWeekOfYear(DateTime dateTime, Calendar calendar)
            {
                // With FirstFullWeek, days before the first Monday of a year belong to the last
                // week of the previous year, which is why week numbers alone can match across
                // years.
                return calendar.GetWeekOfYear(dateTime, CalendarWeekRule.FirstFullWeek, DayOfWeek.Monday);
            }
        }

        private sealed class InnerMonthGroupingComparer : IEqualityComparer<DateTime>
        {
            public bool Equals(DateTime x, DateTime y)
            {
                // Day and time are ignored, so any two instants in the same calendar month are
                // equal.
                return x.Year == y.Year && x.Month == y.Month;
            }
            public int GetHashCode(DateTime obj)
            {
                return obj.Year ^ obj.Month;
            }
        }

        private sealed class InnerYearGroupingComparer : IEqualityComparer<DateTime>
        {
            public bool Equals(DateTime x, DateTime y)
            {
                return x.Year == y.Year;
            }
            public int GetHashCode(DateTime obj)
            {
                return obj.Year;
            }
        }

        public static IEqualityComparer<DateTime> DayComparer
        {
            get
            {
                return Singleton<InnerDayGroupingComparer>.Instance;
            }
        }

        public static IEqualityComparer<DateTime> WeekComparer
        {
            get
            {
                return Singleton<InnerWeekGroupingComparer>.Instance;
            }
        }

        public static IEqualityComparer<DateTime> MonthComparer
        {
            get
            {
                return Singleton<InnerMonthGroupingComparer>.Instance;
            }
        }

        public static IEqualityComparer<DateTime> YearComparer
        {
            get
            {
                return Singleton<InnerYearGroupingComparer>.Instance;
            }
        }
    }
}
