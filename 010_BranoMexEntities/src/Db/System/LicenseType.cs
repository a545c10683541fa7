/*
 * License product kinds. The data contract writes member names, while XML writes the ordinal as
 * text "0" to "5". Undefined is set explicitly to -1, so the default value is A2PE 0.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Entities.Db.System
{
    [DataContract(Name = "LicenseType")]
    public enum LicenseType
    {
        [EnumMember]
        [XmlEnum("0")]
        A2PE,
        [EnumMember]
        [XmlEnum("1")]
        A2SERVER,
        [EnumMember]
        [XmlEnum("2")]
        EAM,
        [EnumMember]
        [XmlEnum("3")]
        EBS,
        [EnumMember]
        [XmlEnum("4")]
        EES,
        [EnumMember]
        [XmlEnum("5")]
        EMS,
        [EnumMember]
        [XmlEnum("-1")]
        Undefined = -1
    }
}
