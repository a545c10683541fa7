/*
 * Lists the named time windows a report filter can select, plus CustomRange and None, in a
 * [Serializable] enum that XmlSerializer writes under the XmlEnum names.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Common.Filter
{
    [Serializable]
    public enum ReportPeriod
    {
        [XmlEnum("Today")]
        Today,
        [XmlEnum("Yesterday")]
        Yesterday,
        [XmlEnum("Previous7Days")]
        Previous7Days,
        [XmlEnum("Previous14Days")]
        Previous14Days,
        [XmlEnum("Previous30Days")]
        Previous30Days,
        [XmlEnum("PreviousWeek")]
        PreviousWeek,
        [XmlEnum("PreviousMonth")]
        PreviousMonth,
        [XmlEnum("PreviousYear")]
        PreviousYear,
        [XmlEnum("ThisWeek")]
        ThisWeek,
        [XmlEnum("ThisMonth")]
        ThisMonth,
        [XmlEnum("ThisQuarter")]
        ThisQuarter,
        [XmlEnum("ThisYear")]
        ThisYear,
        [XmlEnum("WithinLast24Hours")]
        WithinLast24Hours,
        [XmlEnum("WithinLast7Days")]
        WithinLast7Days,
        [XmlEnum("WithinLast14Days")]
        WithinLast14Days,
        [XmlEnum("WithinLast30Days")]
        WithinLast30Days,
        /// <summary>
        /// This XML text is "WithinLast12Month", without the final s, so XML must use that spelling
        /// to read back as WithinLast12Months.
        /// </summary>
        [XmlEnum("WithinLast12Month")]
        WithinLast12Months,
        /// <summary>
        /// No member sets a number, so declaration order fixes the values: Today is 0, CustomRange
        /// 17 and None 18.
        /// </summary>
        [XmlEnum("CustomRange")]
        CustomRange,
        [XmlEnum("None")]
        None
    }
}
