/*
 * Access levels that XML writes as their numeric text, so Full appears as "4". Values rise from
 * Default 0 to Administrator 6, and an unset field reads as Default.
 */
using BranoMex.Localization;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace BranoMex.Entities.Db.System
{
    [Serializable]
    public enum UserGroupAccessLevelType
    {
        [XmlEnum(Name = "0")]
        Default = 0,
        [XmlEnum(Name = "1")]
        NoAccess = 1,
        [XmlEnum(Name = "2")]
        ReadOnly = 2,
        [XmlEnum(Name = "3")]
        Basic = 3,
        [XmlEnum(Name = "4")]
        Full = 4,
        [XmlEnum(Name = "5")]
        OwnGroup = 5,
        [XmlEnum(Name = "6")]
        Administrator = 6
    }
}
