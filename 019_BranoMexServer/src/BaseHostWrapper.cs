/*
 * Generic base that ties a WCF ServiceHost to one service instance of type T. Subclasses assign
 * Host; callers then Open, Close and finally dispose the wrapper. Open opens the host only from
 * Created or Closed and then opens each singleton instance context up front. Close acts only on an
 * opened host and aborts it if closing throws. Dispose skips a faulted host and logs disposal
 * errors before rethrowing them.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using BranoMex.Common;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;

namespace BranoMex.Server
{
    public abstract class BaseHostWrapper<T> : IServiceHost<T>, IDisposable
    {
        /// <summary>
        /// Only the first endpoint's listen URI is reported. The value is null while Host is unset.
        /// </summary>
        public Uri EndpointAddress => Host?.Description.Endpoints[0].ListenUri;

        protected ServerTools Tools { get; }

        public T Instance { get; }

        public ServiceHost Host { get; protected set; }

        protected static string GetServiceHostUrl(string address, string hostName, string port)
        {
            return string.Format(address, hostName, port);
        }

        protected BaseHostWrapper(ServerTools tools, T serviceInstance)
        {
            Contract.NotNull(new { tools, serviceInstance });

            Tools = tools;
            Instance = serviceInstance;
        }

        public void Open()
        {
            Tools.LogInfo(Contracts.Server.Localization.Services.OpeningHostState, typeof(T), Host.State);

            // Other states, such as Opened, are left alone, so a second Open call does not reopen
            // the host.
            if (Host.State == CommunicationState.Created || Host.State == CommunicationState.Closed)
                Host.Open();

            // Mono opens the single InstanceContext on the first request without a lock, and of first requests arriving together the others fail or are never answered.
            foreach (var dispatch in Host.ChannelDispatchers.OfType<ChannelDispatcher>().SelectMany(d => d.Endpoints).Select(e => e.DispatchRuntime))
                if (dispatch.SingletonInstanceContext?.State == CommunicationState.Created)
                    dispatch.SingletonInstanceContext.Open();

            Tools.LogInfo(Contracts.Server.Localization.Services.OpenedHostState, typeof(T), Host.State);
        }

        public void Close()
        {
            if (Host?.State != CommunicationState.Opened)
                return;

            try
            {
                Host.Close();
            }
            catch
            {
                // Abort releases the host after a failed Close, and the original exception still
                // reaches the caller.
                Host.Abort();
                throw;
            }
        }

        void IDisposable.Dispose()
        {
            if (Host == null)
                return;

            try
            {
                // Disposing a ServiceHost closes it, which throws on a faulted host, so a faulted
                // host is skipped.
                if (Host.State != CommunicationState.Faulted)
                    ((IDisposable)Host).Dispose();
            }
            catch (Exception exc)
            {
                Tools.LogException(exc);
                throw;
            }
        }
    }
}
