/*
 * Kinds of quick command. XmlEnum fixes the XML text of each member, ChangeLicense as "5", so
 * reordering members changes their integer values but not what XmlSerializer writes.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace BranoMex.Messages.Structures.QuickCommandMessage
{
    [Serializable]
    public enum QuickCommandType
    {
        [EnumMember]
        [XmlEnum("0")]
        EnableProtection,
        [EnumMember]
        [XmlEnum("1")]
        StartUpdate,
        [EnumMember]
        [XmlEnum("2")]
        DisconnectFromConsole,
        [EnumMember]
        [XmlEnum("3")]
        UninstallEam,
        [EnumMember]
        [XmlEnum("4")]
        ResetEAMSettings,
        [EnumMember]
        [XmlEnum("5")]
        ChangeLicense
    }
}
