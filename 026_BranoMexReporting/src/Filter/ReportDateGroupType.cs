/*
 * Sets how finely report dates are grouped, from Day to Year, plus None. XML names match the
 * member names.
 */
using System.Xml.Serialization;

namespace BranoMex.Reporting.Filter
{
    public enum ReportDateGroupType
    {
        [XmlEnum("Day")]
        Day = 0,

        [XmlEnum("Week")]
        Week = 1,

        [XmlEnum("Month")]
        Month = 2,

        [XmlEnum("Quarter")]
        Quarter = 3,

        [XmlEnum("Year")]
        Year = 4,

        [XmlEnum("None")]
        None = 5
    }
}
