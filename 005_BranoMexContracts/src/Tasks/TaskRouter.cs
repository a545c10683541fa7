using System;
using System.Threading;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Controls the task execution - it starts the task periodically or once.
    /// </summary>
    public sealed class TaskRouter : IDisposable
    {
        /// <summary>
        /// Task controller.
        /// </summary>
        public TaskController TaskController { get; private set; }

        /// <summary>
        /// Tools instance object.
        /// </summary>
        private readonly IApplicationTools _tools;

        /// <summary>
        /// Timer that checks for new tasks to start.
        /// </summary>
        private Timer _timer;

        /// <summary>
        /// Tipe interval to wait before starting task.
        /// </summary>
        private readonly TimeSpan _period;

        /// <summary>
        /// Condition for starting task.
        /// </summary>
        private readonly Func<bool> _iniateTaskStartRouterCondition;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="controller">Task controller.</param>
        /// <param name="period">Tipe interval to wait before starting task.</param>
        /// <param name="tools">Tools instance object.</param>
        /// <param name="iniateTaskStartRouterCondition">condition for starting task.</param>
        public TaskRouter(TaskController controller, TimeSpan period, IApplicationTools tools, Func<bool> iniateTaskStartRouterCondition = null)
        {
            // Runs a TaskController on a timer, checking an optional condition on each tick.
            _tools = tools;
            TaskController = controller;
            _iniateTaskStartRouterCondition = iniateTaskStartRouterCondition;
            _period = period;
        }

        /// <summary>
        /// Run task.
        /// </summary>
        private void RunTask()
        {
            if (_iniateTaskStartRouterCondition != null)
            {
                // A null condition means every tick runs the task.
                if (!_iniateTaskStartRouterCondition())
                {
                    _tools.LogDebug("Task is missed because condition is wrong");
                    return;
                }
            }

            try
            {
                // Runs on the timer thread; TaskController already skips the tick if the task is
                // still running.
                TaskController.ExecuteTask(this._tools);
            }
            catch (InvalidOperationException invalidOperationException)
            {
                // TaskController wraps every task failure in InvalidOperationException; catching
                // it here keeps the exception off the timer thread, where it would end the
                // process.
                _tools.LogException(invalidOperationException);
            }
        }

        public void Run()
        {
            if (_timer == null)
            {
                // A zero due time fires the first run at once, then once per period; calling Run
                // again while running does nothing.
                _timer = new Timer(_ => RunTask(), null, new TimeSpan(), this._period);
            }
        }

        public void Stop()
        {
            // Disposing stops further ticks, but a tick already in progress may still finish.
            _timer?.Dispose();
            _timer = null;
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
