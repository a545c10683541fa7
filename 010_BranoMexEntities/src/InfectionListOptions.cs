/*
 * Bit flags, none of them zero, selecting which infection records to list and what to load with
 * them.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
    [DataContract]
    [Flags]
    public enum InfectionListOptions
    {
        [EnumMember] Default = 0x0001,
        [EnumMember] Deleted = 0x0002,
        [EnumMember] Quarantined = 0x0004,
        [EnumMember] ExcludeLogs = 0x0008,
        [EnumMember] ExcludeQuarantined = 0x0010,
        [EnumMember] MostRecentOnly = 0x0020,
        [EnumMember] OnlyNotCleaned = 0x0040,
        [EnumMember] FileGuardActivity = 0x0080,
        [EnumMember] OnDemandActivity = 0x0100,
        [EnumMember] BehaviorBlockerActivity = 0x0200,
        [EnumMember] LoadSender = 0x0400,
        [EnumMember] LoadArgument = 0x0800,
        [EnumMember] UpdateTimes = 0x1000,
        /// <summary>
        /// All is 0x0007, only the first three flags; the exclusion, activity and loading flags
        /// must be added separately.
        /// </summary>
        [EnumMember] All = Default | Deleted | Quarantined
    }
}
