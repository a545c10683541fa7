// Stand-in for DevExpress.Mvvm.Messenger (DevExpress is served by no registry): delivers a message
// to the actions registered for exactly its type. Recipients are held weakly, so a closed control
// that registered is not kept alive (or called) by its registration.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace DevExpress.Mvvm
{
    public class Messenger
    {
        public static Messenger Default { get; } = new Messenger();

        private readonly object _sync = new object();
        private readonly List<WeakReference> _recipients = new List<WeakReference>();
        // A recipient's actions live as long as the recipient and no longer.
        private readonly ConditionalWeakTable<object, List<Delegate>> _actions = new ConditionalWeakTable<object, List<Delegate>>();

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            lock (_sync)
            {
                var actions = _actions.GetOrCreateValue(recipient);
                if (actions.Count == 0)
                {
                    _recipients.Add(new WeakReference(recipient));
                }
                actions.Add(action);
            }
        }

        /// <summary>
        /// Runs the receivers on the caller's thread, outside the lock, so that a receiver may
        /// register or send in turn.
        /// </summary>
        public void Send<TMessage>(TMessage message)
        {
            var receivers = new List<Action<TMessage>>();
            lock (_sync)
            {
                _recipients.RemoveAll(r => !r.IsAlive);
                foreach (var reference in _recipients)
                {
                    var recipient = reference.Target;
                    if (recipient != null && _actions.TryGetValue(recipient, out var actions))
                    {
                        receivers.AddRange(actions.Where(a => a.GetType() == typeof(Action<TMessage>)).Cast<Action<TMessage>>());
                    }
                }
            }
            foreach (var receive in receivers)
            {
                receive(message);
            }
        }
    }
}
