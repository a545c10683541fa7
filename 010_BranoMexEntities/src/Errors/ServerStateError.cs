/*
 * Serializable payload carrying one ServerStatus value, set once by the constructor and sent as a
 * data member.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Errors
{
    [DataContract]
    public sealed class ServerStateError
    {
        [DataMember]
        public readonly ServerStatus Status;

        public ServerStateError(ServerStatus status)
        {
            Status = status;
        }
    }
}
