/*
 * Outcome of a license change; XmlEnum makes XmlSerializer write digit strings ("1" for Ok), and
 * Unknown, as 0, is the unassigned default.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.LicenseMessage
{
    [Serializable]
    public enum ChangeLicenseResultType
    {
        [EnumMember]
        [XmlEnum("0")]
        Unknown, 
        [EnumMember]
        [XmlEnum("1")]
        Ok,
        [EnumMember]
        [XmlEnum("2")]
        Offline,
        [EnumMember]
        [XmlEnum("3")]
        Error
    }
}
