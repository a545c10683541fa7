/*
 * Data contract with no members, so only its type tells the receiver anything.
 */
using System.Runtime.Serialization;

namespace BranoMex.Entities.Errors
{
    [DataContract]
    public sealed class UnauthorizedAccessError
    {
        public UnauthorizedAccessError()
        {
        }
    }
}
