/*
 * Data contract job outcome: Unknown 0 (the default), Completed 1, Failed 2, Aborted 3 and Warning
 * 4. EnumMember without a Value serializes member names.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Db.System
{
    [DataContract(Name = "JobResult")]
    public enum JobResult
    {
        [EnumMember]
        Unknown = 0,
        [EnumMember]
        Completed = 1,
        [EnumMember]
        Failed = 2,
        [EnumMember]
        Aborted = 3,
        [EnumMember]
        Warning = 4
    }
}
