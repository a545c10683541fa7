/*
 * Wraps a cached value with a last-access timestamp. The timestamp is kept as ticks through
 * Interlocked, so reads and writes of the long are atomic, and each read of Group refreshes it.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace BranoMex.GroupsHierarchy.GroupCache
{
    public class CacheItem<T>
    {
        private long _touched;

        private T _group;

        public T Group
        {
            get
            {
                Touch();
                return _group;
            }

            protected set
            {
                _group = value;
            }
        }

        public CacheItem(T @group)
        {
            Group = group;

            // The protected setter does not touch, so this call sets the initial time.
            Touch();
        }

        protected void Touch()
        {
            Interlocked.Exchange(ref _touched, DateTime.Now.Ticks);
        }

        public DateTime Touched
        {
            get
            {
                return new DateTime(Interlocked.Read(ref _touched));
            }
        }
    }
}
