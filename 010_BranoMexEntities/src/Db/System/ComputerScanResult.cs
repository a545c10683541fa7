/*
 * Data contract scan outcome with fixed values. Unknown 0 is the default for an unset field, then
 * Completed 1 and Canceled 2.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Db.System
{
    [DataContract(Name = "ComputerScanResult")]
    public enum ComputerScanResult
    {
        [EnumMember]
        Completed = 1,
        [EnumMember]
        Canceled = 2,
        [EnumMember]
        Unknown = 0
    }
}
