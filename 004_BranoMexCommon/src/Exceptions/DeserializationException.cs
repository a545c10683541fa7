using System;

namespace BranoMex.Common.Exceptions
{
    /// <summary>
    /// The only constructor requires both a message and the exception that caused the failure.
    /// </summary>
    public class DeserializationException : Exception
    {
        public DeserializationException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
