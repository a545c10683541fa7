/*
 * Names the date buckets a report can group rows by, with None last; XmlSerializer writes each
 * member under its own name.
 */
using System.Xml.Serialization;

namespace BranoMex.Reporting.Common.Filter
{
    public enum ReportDateGroupType
    {
        [XmlEnum("Day")]
        Day,
        [XmlEnum("Week")]
        Week,
        [XmlEnum("Month")]
        Month,
        [XmlEnum("Quarter")]
        Quarter,
        [XmlEnum("Year")]
        Year,
        [XmlEnum("None")]
        None
    }
}
