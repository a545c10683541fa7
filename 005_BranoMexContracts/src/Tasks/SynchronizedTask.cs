using System;
using System.Threading;
using BranoMex.Contracts.Localization;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Synchronaized task acts like many parallel or other order tasks need to share one resourse with a lock.
    /// </summary>
    public abstract class SynchronizedTask : Task
    {
        /// <summary>
        /// Lock object to synchronize task actions with other tasks or operations.
        /// </summary>
        private readonly ReaderWriterLockSlim _lock;
        /// <summary>
        /// Each wait for the lock lasts at most 10 seconds.
        /// </summary>
        private readonly TimeSpan lockTimeout = new TimeSpan(0,0,10);
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name">Task name.</param>
        protected SynchronizedTask(string name)
            : base(name)
        {
            // The lock belongs to this instance, so it only orders actions on the same task
            // object.
            _lock = new ReaderWriterLockSlim();
        }

        /// <summary>
        /// Executes action in lock to allow unblocking for other reads or locking for write
        /// </summary>
        /// <param name="action">the task to execude.</param>
        /// <param name="writeLock">Flag that shows if operation mods as write.</param>
        public void TryExecuteSynchronizedAction(Action action, bool writeLock)
        {
            // The action runs and Exit is called only when TryEnter obtains the lock before the
            // timeout.
            bool entered;
            if (writeLock)
            {
	            entered = _lock.TryEnterWriteLock(lockTimeout);
            }
            else
            {
	            entered = _lock.TryEnterReadLock(lockTimeout);
            }
            if (!entered)
            {
                return;
            }
            try
            {
                action();
            }
            finally
            {
	            if (writeLock)
	            {
		            _lock.ExitWriteLock();
	            }
	            else
	            {
		            _lock.ExitReadLock();
	            }
            }
        }
    }
}
