/*
 * Holds two job enums. JobSchedulePeriod has ordinals Once 0 through EveryMonth 3. JobActiveness
 * is a data contract with Active 1 and Inactive 2, serialized by name.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Db.System
{
    public enum JobSchedulePeriod
    {
        Once,
        EveryDay,
        EveryWeek,
        EveryMonth
    }

    [DataContract(Name = "JobActiveness")]
    public enum JobActiveness
    {
        [EnumMember]
        Active = 1,
        [EnumMember]
        Inactive = 2
    }
}
