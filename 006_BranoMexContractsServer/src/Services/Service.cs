/*
 * Base service whose Start and Stop call overridable hooks that do nothing by default.
 */
using BranoMex.Common.Extensions;

namespace BranoMex.Contracts.Server.Services
{
    public abstract class Service : IService
    {
        public ServiceId Id { get; }

        protected Service()
        {
            // GetType() gives the concrete subclass, so Id comes from the ServiceIdAttribute found
            // on that class.
            Id = GetType().GetAttribute<ServiceIdAttribute>(false).Id;
        }

        protected virtual void OnStart()
        {
        }

        public void Start()
        {
            OnStart();
        }

        protected virtual void OnStop()
        {
        }

        public void Stop()
        {
            OnStop();
        }
    }
}
