/*
 * Lists the date ranges a report can cover. They include single days, previous and current
 * calendar weeks, months, quarters and years, and rolling WithinLast windows. A custom range and
 * None complete the list.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Filter
{
    [Serializable]
    public enum ReportPeriod
    {
        [XmlEnum("Today")]
        Today = 0,

        [XmlEnum("Yesterday")]
        Yesterday = 1,

        [XmlEnum("Previous7Days")]
        Previous7Days = 2,

        [XmlEnum("Previous14Days")]
        Previous14Days = 3,

        [XmlEnum("Previous30Days")]
        Previous30Days = 4,

        [XmlEnum("PreviousWeek")]
        PreviousWeek = 5,

        [XmlEnum("PreviousMonth")]
        PreviousMonth = 6,

        [XmlEnum("PreviousYear")]
        PreviousYear = 7,

        [XmlEnum("ThisWeek")]
        ThisWeek = 8,

        [XmlEnum("ThisMonth")]
        ThisMonth = 9,

        [XmlEnum("ThisQuarter")]
        ThisQuarter = 10,

        [XmlEnum("ThisYear")]
        ThisYear = 11,

        [XmlEnum("WithinLast24Hours")]
        WithinLast24Hours = 12,

        [XmlEnum("WithinLast7Days")]
        WithinLast7Days = 13,

        [XmlEnum("WithinLast14Days")]
        WithinLast14Days = 14,

        [XmlEnum("WithinLast30Days")]
        WithinLast30Days = 15,

        /// <summary>
        /// The XML name is WithinLast12Month without the final s, so serialized data uses that
        /// spelling while code uses WithinLast12Months.
        /// </summary>
        [XmlEnum("WithinLast12Month")]
        WithinLast12Months = 16,

        [XmlEnum("CustomRange")]
        CustomRange = 17,

        [XmlEnum("None")]
        None = 18
    }
}
