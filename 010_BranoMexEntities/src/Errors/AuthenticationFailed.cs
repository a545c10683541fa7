/*
 * Serializable payload carrying one message, set once by the constructor and sent as a data
 * member.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Errors
{
    [DataContract]
    public sealed class AuthenticationFailed
    {
        [DataMember]
        public readonly string Message;

        public AuthenticationFailed(string message)
        {
            Message = message;
        }
    }
}
