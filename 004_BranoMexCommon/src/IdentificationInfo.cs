/*
 * Groups a Login and a Password into one serializable data contract.
 */
using System.Runtime.Serialization;

namespace BranoMex.Common
{
    [DataContract]
    public sealed class IdentificationInfo
    {
        [DataMember]
        public Login Login { get; set; }

        [DataMember]
        public Password Password { get; set; }
    }
}
