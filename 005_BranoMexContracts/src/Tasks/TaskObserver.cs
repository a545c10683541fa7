using System;
using System.Threading;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Observer class to fixate events during the task execution.
    /// </summary>
    public abstract class TaskObserver
    {
        /// <summary>
        /// Empty constructor.
        /// </summary>
        protected TaskObserver()
        {
        }

        /// <summary>
        /// Summary state of progress, e.g. total downloaded bytes, or completed steps, download speed etc.
        /// </summary>
        private int _progress;

        /// <summary>
        /// Last value passed to SetProgress; for a download this is the percentage from 0 to 100.
        /// </summary>
        public int Progress
        {
            get { return _progress; }
        }

        /// <summary>
        /// Invokes when task execution is aborted.
        /// </summary>
        /// <param name="task">Aborted task.</param>
        public abstract void OnTaskAborted(Task task);
        /// <summary>
        /// Invokes when task is succesfully completed.
        /// </summary>
        /// <param name="task">Compleded task.</param>
        public abstract void OnTaskCompleted(Task task);

        /// <summary>
        /// Invokes when task failed.
        /// </summary>
        /// <param name="task">Failed task.</param>
        /// <param name="exception">Exception that describes the task fail reason.</param>
        public abstract void OnTaskFailed(Task task, Exception exception);

        /// <summary>
        /// Invokes when task is starting.
        /// </summary>
        /// <param name="task">Starting task.</param>
        public abstract void OnTaskStarting(Task task);

        /// <summary>
        /// Invokes when task is starting with wrong condition.
        /// </summary>
        /// <param name="task">Starting task.</param>
        public abstract void OnTaskStartWrongCondition(Task task);
        /// <summary>
        /// Invoked when a task cannot start because it is already running.
        /// </summary>
        public abstract void OnTaskStartError(Task task);

        /// <summary>
        /// Sets new progress value and returns previous vaue.
        /// </summary>
        /// <param name="progress">New progress value.</param>
        /// <returns>Old progress value.</returns>
        public int SetProgress(int progress)
        {
	        // An atomic swap lets a progress callback on another thread update the value while the
	        // state is being read.
	        return Interlocked.Exchange(ref _progress, progress);
        }
    }
}
