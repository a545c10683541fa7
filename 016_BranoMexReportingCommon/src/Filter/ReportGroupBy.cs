/*
 * Lists the fields a report can group its rows by, in a [Serializable] enum written by
 * XmlSerializer under the XmlEnum names. No member sets a number, so integer values follow
 * declaration order, and inserting a member shifts every later value.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Common.Filter
{
    [Serializable]
    public enum ReportGroupBy
    {
        [XmlEnum("ComputerName")]
        ComputerName,
        [XmlEnum("BehaviorBlockerType")]
        BehaviorBlockerType,
        [XmlEnum("HostType")]
        HostType,
        [XmlEnum("Domain")]
        Domain,
        [XmlEnum("OperationSystem")]
        OperationSystem,
        [XmlEnum("MemberOfGroup")]
        MemberOfGroup,
        [XmlEnum("LastUserGroup")]
        LastUserGroup,
        [XmlEnum("IP")]
        IP,
        [XmlEnum("Date")]
        Date,
        [XmlEnum("IssueType")]
        IssueType,
        [XmlEnum("MalwareName")]
        MalwareName,
        /// <summary>
        /// The XML text for RiskLevel is "Risk", not the member name. Renaming the member keeps
        /// stored XML readable, but changing this string does not.
        /// </summary>
        [XmlEnum("Risk")]
        RiskLevel,
        [XmlEnum("Success")]
        Success,
        [XmlEnum("Event")]
        Event,
        [XmlEnum("ConnectionStatus")]
        ConnectionStatus,
        [XmlEnum("Version")]
        Version,
        [XmlEnum("License")]
        License,
        [XmlEnum("Protection")]
        Protection,
        [XmlEnum("Issues")]
        Issues
    }

}
