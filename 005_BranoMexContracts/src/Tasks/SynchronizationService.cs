/*
 * Keeps, for each OS architecture, two hourly timers: one runs an initiating task (a download) and
 * one runs a post task (a local file copy). When any initiating task finishes, the post tasks of
 * every registered architecture are also queued on background threads, so a copy follows each
 * download without waiting for its own timer. The query methods read the controllers and observers
 * to report progress, destination paths and an installer version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BranoMex.Common.Tasks;

namespace BranoMex.Contracts.Tasks
{
    public sealed class SynchronizationService
    {
        #region Fields

        /// <summary>
        /// Application tools instance object
        /// </summary>
        private readonly IApplicationTools _tools;

        /// <summary>
        /// Task routers for cupports operating systems architectures
        /// </summary>
        private readonly Dictionary<OSArchitectureEnum, TaskRouterService> taskRouterServices;

        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="tools">Main tools like application's logger</param>
        public SynchronizationService(IApplicationTools tools)
        {
            _tools = tools;
            taskRouterServices = new Dictionary<OSArchitectureEnum, TaskRouterService>(); 
        }

        /// <summary>
        /// Adds task routers to task routers dictionary
        /// </summary>
        /// <param name="osArchitecture">Operation system archetecture</param>
        /// <param name="initiateTask">Download task</param>
        /// <param name="createObserver">Creates a new observer object and initialize its properties</param>
        /// <param name="postTask">Copy task</param>
        /// <param name="postTaskStartCondition">Condition of copy task starting</param>
        /// <param name="iniateTaskStartRouterCondition">Condition of download task starting</param>
        public void AddTaskRouterService(OSArchitectureEnum osArchitecture, Task initiateTask, 
                                        Func<TaskObserver> createObserver, Task postTask, Func<bool> postTaskStartCondition = null,
                                        Func<bool> iniateTaskStartRouterCondition = null)
        {
            // Each controller gets its own observer from createObserver, so download and copy
            // progress are tracked separately; a null post condition becomes one that is always
            // true.
            var taskController = new TaskController(postTask, createObserver(), postTaskStartCondition ?? (() => true));
            // TaskController calls StartLocalFileSyncTask after the download returns, even when
            // its start condition was false; the optional router condition is checked on every
            // tick before that.
            var initiateTaskRouter = new TaskRouter(new TaskController(initiateTask, createObserver(), () => true, StartLocalFileSyncTask),
                new TimeSpan(1, 0, 0), _tools, iniateTaskStartRouterCondition);
            var postTaskRouter = new TaskRouter(taskController, new TimeSpan(1, 0, 0), _tools);
            // Dictionary.Add throws ArgumentException when the same architecture is registered
            // twice.
            taskRouterServices.Add(osArchitecture, new TaskRouterService(initiateTaskRouter, postTaskRouter));
        }

        /// <summary>
        /// Starts local file sync task
        /// </summary>
        private void StartLocalFileSyncTask()
        {
            // Starts the post tasks of all entries, not only the one whose download finished; a
            // controller that is already running ignores the extra start.
            foreach (var trs in this.taskRouterServices)
            {
                trs.Value.PostTaskRouter.TaskController.Start(_tools);
            }
        }

        /// <summary>
        /// Each timer fires right away and then every hour; calling Run again while a timer exists
        /// does nothing.
        /// </summary>
        public void Run()
        {
            foreach (var trs in this.taskRouterServices)
            {
                trs.Value.InitiateTaskRouter.Run();
                trs.Value.PostTaskRouter.Run();
            }
        }

        /// <summary>
        /// Disposing the timers stops further ticks but does not interrupt a task already
        /// executing, and Run can start them again.
        /// </summary>
        public void Stop()
        {
            foreach (var trs in this.taskRouterServices)
            {
                trs.Value.InitiateTaskRouter.Stop();
                trs.Value.PostTaskRouter.Stop();
            }
        }
        
        /// <summary>
        /// Queues each download at once, outside the timers; its completion still triggers the post
        /// tasks.
        /// </summary>
        public void StartInitiateTaskRouter()
        {
            foreach (var trs in this.taskRouterServices)
            {
                trs.Value.InitiateTaskRouter.TaskController.Start(_tools);
            }
        }

        /// <summary>
        /// Gets task state
        /// </summary>
        public TaskState GetTaskState(DateTime lastCheckTime)
        {
            // Reports the first download found running; otherwise the first entry's last progress,
            // marked as idle.
            var taskController = this.taskRouterServices.FirstOrDefault(trs => trs.Value.InitiateTaskRouter.TaskController.IsTaskRunning()).Value?.InitiateTaskRouter.TaskController;
            if (taskController != null)
            {
                return new TaskState(SyncJobState.Processing, taskController.TaskObserver.Progress, lastCheckTime);
            }

            // First throws InvalidOperationException when no entry exists, for example after
            // Clear.
            taskController = this.taskRouterServices.First().Value.InitiateTaskRouter.TaskController;
            return new TaskState(SyncJobState.Idle,taskController.TaskObserver.Progress, lastCheckTime);
        }

        /// <summary>
        /// Gets files versions
        /// </summary>
        public string GetFileVersions()
        {
            // The cast throws InvalidCastException if the first entry's post task is not a
            // LocalFileSynchronizationTask; a missing file or failed read gives an empty string.
            return ((LocalFileSynchronizationTask)this.taskRouterServices.First().Value.PostTaskRouter.TaskController.Task).GetFileVersion(_tools);
        }

        /// <summary>
        /// Gets destination files pathes
        /// </summary>
        public string[] GetDestinationFilesPaths()
        {
            // Returns one path per registered architecture, in the dictionary's enumeration order,
            // with the same cast rule for every entry.
            return this.taskRouterServices.Select(trs => ((LocalFileSynchronizationTask)trs.Value.PostTaskRouter.TaskController.Task).DestinationFilePath).ToArray();
        }

        public Task GetTask(OSArchitectureEnum osArchitecture)
        {
            // Returns the post task, not the initiating one; an unregistered architecture throws
            // instead of returning null.
            if (!this.taskRouterServices.ContainsKey(osArchitecture))
            {
                throw new ArgumentOutOfRangeException("osArchitecture");
            }

            return this.taskRouterServices[osArchitecture].PostTaskRouter.TaskController.Task;
        }

        public void Clear()
        {
            this.taskRouterServices.Clear();
        }

        #endregion
    }

    public class TaskRouterService
    {
        public TaskRouter InitiateTaskRouter { get; }

        public TaskRouter PostTaskRouter { get; }

        public TaskRouterService(TaskRouter initiateTaskRouter, TaskRouter postTaskRouter)
        {
            this.InitiateTaskRouter = initiateTaskRouter;
            this.PostTaskRouter = postTaskRouter;
        }
    }

}
