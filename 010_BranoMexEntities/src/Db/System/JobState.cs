/*
 * Job states with explicit numbers, so Undefined stays 0 and is the default, and Closed stays 4,
 * even though declaration order differs.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Db.System
{
    [DataContract(Name = "JobState")]
    public enum JobState
    {
        [EnumMember]
        Created = 1,
        [EnumMember]
        Running = 2,
        [EnumMember]
        Finished = 3,
        [EnumMember]
        Undefined = 0,
        [EnumMember]
        Closed = 4,
        [EnumMember]
        WaitingForUsers = 5
    }
}
