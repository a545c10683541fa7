/*
 * Lists the chart layouts a report can use. Each XmlEnum name matches its member name, and integer
 * values run from 0 to 13 in declaration order. The By-suffixed layouts carry EnumMember strings
 * that grow with the interval in their name (1, 7, 30, 90, 365). Column, Pie and TableOnly carry
 * 1.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Filter
{
    [Serializable]
    public enum ReportChartType
    {
        [XmlEnum("LineByDay")]
        [EnumMember(Value = "1")]
        LineByDay = 0,

        /// <summary>
        /// The integer value and the EnumMember string are separate: here the integer is 1 but the
        /// string is 7.
        /// </summary>
        [XmlEnum("LineByWeek")]
        [EnumMember(Value = "7")]
        LineByWeek = 1,

        [XmlEnum("LineByMonth")]
        [EnumMember(Value = "30")]
        LineByMonth = 2,

        [XmlEnum("LineByQuarter")]
        [EnumMember(Value = "90")]
        LineByQuarter = 3,

        [XmlEnum("LineByYear")]
        [EnumMember(Value = "365")]
        LineByYear = 4,

        [XmlEnum("ColumnByDay")]
        [EnumMember(Value = "1")]
        ColumnByDay = 5,

        [XmlEnum("ColumnByWeek")]
        [EnumMember(Value = "7")]
        ColumnByWeek = 6,

        [XmlEnum("ColumnByMonth")]
        [EnumMember(Value = "30")]
        ColumnByMonth = 7,

        [XmlEnum("ColumnByQuarter")]
        [EnumMember(Value = "90")]
        ColumnByQuarter = 8,

        [XmlEnum("ColumnByYear")]
        [EnumMember(Value = "365")]
        ColumnByYear = 9,

        [XmlEnum("Column")]
        [EnumMember(Value = "1")]
        Column = 10,

        [XmlEnum("Pie")]
        [EnumMember(Value = "1")]
        Pie = 11,

        [XmlEnum("TableOnly")]
        [EnumMember(Value = "1")]
        TableOnly = 12,

        /// <summary>
        /// None is the only member with no EnumMember value.
        /// </summary>
        [XmlEnum("None")]
        None = 13
    }
}
