/*
 * Stores named values of any type in one string-keyed dictionary guarded by a
 * ReaderWriterLockSlim, so many threads may read at once while SetData and GetAndClearData get
 * exclusive access. Getters cast to the requested type, so callers must ask for the type they
 * stored. Every method leaves the lock in a finally block, so an exception cannot leave it held.
 */
using System.Collections.Generic;
using System.Threading;

namespace BranoMex.Common
{
    /// <summary>
    /// Map for Dictionary where value can have different type.
    /// </summary>
    public sealed class Map
    {
        #region Constructor

        public Map()
        {
            _map = new Dictionary<string, object>();

            _locker = new ReaderWriterLockSlim();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads under the shared lock; a missing key is rethrown with the key appended, and a
        /// value of another type throws InvalidCastException.
        /// </summary>
        public T GetData<T>(string name)
        {
            var copyValue = default(T); 

            _locker.EnterReadLock();

            try
            {
                copyValue = (T)_map[name];
            }
            catch (KeyNotFoundException ex)
            {
                throw new KeyNotFoundException(ex.Message + ": " + name);
            }
            finally
            {
                _locker.ExitReadLock();
            }

            return copyValue;
        }

        /// <summary>
        /// Takes the write lock because it removes the entry, so two threads cannot both take the
        /// same value; a missing key throws and nothing is removed.
        /// </summary>
        public T GetAndClearData<T>(string name)
        {
            _locker.EnterWriteLock();

            var value = default(T);

            try
            {
                value = (T)_map[name];

                _map.Remove(name);
            }
            catch (KeyNotFoundException ex)
            {
                throw new KeyNotFoundException(ex.Message + ": " + name);
            }
            finally
            {
                _locker.ExitWriteLock();
            }

            return value;
        }

        /// <summary>
        /// It just checks that the optional value in dictionary if not exist set to dictionary.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="name">Name.</param>
        /// <param name="defaultValue">If not exist set to dictionary.</param>
        /// <returns>If exists map value otherwise default value.</returns>
        public T GetData<T>(string name, T defaultValue)
        {
            // A missing key yields defaultValue, which is returned but not added to the map.
            _locker.EnterReadLock();

            object result;

            try
            {
                if (!_map.TryGetValue(name, out result))
                {
                    result = defaultValue;
                }
            }
            finally
            {
                _locker.ExitReadLock();
            }

            return (T)result;
        }

        /// <summary>
        /// Sets the data to map.
        /// </summary>
        /// <typeparam name="T">The 1st type parameter.</typeparam>
        /// <param name="name">Name.</param>
        /// <param name="value">Value.</param>
        public void SetData<T>(string name, T value)
        {
            _locker.EnterWriteLock();

            try
            {
                // Adds a new key or overwrites an existing one, even when the new value's type
                // differs.
                _map[name] = value;
            }
            finally
            {
                _locker.ExitWriteLock();
            }
        }

        public bool ContainsKey(string key)
        {
            _locker.EnterReadLock();

            try
            {
                return _map.ContainsKey(key);
            }
            finally
            {
                _locker.ExitReadLock();
            }
        }

        #endregion

        #region Private

        private readonly Dictionary<string, object> _map;

        // We cannot use _map as a locker as we do clear this _map inside operations.

        private readonly ReaderWriterLockSlim _locker;

        #endregion
    }
}
