/*
 * Protection levels in a data contract serialized by member name, with values Unknown 0, Protected
 * 1, PartiallyProtected 2 and NotProtected 3.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities.FriendlyProperties
{
    [DataContract(Name = "ProtectionStatus"), Flags]
    public enum ProtectionStatus
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Protected,
        [EnumMember]
        PartiallyProtected,
        [EnumMember]
        NotProtected
    }
}
