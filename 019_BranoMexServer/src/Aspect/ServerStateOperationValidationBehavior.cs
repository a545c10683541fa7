using System;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using BranoMex.Contracts.Server;

namespace BranoMex.Server.Aspect
{
    /// <summary>
    /// Runs ServerStateValidator before each call of the operation, so that no call reaches the
    /// service while the server is not started.
    /// </summary>
    public sealed class ServerStateOperationValidationBehavior : IOperationBehavior
    {
        /// <summary>
        /// One validator per behavior instance, shared by every call of the operation.
        /// </summary>
        private readonly ServerStateValidator _validator;

        public ServerStateOperationValidationBehavior(ServerTools tools)
        {
            _validator = new ServerStateValidator(tools);
        }

        /// <summary>
        /// Only the service side changes; the binding, client and validation hooks stay empty.
        /// </summary>
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation)
        {
        }

        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation)
        {
            // Wraps whatever invoker is set at this point. A dispatch behavior applied after this
            // one wraps it in turn and runs first.
            dispatchOperation.Invoker = new ValidatingInvoker(dispatchOperation.Invoker, _validator);
        }

        public void Validate(OperationDescription operationDescription)
        {
        }

        private sealed class ValidatingInvoker : IOperationInvoker
        {
            private readonly IOperationInvoker _invoker;
            private readonly ServerStateValidator _validator;

            public ValidatingInvoker(IOperationInvoker invoker, ServerStateValidator validator)
            {
                _invoker = invoker;
                _validator = validator;
            }

            /// <summary>
            /// Passed through so the dispatcher takes the same synchronous or asynchronous path as
            /// it would without the wrapper.
            /// </summary>
            public bool IsSynchronous => _invoker.IsSynchronous;

            public object[] AllocateInputs() => _invoker.AllocateInputs();

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                // The check throws before the inner invoker runs, so a refused call never reaches
                // the service instance.
                Validate();
                return _invoker.Invoke(instance, inputs, out outputs);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                Validate();
                return _invoker.InvokeBegin(instance, inputs, callback, state);
            }

            /// <summary>
            /// Not checked again, because InvokeBegin already ran the check.
            /// </summary>
            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) => _invoker.InvokeEnd(instance, out outputs, result);

            /// <summary>
            /// Mono's dispatcher makes a fault reply only of a TargetInvocationException (what its
            /// reflected call throws); anything else it leaves unanswered.
            /// </summary>
            private void Validate()
            {
                try
                {
                    _validator.Validate();
                }
                catch (FaultException fault) when (Type.GetType("Mono.Runtime") != null)
                {
                    // The filter matches only under Mono. Elsewhere the FaultException passes on
                    // unchanged.
                    throw new TargetInvocationException(fault);
                }
            }
        }
    }
}
