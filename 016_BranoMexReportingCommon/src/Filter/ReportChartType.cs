/*
 * Lists the chart layouts a report filter can ask for, in a [Serializable] enum. XmlSerializer
 * writes each member under its own name, and every member except None also carries an EnumMember
 * string.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Common.Filter
{
    [Serializable]
    public enum ReportChartType
    {
        // Line chart by day, week ,month, quarter, year
        [XmlEnum("LineByDay")]
        [EnumMember(Value = "1")]
        LineByDay,
        [XmlEnum("LineByWeek")]
        [EnumMember(Value = "7")]
        LineByWeek,
        [XmlEnum("LineByMonth")]
        [EnumMember(Value = "30")]
        LineByMonth,
        [XmlEnum("LineByQuarter")]
        [EnumMember(Value = "90")]
        LineByQuarter,
        [XmlEnum("LineByYear")]
        [EnumMember(Value = "365")]
        LineByYear,
        // Column chart
        [XmlEnum("ColumnByDay")]
        [EnumMember(Value = "1")]
        ColumnByDay,
        [XmlEnum("ColumnByWeek")]
        [EnumMember(Value = "7")]
        ColumnByWeek,
        [XmlEnum("ColumnByMonth")]
        [EnumMember(Value = "30")]
        ColumnByMonth,
        [XmlEnum("ColumnByQuarter")]
        [EnumMember(Value = "90")]
        ColumnByQuarter,
        [XmlEnum("ColumnByYear")]
        [EnumMember(Value = "365")]
        ColumnByYear,

        /// <summary>
        /// Column, Pie and TableOnly share the EnumMember value "1" with LineByDay and ColumnByDay,
        /// so only the XmlEnum names tell these members apart.
        /// </summary>
        [XmlEnum("Column")]
        [EnumMember(Value = "1")]
        Column,
        [XmlEnum("Pie")]
        [EnumMember(Value = "1")]
        Pie,
        [XmlEnum("TableOnly")]
        [EnumMember(Value = "1")]
        TableOnly,
        /// <summary>
        /// None has no EnumMember attribute. No member sets a number, so values follow declaration
        /// order: LineByDay is 0, ColumnByYear 9 and None 13.
        /// </summary>
        [XmlEnum("None")]
        None
    }
}
