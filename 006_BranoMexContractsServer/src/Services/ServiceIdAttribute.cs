/*
 * Tags a service class, or an interface it implements, with a ServiceId. Because it is not
 * inherited, each registered class must carry its own.
 */
using System;

namespace BranoMex.Contracts.Server.Services
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public sealed class ServiceIdAttribute:Attribute
    {
        #region Public Fields

        public readonly ServiceId Id;

        #endregion

        #region Public Constructors

        public ServiceIdAttribute(ServiceId id)
        {
            Id = id;
        }

        #endregion
    }
}
