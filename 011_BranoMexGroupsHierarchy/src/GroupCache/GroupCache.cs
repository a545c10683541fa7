/*
 * A cache that maps a primary key both to a wrapped value and to a parent key, using two
 * concurrent dictionaries. Add, Remove and TryGetValue take a reader-writer lock, so under the
 * write lock both dictionaries change together, and each of these calls also refreshes the
 * cache-wide last-access time. Count, ContainsKey, Values and Clear go straight to the
 * dictionaries without taking the lock.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;

namespace BranoMex.GroupsHierarchy.GroupCache
{
    public class GroupCache<TKey, TValue, TChacheValue> where TValue : CacheItem<TChacheValue> where TChacheValue : class
    {

        public int Count
        {
            get { return BaseDictionary.Count; }
        }

        public bool ContainsKey(TKey key)
        {
            return BaseDictionary.ContainsKey(key);
        }

        public ICollection<TValue> Values
        {
            get { return BaseDictionary.Values; }
        }

        public void Clear()
        {
            BaseDictionary.Clear();
            PrimaryToParentKeyMapping.Clear();
        }

        public void Add(TKey primaryKey, TKey parentKey, TChacheValue value)
        {
            // Touch runs before the lock is taken, so the timestamp updates even while the call
            // waits for other lock holders.
            Touch();

            _readerWriterLock.EnterWriteLock();

            try
            {
                // Remove old value
                if (BaseDictionary.ContainsKey(primaryKey))
                {
                    TValue removedValue;
                    // Replacing an existing key drops the old item, so the new value gets a fresh
                    // CacheItem and Touched time. Removing and then calling TryAdd works because
                    // writers are serialized by the lock.
                    BaseDictionary.TryRemove(primaryKey, out removedValue);
                }

                //Add new value
                BaseDictionary.TryAdd(primaryKey, (TValue)new CacheItem<TChacheValue>(value));

                // Remove old mapping
                if (PrimaryToParentKeyMapping.ContainsKey(primaryKey))
                {
                    TKey removedParentKey;
                    // Add on an existing primary key also overwrites its parent key, so each
                    // primary key maps to one parent.
                    PrimaryToParentKeyMapping.TryRemove(primaryKey, out removedParentKey);
                }

                // Add new parent-child mapping
                PrimaryToParentKeyMapping.TryAdd(primaryKey, parentKey);
            }
            finally
            {
                _readerWriterLock.ExitWriteLock();
            }
        }

        public void Remove(TKey primaryKey)
        {
            Touch();

            _readerWriterLock.EnterWriteLock();

            try
            {
                TValue value;
                // A missing key is ignored here, because both TryRemove calls simply return false.
                BaseDictionary.TryRemove(primaryKey, out value);

                TKey parentKey;
                PrimaryToParentKeyMapping.TryRemove(primaryKey, out parentKey);
            }
            finally
            {
                _readerWriterLock.ExitWriteLock();
            }

        }

        public bool TryGetValue(TKey primaryKey, out TChacheValue value)
        {
            bool result = false;

            Touch();

            TChacheValue retVal = null;

            _readerWriterLock.EnterReadLock();

            try
            {
                TValue value1;
                if (BaseDictionary.TryGetValue(primaryKey, out value1))
                {
                    // Reading Group also refreshes this item's own Touched time.
                    retVal = value1.Group;
                    result = true;
                }
            }
            finally
            {
                _readerWriterLock.ExitReadLock();
            }

            // On a miss, value is null and the method returns false.
            value = retVal; 

            return result;
        }

        /// <summary>
        /// Through Add and Remove, both dictionaries hold the same set of primary keys. Internal
        /// code that edits them directly does not take the lock.
        /// </summary>
        internal readonly ConcurrentDictionary<TKey, TValue> BaseDictionary = new ConcurrentDictionary<TKey, TValue>();

        // primaryKey / parentKey
        internal readonly ConcurrentDictionary<TKey, TKey> PrimaryToParentKeyMapping = new ConcurrentDictionary<TKey, TKey>();
    

        private readonly ReaderWriterLockSlim _readerWriterLock = new ReaderWriterLockSlim();

        private long _touched;

        protected void Touch()
        {
            Interlocked.Exchange(ref _touched, DateTime.Now.Ticks);
        }

        protected DateTime Touched
        {
            get { return new DateTime(Interlocked.Read(ref _touched)); }
        }
    }

    /// <summary>
    /// Item of GroupCache collection
    /// </summary>
    internal class GroupCacheItem<TKey, TParent, TValue>
    {

    }
}
