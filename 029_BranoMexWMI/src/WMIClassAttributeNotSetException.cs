/*
 * Thrown when a type mapped to a WMI class lacks Win32ClassAttribute; the message carries the
 * type's full name.
 */
using System;
using System.Runtime.Serialization;

namespace BranoMex.WMI
{
    public sealed class WMIClassAttributeNotSetException : ApplicationException
    {
        public WMIClassAttributeNotSetException(Type type): base(type.FullName + " does not have Win32ClassAttribute")
        {
        }

        protected WMIClassAttributeNotSetException( SerializationInfo info, StreamingContext context ) : base( info, context )
        {
        }
    }
}
