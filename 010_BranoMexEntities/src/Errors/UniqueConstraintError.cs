/*
 * Serializable payload carrying one message, set once by the constructor and sent as a data
 * member.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Errors
{
    [DataContract]
    public sealed class UniqueConstraintError
    {
        [DataMember]
        public readonly string Message;

        public UniqueConstraintError(string message)
        {
            Message = message;
        }
    }
}
