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

        private TResult Execute<TResult>(Func<IEnterpriseService, TResult> func, IEnterpriseService service)
        {
            TResult result;
            var innerChannel = _enterpriseServiceClient.InnerChannel;

            try
            {
                result = func(service);
            }
            catch (EndpointNotFoundException exception)
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (TimeoutException exception)
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                throw;
            }

            innerChannel.Close();
            innerChannel.Dispose();

            return result;
        }

        private void Execute(Action<IEnterpriseService> action, IEnterpriseService service)
        {
            var innerChannel = _enterpriseServiceClient.InnerChannel;

            try
            {
                action(service);
            }
            catch (EndpointNotFoundException exception)
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (TimeoutException exception)
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                throw;
            }

            innerChannel.Close();
            innerChannel.Dispose();
        }

        private void Execute(Action<IEnterpriseService, object> action, IEnterpriseService service, object argument)
        {
            var innerChannel = _enterpriseServiceClient.InnerChannel;

            try
            {
                action(service, argument);
            }
            catch (EndpointNotFoundException exception)
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch (TimeoutException exception)
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                _onTimeoutException();
                throw new ConnectionException(exception);
            }
            catch
            {
                innerChannel.Abort();
                innerChannel.Close();

                innerChannel.Dispose();

                throw;
            }

            innerChannel.Close();
            innerChannel.Dispose();
        }

        public TResult Execute<TResult>(Func<IEnterpriseService, TResult> func)
        {
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            var innerChannel = _enterpriseServiceClient.InnerChannel;

            var result = Execute(func, service);

            innerChannel.Close();
            innerChannel.Dispose();

            ((IClientChannel)service).Close();
            ((IDisposable)service).Dispose();

            return result;
        }

        public void Execute(Action<IEnterpriseService> action)
        {
            var service = _enterpriseServiceClient.ChannelFactory.CreateChannel();
            var innerChannel = _enterpriseServiceClient.InnerChannel;

            Execute(action, service);

            innerChannel.Close();
            innerChannel.Dispose();

            ((IClientChannel)service).Close();
            ((IDisposable)service).Dispose();
        }
    }
}
