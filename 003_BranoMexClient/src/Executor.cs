using System;
using System.ServiceModel;
using BranoMex.Common;
using BranoMex.Contracts;

namespace BranoMex.Client
{
    public sealed class Executor
    {
        private readonly EnterpriseServiceClient _enterpriseServiceClient;
        private readonly Action _onTimeoutException;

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

        private TResult Execute<TResult>(Func<IEnterpriseService, TResult> func, IEnterpriseService service)
        {
            TResult result;
            var innerChannel = InnerChannelToClose();

            try
            {
                result = func(service);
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
            catch
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                throw;
            }

            innerChannel?.Close();
            innerChannel?.Dispose();

            return result;
        }

        private void Execute(Action<IEnterpriseService> action, IEnterpriseService service)
        {
            var innerChannel = InnerChannelToClose();

            try
            {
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
            catch
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                throw;
            }

            innerChannel?.Close();
            innerChannel?.Dispose();
        }

        private void Execute(Action<IEnterpriseService, object> action, IEnterpriseService service, object argument)
        {
            var innerChannel = InnerChannelToClose();

            try
            {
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
            catch
            {
                innerChannel?.Abort();
                innerChannel?.Close();

                innerChannel?.Dispose();

                throw;
            }

            innerChannel?.Close();
            innerChannel?.Dispose();
        }

        public TResult Execute<TResult>(Func<IEnterpriseService, TResult> func)
        {
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            var innerChannel = InnerChannelToClose();

            var result = Execute(func, service);

            innerChannel?.Close();
            innerChannel?.Dispose();

            ((IClientChannel)service).Close();
            ((IDisposable)service).Dispose();

            return result;
        }

        public void Execute(Action<IEnterpriseService> action)
        {
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            var innerChannel = InnerChannelToClose();

            Execute(action, service);

            innerChannel?.Close();
            innerChannel?.Dispose();

            ((IClientChannel)service).Close();
            ((IDisposable)service).Dispose();
        }
    }
}
