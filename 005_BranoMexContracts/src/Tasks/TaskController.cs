using System;
using System.Threading;
using BranoMex.Common;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Controls the task execution - it starts it once, tracks if it's running, handles exceptions.
    /// </summary>
    public sealed class TaskController
    {
        /// <summary>
        /// Task that should be managed.
        /// </summary>
        public Task Task { get; private set; }

        /// <summary>
        /// Action to call when task stops its works.
        /// </summary>
        private readonly Action _onTaskFinished;

        /// <summary>
        /// Observer instance object
        /// </summary>
        public TaskObserver TaskObserver { get; private set; }

        /// <summary>
        /// Condition for starting the TaskController
        /// </summary>
        private readonly Func<bool> _taskExecuteCondition;

        /// <summary>
        /// Flag that show running state of task
        /// </summary>
        private int _runningState;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="task">Task that should be managed.</param>
        /// <param name="observer">Observer instance for feedback of the task execution.</param>
        /// <param name="taskExecuteCondition">Condition for starting the TaskController</param>
        /// <param name="onTaskFinished">Action to call when task stops its works</param>
        public TaskController(Task task, TaskObserver observer, Func<bool> taskExecuteCondition, Action onTaskFinished = null)
        {
            // The condition is not null-checked, and ExecuteTask invokes it, so callers must
            // supply one.
            Contract.NotNull(new { task, observer });
            _taskExecuteCondition = taskExecuteCondition;
            Task = task;
            _runningState = State.Stopped;
            TaskObserver = observer;
            _onTaskFinished = onTaskFinished;
        }

        /// <summary>
        /// executes task
        /// </summary>
        private void ExecuteTask(object state)
        {
            var environment = (TaskThreadEnvironment)state;
            // Atomic swap to Running. If the previous value was not Stopped, another thread is
            // running the task and this call does nothing, without any observer event.
            if (Interlocked.Exchange(ref _runningState, State.Running) != State.Stopped)
            {
                return; // Task is already running - ignore request
            }
            try
            {
                TaskObserver.OnTaskStarting(Task);

                // When the condition is false the task body is skipped, yet OnTaskCompleted and
                // the finish callback still run.
                if (environment.Condition())
                {
                    environment.Task.Execute(new TaskContext(environment.Tools, environment.Observer));
                }
                else
                {
                    TaskObserver.OnTaskStartWrongCondition(Task);
                }

                TaskObserver.OnTaskCompleted(Task);
                if (_onTaskFinished != null)
                {
                    // SynchronizationService uses this callback to start the copy tasks after a
                    // download.
                    _onTaskFinished();
                }
                
            }
            catch(Exception exception)
            {
                TaskObserver.OnTaskFailed(Task, exception);
                // Failures are wrapped, so callers see InvalidOperationException with the original
                // as its inner exception.
                throw new InvalidOperationException(exception.Message, exception);
            }
            finally
            {
                // Reset in finally so that a failed run does not block every later start.
                _runningState = State.Stopped;
            }
        }

        /// <summary>
        /// Starts executing the task (in the background thread).
        /// </summary>
        /// <param name="tools">Application tools instance, e.g. logger.</param>
        public void Start(IApplicationTools tools)
        {
            // Queues the work on a background thread and returns at once; a run that is already in
            // progress makes the queued call return without doing anything.
            tools.QueueThread(ExecuteTask, new TaskThreadEnvironment
                                               {
                                                   Task = this.Task,
                                                   Tools = tools,
                                                   Observer = this.TaskObserver,
                                                   Condition = this._taskExecuteCondition
                                               });
        }
        
        /// <summary>
        /// Starts executing the task (in the current thread).
        /// </summary>
        /// <param name="tools">Application tools instance, e.g. logger.</param>
        public void ExecuteTask(IApplicationTools tools)
        {
            ExecuteTask((object)new TaskThreadEnvironment
                            {
                                Task = this.Task,
                                Tools = tools,
                                Observer = this.TaskObserver,
                                Condition = this._taskExecuteCondition
                            });
        }

        /// <summary>
        /// Runs with the caller's tools and observer, but start and finish events still go to this
        /// controller's own TaskObserver.
        /// </summary>
        public void ExecuteTask(TaskContext outterContext)
        {
            ExecuteTask((object)new TaskThreadEnvironment
                            {
                                Task = this.Task,
                                Tools = outterContext.Tools,
                                Observer = outterContext.Observer,
                                Condition = this._taskExecuteCondition
                            });
        }

        /// <summary>
        /// Returns running state of task
        /// </summary>
        /// <returns>_runningState value</returns>
        public bool IsTaskRunning()
        {
            return _runningState == State.Running;
        }
        
        /// <summary>
        /// Container that contains parameters for thread.
        /// </summary>
        private sealed class TaskThreadEnvironment
        {
            public IApplicationTools Tools;  
            public TaskObserver Observer;
            public Task Task;
            public Func<bool> Condition;
        }

        /// <summary>
        /// Available states.
        /// </summary>
        private static class State
        {
            /// <summary>
            /// Currect state is "task is stopped".
            /// </summary>
            public const int Stopped = 0;

            /// <summary>
            /// Currect state is "task is running".
            /// </summary>
            public const int Running = 1;
        }
    }
}
