/*
 * Runs each service call on a fresh channel made from the client's channel factory, and turns
 * connection failures into ConnectionException. A public Execute first opens the client once
 * through OpenClient and creates the channel. It then hands the channel to a private Execute,
 * which opens it, runs the caller's delegate and releases the client's own inner channel on every
 * outcome. Back in the public method, the created channel is closed after success or a fault and
 * aborted after any other error. Endpoint-not-found and timeout errors also invoke the timeout
 * callback before they are wrapped.
 */
using System;
using System.ServiceModel;
using BranoMex.Common;
using BranoMex.Contracts;

namespace BranoMex.Client
{
    public sealed class Executor
    {
        private readonly EnterpriseServiceClient _enterpriseServiceClient;
        /// <summary>
        /// Invoked for both endpoint-not-found and timeout errors, just before the
        /// ConnectionException is thrown, so the callback has run by the time the caller sees the
        /// exception.
        /// </summary>
        private readonly Action _onTimeoutException;
        /// <summary>
        /// Serialises OpenClient so that two concurrent callers cannot both see the Created state
        /// and open the client twice.
        /// </summary>
        private readonly object _openSyncRoot = new object();

        public Executor(EnterpriseServiceClient enterpriseServiceClient, Action onTimeoutException)
        {
            Contract.NotNull(new { enterpriseServiceClient });
            _enterpriseServiceClient = enterpriseServiceClient;
            _onTimeoutException = onTimeoutException;
        }

        /// <summary>
        /// The client's own channel, closed after each call; null while it was never opened (before
        /// Connect), because Mono aborts the channel factory all channels share when a channel that
        /// was never opened is closed.
        /// </summary>
        private IClientChannel InnerChannelToClose()
        {
            var innerChannel = _enterpriseServiceClient.InnerChannel;
            return innerChannel.State == CommunicationState.Created ? null : innerChannel;
        }

        /// <summary>
        /// Opens the client (its own channel and the channel factory) before the first channel is
        /// made from its factory: under Mono, when the first session is a factory channel that
        /// opened the factory by itself, the server stops answering once that channel is closed.
        /// </summary>
        internal void OpenClient()
        {
            lock (_openSyncRoot)
            {
                // Open is only attempted from Created. A client that is already open, closed after
                // an earlier call, or faulted is left as it is, so the open runs at most once per
                // client.
                if (_enterpriseServiceClient.State == CommunicationState.Created)
                {
                    _enterpriseServiceClient.Open();
                }
            }
        }

        /// <summary>
        /// Shared body of a call: it opens the created channel, runs func, and releases the
        /// client's inner channel on every path. Releasing the created channel is left to the
        /// public caller.
        /// </summary>
        private TResult Execute<TResult>(Func<IEnterpriseService, TResult> func, IEnterpriseService service)
        {
            TResult result;
            // Taken before the call so that the same channel is released afterwards; when it is
            // null, every release below is skipped.
            var innerChannel = InnerChannelToClose();

            try
            {
                // Opened before the call: Mono's server reads a new connection's preamble before it
                // accepts the next one, so a channel left unopened while the call makes another
                // (a nested Execute) would block both.
                ((IClientChannel)service).Open();
                result = func(service);
            }
            catch (EndpointNotFoundException exception)
            {
                // A connection failure aborts the inner channel outright, so the Close and Dispose
                // that follow find it already shut down.
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                _onTimeoutException();
                // Callers catch ConnectionException for both failure kinds. A ConnectionException
                // is not a FaultException, so the public Execute then aborts the created channel
                // as well.
                throw new ConnectionException(exception);
            }
            catch (TimeoutException exception)
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (Exception exception)
            {
                // A fault is the server's answer and leaves the channel usable; under Mono,
                // aborting a channel aborts the factory all channels share.
                if (!(exception is FaultException))
                    innerChannel?.Abort();
                // For a FaultException this is a normal close; for any other error the Abort above
                // has already shut the channel down.
                innerChannel?.Close();

                innerChannel?.Dispose();

                throw;
            }

            // Success path: the inner channel is closed here, while the created channel stays open
            // until the public Execute closes it.
            innerChannel?.Close();
            innerChannel?.Dispose();

            return result;
        }

        /// <summary>
        /// Same steps as the generic overload, for a delegate that returns nothing.
        /// </summary>
        private void Execute(Action<IEnterpriseService> action, IEnterpriseService service)
        {
            var innerChannel = InnerChannelToClose();

            try
            {
                // Opened before the call: Mono's server reads a new connection's preamble before it
                // accepts the next one, so a channel left unopened while the call makes another
                // (a nested Execute) would block both.
                ((IClientChannel)service).Open();
                action(service);
            }
            catch (EndpointNotFoundException exception)
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (TimeoutException exception)
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (Exception exception)
            {
                // A fault is the server's answer and leaves the channel usable; under Mono,
                // aborting a channel aborts the factory all channels share.
                if (!(exception is FaultException))
                    innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                throw;
            }

            innerChannel?.Close();
            innerChannel?.Dispose();
        }

        /// <summary>
        /// Same steps again, passing argument through to action unchanged.
        /// </summary>
        private void Execute(Action<IEnterpriseService, object> action, IEnterpriseService service, object argument)
        {
            var innerChannel = InnerChannelToClose();

            try
            {
                // Opened before the call: Mono's server reads a new connection's preamble before it
                // accepts the next one, so a channel left unopened while the call makes another
                // (a nested Execute) would block both.
                ((IClientChannel)service).Open();
                action(service, argument);
            }
            catch (EndpointNotFoundException exception)
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (TimeoutException exception)
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (Exception exception)
            {
                // A fault is the server's answer and leaves the channel usable; under Mono,
                // aborting a channel aborts the factory all channels share.
                if (!(exception is FaultException))
                    innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                throw;
            }

            innerChannel?.Close();
            innerChannel?.Dispose();
        }

        /// <summary>
        /// A fault is the server's answer and leaves the channel usable, so it is closed; any other error aborts
        /// it. Under Mono, aborting a channel aborts the factory all channels share.
        /// </summary>
        private static void ReleaseAfterError(IClientChannel channel, Exception exception)
        {
            // Example: a FaultException thrown by the service closes the channel; a
            // ConnectionException that wraps a timeout is not a fault, so the channel is aborted.
            if (exception is FaultException)
                channel.Close();
            else
                channel.Abort();
        }

        /// <summary>
        /// Runs func on a new channel and returns its result once both the inner and the created
        /// channel are closed. Any exception propagates after the created channel has been
        /// released.
        /// </summary>
        public TResult Execute<TResult>(Func<IEnterpriseService, TResult> func)
        {
            OpenClient();
            // Made after OpenClient, so the factory is already open when this channel is created.
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            // Read after OpenClient, so the client has left the Created state and this returns its
            // inner channel rather than null.
            var innerChannel = InnerChannelToClose();

            TResult result;
            try
            {
                result = Execute(func, service);
            }
            catch (Exception exception)
            {
                // Runs for any exception the private Execute rethrows, including the
                // ConnectionException it creates, so the created channel is released on failure
                // too.
                ReleaseAfterError((IClientChannel)service, exception);
                throw;
            }

            // Repeats the private Execute's release of the inner channel; on a channel already
            // closed there, this has no further effect.
            innerChannel?.Close();
            innerChannel?.Dispose();

            ((IClientChannel)service).Close();
            ((IDisposable)service).Dispose();

            return result;
        }

        /// <summary>
        /// Same flow as the generic Execute, for an action that returns nothing.
        /// </summary>
        public void Execute(Action<IEnterpriseService> action)
        {
            OpenClient();
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            var innerChannel = InnerChannelToClose();

            try
            {
                Execute(action, service);
            }
            catch (Exception exception)
            {
                ReleaseAfterError((IClientChannel)service, exception);
                throw;
            }

            innerChannel?.Close();
            innerChannel?.Dispose();

            ((IClientChannel)service).Close();
            ((IDisposable)service).Dispose();
        }
    }
}
