/*
 * Lists the columns a report can be grouped by, ending with None. Every XML name matches its
 * member name except RiskLevel's.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Filter
{
    [Serializable]
    public enum ReportGroupBy
    {
        /// <summary>
        /// Integer values follow declaration order from 0 to 19. XML serialization writes the
        /// names, not the numbers.
        /// </summary>
        [XmlEnum("ComputerName")]
        ComputerName = 0,

        [XmlEnum("BehaviorBlockerType")]
        BehaviorBlockerType = 1,

        [XmlEnum("HostType")]
        HostType = 2,

        [XmlEnum("Domain")]
        Domain = 3,

        [XmlEnum("OperationSystem")]
        OperationSystem = 4,

        [XmlEnum("MemberOfGroup")]
        MemberOfGroup = 5,

        [XmlEnum("LastUserGroup")]
        LastUserGroup = 6,

        [XmlEnum("IP")]
        IP = 7,

        [XmlEnum("Date")]
        Date = 8,

        [XmlEnum("IssueType")]
        IssueType = 9,

        [XmlEnum("MalwareName")]
        MalwareName = 10,

        /// <summary>
        /// RiskLevel is written to XML as Risk, so stored XML holding Risk maps back to this member
        /// only while this string stays unchanged.
        /// </summary>
        [XmlEnum("Risk")]
        RiskLevel = 11,

        [XmlEnum("Success")]
        Success = 12,

        [XmlEnum("Event")]
        Event = 13,

        [XmlEnum("ConnectionStatus")]
        ConnectionStatus = 14,

        [XmlEnum("Version")]
        Version = 15,

        [XmlEnum("License")]
        License = 16,

        [XmlEnum("Protection")]
        Protection = 17,

        [XmlEnum("Issues")]
        Issues = 18,

        /// <summary>
        /// No grouping: the data set keeps its ungrouped rows.
        /// </summary>
        [XmlEnum("None")]
        None = 19
    }
}
