using System.Runtime.Serialization;

namespace BranoMex.Entities.Errors
{
    /// <summary>
    /// Fault for a call that needs a server resource another operation holds at the moment (the
    /// server is busy); Message is the only serialized member.
    /// </summary>
    [DataContract]
    public sealed class CriticalSectionAlreadyLockedError
    {
        [DataMember]
        public readonly string Message;

        public CriticalSectionAlreadyLockedError(string message)
        {
            Message = message;
        }
    }
}
