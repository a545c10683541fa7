/*
 * Flag set of issues, each on its own bit, with gaps between groups. For example, NotManaged |
 * TrialLicense = 1 | 128 = 129, and None 0 means no issues. Data contract serialization writes
 * combined values as space-separated member names.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.Entities.FriendlyProperties
{
    [DataContract(Name = "IssueType"), Flags]
    public enum IssueType
    {
        [EnumMember]
        None = 0,
        [EnumMember]
        NotManaged = 1 << 0,
        
        [EnumMember]
        ExpiredLicense = 1 << 6,
        [EnumMember]
        TrialLicense = 1 << 7,
        [EnumMember]
        InvalidLicense = 1 << 8,
        [EnumMember]
        MapReachedLicense = 1 << 9,

        [EnumMember]
        UserDisabledPolicy = 1 << 15,
        [EnumMember]
        PolicyDisabled = 1 << 16,

        [EnumMember]
        InitialScanRequired = 1 << 20,

        [EnumMember]
        InitialUpdateRequired = 1 << 24
    }
}
