/*
 * Connection states serialized by member name under the data contract ConnectionStatus. Ordinals
 * run from Unknown 0, which is the default, to IpConnectionFailure 6.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.FriendlyProperties
{
    [DataContract(Name = "ConnectionStatus")]
    public enum ConnectionStatus
    {
        [EnumMember]
        Unknown,
        [EnumMember]
        Offline,
        [EnumMember]
        Online,
        [EnumMember]
        Connected,
        [EnumMember]
        NeverConnected,
        [EnumMember]
        HostNotFound,
        [EnumMember]
        IpConnectionFailure
    }
}
