using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
    /// <summary>
    /// Flag values can be combined, e.g. Deleted | Quarantined = 6. Default is 1, not 0.
    /// </summary>
    [DataContract]
    [Flags]
    public enum InfectionListOptions
    {
        [EnumMember] Default = 0x0001,
        [EnumMember] Deleted = 0x0002,
        [EnumMember] Quarantined = 0x0004
    }
}
