/*
 * Lists the report kinds a filter can request, with None last. XmlSerializer writes each member
 * under its own name, and declaration order sets the integer values from 0 for Clients to 7 for
 * None.
 */
using System;
using System.Xml.Serialization;

namespace BranoMex.Reporting.Common.Filter
{
    [Serializable]
    public enum ReportType
    {
        [XmlEnum("Clients")]
        Clients,
        [XmlEnum("Issues")]
        Issues,
        [XmlEnum("BlockedHosts")]
        BlockedHosts,
        [XmlEnum("MalwareAlerts")]
        MalwareAlerts,
        [XmlEnum("BehaviorAlerts")]
        BehaviorAlerts,
        [XmlEnum("Quarantine")]
        Quarantine,
        [XmlEnum("Updates")]
        Updates,
        [XmlEnum("None")]
        None
    }
}
