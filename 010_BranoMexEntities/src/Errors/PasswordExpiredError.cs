/*
 * Serializable payload carrying one message, set once by the constructor and sent as a data
 * member.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Errors
{
    [DataContract]
    public sealed class PasswordExpiredError
    {
        [DataMember]
        public readonly string Message;

        public PasswordExpiredError(string message)
        {
            Message = message;
        }
    }
}
