using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Entities.Errors;
using DevExpress.Mvvm;

namespace BranoMex.Server.Aspect
{
    /// <summary>
    /// Logs every error that leaves a service operation and turns an exception that is not already
    /// a fault into a fault carrying its message (as ServerError where the operation declares it).
    /// The tools are the ones the server registered in the default service container.
    /// </summary>
    public sealed class ServerErrorHandlerServiceBehavior : IServiceBehavior, IErrorHandler
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase,
            Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (var channelDispatcherBase in serviceHostBase.ChannelDispatchers)
            {
                (channelDispatcherBase as ChannelDispatcher)?.ErrorHandlers.Add(this);
            }
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        /// <summary>
        /// Faults are what the operations mean to send, so only other exceptions are logged. The
        /// session is kept (false).
        /// </summary>
        public bool HandleError(Exception error)
        {
            error = Unwrap(error);
            if (!(error is FaultException))
            {
                ServiceContainer.Default.GetService<IApplicationTools>()?.LogException(error);
            }

            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            error = Unwrap(error);
            if (error is FaultException)
            {
                return;
            }

            var faultException = DeclaresServerError()
                ? Extensions.BuildFaultException(new ServerError(error.Message))
                : new FaultException(new FaultReason(error.Message), FaultCode.CreateSenderFaultCode(nameof(ServerError), ApplicationInfo.ServerErrorNamespace));
            fault = Message.CreateMessage(version, faultException.CreateMessageFault(), faultException.Action);
        }

        /// <summary>
        /// Whether the called operation lists ServerError among its faults; a client can read that
        /// detail only then, otherwise the fault carries the message alone.
        /// </summary>
        private static bool DeclaresServerError()
        {
            var context = OperationContext.Current;
            var action = context?.IncomingMessageHeaders?.Action;
            if (action == null || context.Host == null)
            {
                return false;
            }

            return context.Host.Description.Endpoints
                .SelectMany(endpoint => endpoint.Contract.Operations)
                .Where(operation => operation.Messages.Count > 0 && operation.Messages[0].Action == action)
                .Any(operation => operation.Faults.Any(fault => fault.DetailType == typeof(ServerError)));
        }

        /// <summary>
        /// Mono's dispatcher hands over the TargetInvocationException of the reflected call.
        /// </summary>
        private static Exception Unwrap(Exception error)
        {
            return error is TargetInvocationException && error.InnerException != null ? error.InnerException : error;
        }
    }
}
