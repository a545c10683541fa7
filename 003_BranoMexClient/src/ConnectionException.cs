/*
 * Exception for a lost server connection; the underlying failure is kept as the inner exception.
 */
using System;

namespace BranoMex.Client
{
    public sealed class ConnectionException : ApplicationException
    {
        public ConnectionException(Exception exception)
            : base("Connection with a server has been lost", exception)
        {

        }
    }
}
