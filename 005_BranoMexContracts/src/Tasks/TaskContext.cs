using BranoMex.Common;

namespace BranoMex.Contracts.Tasks
{
    /// <summary>
    /// Compiles main parameters for task execution.
    /// </summary>
    public sealed class TaskContext
    {
        /// <summary>
        /// Application tools instance.
        /// </summary>
        public IApplicationTools Tools { get; private set; }

        /// <summary>
        /// Task observer instance.
        /// </summary>
        public TaskObserver Observer { get; private set; }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="tools">Application tools instance, you may use it for logging.</param>
        /// <param name="observer">Task observer instance, you may use it for notification, e.g. start and state changing.</param>
        public TaskContext(IApplicationTools tools, TaskObserver observer)
        {
            // Fails when tools or observer is null.
            Contract.NotNull(new { tools, observer });

            Tools = tools;
            Observer = observer;
        }
    }
}
