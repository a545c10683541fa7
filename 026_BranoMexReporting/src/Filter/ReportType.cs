using System;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Filter
{
    /// <summary>
    /// Values are persisted by their XML names, so renaming a member is safe only while its XmlEnum
    /// text stays the same.
    /// </summary>
    [Serializable]
    public enum ReportType
    {
        [XmlEnum("Clients")]
        Clients = 0,

        [XmlEnum("Issues")]
        Issues = 1,

        [XmlEnum("BlockedHosts")]
        BlockedHosts = 2,

        [XmlEnum("Infections")]
        Infections = 3,

        [XmlEnum("MalwareAlerts")]
        MalwareAlerts = 4,

        /// <summary>
        /// BehaviorBlockersDataSet tags itself with this value.
        /// </summary>
        [XmlEnum("BehaviorAlerts")]
        BehaviorAlerts = 5,

        [XmlEnum("Quarantine")]
        Quarantine = 6,

        [XmlEnum("Updates")]
        Updates = 7,

        [XmlEnum("None")]
        None = 8,

        /// <summary>
        /// Recent events with no date range; chart subtitles of this type show no range.
        /// </summary>
        [XmlEnum("Recently")]
        Recently = 9
    }
}
