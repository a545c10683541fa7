/*
 * Data contract states of a server, from Created at 0 to Reloading at 3.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities
{
    [DataContract]
    public enum ServerStatus
    {
        [EnumMember] Created = 0,
        [EnumMember] Started = 1,
        [EnumMember] Stopped = 2,
        [EnumMember] Reloading = 3
    }
}
