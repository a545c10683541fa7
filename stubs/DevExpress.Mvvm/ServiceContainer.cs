// Stand-in for DevExpress.Mvvm.ServiceContainer and ServiceSearchMode (DevExpress is served by no
// registry): the application's service locator, which finds a registered service by any class or
// interface it is.
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Mvvm
{
    public enum ServiceSearchMode
    {
        PreferLocal
    }

    public class ServiceContainer
    {
        public static ServiceContainer Default { get; } = new ServiceContainer();

        private readonly object _sync = new object();
        private readonly List<object> _services = new List<object>();

        /// <summary>
        /// A service takes the place of an earlier one of the same class. The default container has
        /// no parent, so yieldToParent has no container to yield to.
        /// </summary>
        public void RegisterService(object service, bool yieldToParent = false)
        {
            lock (_sync)
            {
                _services.RemoveAll(s => s.GetType() == service.GetType());
                _services.Add(service);
            }
        }

        public T GetService<T>() where T : class
        {
            return GetService<T>(ServiceSearchMode.PreferLocal);
        }

        /// <summary>
        /// The latest registered service that is a T, or null. With no parent container every
        /// search mode looks in this container alone.
        /// </summary>
        public T GetService<T>(ServiceSearchMode searchMode) where T : class
        {
            lock (_sync)
            {
                return _services.OfType<T>().LastOrDefault();
            }
        }
    }
}
