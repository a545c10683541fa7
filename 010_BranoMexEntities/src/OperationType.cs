/*
 * Numbers the operation kinds from 1 to 5 as data contract enum members.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
    [DataContract]
    public enum OperationType
    {
        [EnumMember]
        Deploy = 1,
        [EnumMember]
        Uninstall = 2,
        [EnumMember]
        Scan = 3,
        [EnumMember]
        Update = 4,
        [EnumMember]
        ChangeLicense = 5
    }
}
