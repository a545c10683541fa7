/*
 * Wraps a SynchronizationContext so that an action with one argument runs on it synchronously
 * through Send.
 */
using System;
using System.Threading;

namespace FenlaVio.Context
{
    public sealed class FormContext
    {
        private readonly SynchronizationContext _synchronizationContext;

        public FormContext(SynchronizationContext synchronizationContext)
        {
            _synchronizationContext = synchronizationContext;
        }

        public void Invoke(Action<object> action, object args = null)
        {
            _synchronizationContext.Send(a => action(a), args);
        }
    }
}
