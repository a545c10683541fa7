/*
 * Creates tasks and jobs in the system database. The four Create*Task methods pass their typed
 * arguments to one shared CreateTask. CreateTask inserts the task row, stores its argument values
 * and links its target computers and computer groups. CreateJob inserts a job for a task in state
 * Created and then asks the JobDispatcher service to run it, so creating a job also starts it. The
 * environment and the JobDispatcher are looked up through ServiceDispatcher each time they are
 * used.
 */
using System;
using System.Linq;
using System.ServiceModel;
using BranoMex.Common;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Tasks;
using BranoMex.Server.Localization;
using BranoMex.Entities.Errors;
using BranoMex.Log;

namespace BranoMex.Server.Tasks
{
    /// <summary>
    /// Declares dependencies on JobDispatcher, which CreateJob calls, and on ConfigurationManager.
    /// </summary>
    [ServiceId(ServiceId.TaskDispatcher)]
    [Dependency(ServiceId.JobDispatcher)]
    [Dependency(ServiceId.ConfigurationManager)]
    public sealed class TaskDispatcher : ServerService
    {
        #region Constructors

        public TaskDispatcher(ServerTools tools)
            : base(tools)
        {
            
        }
 
        #endregion

        #region Methods
        /// <summary>
        /// The four creators differ only in their argument type. Each returns the task as reloaded
        /// after it was stored.
        /// </summary>
        public static Entities.Db.System.Task CreateScanTask(ScanTaskArguments scanTaskArguments)
        {
            return CreateTask(scanTaskArguments);
        }

        public static Entities.Db.System.Task CreateDeployTask(DeployTaskArguments deployTaskArguments)
        {
            return CreateTask(deployTaskArguments);
        }

        public static Entities.Db.System.Task CreateUpdateTask(UpdateTaskArguments updateTaskArguments)
        {
            return CreateTask(updateTaskArguments);
        }

        public static Entities.Db.System.Task CreateChangeLicenseTask(ChangeLicenseTaskArguments changeLicenseTaskArguments)
        {
            return CreateTask(changeLicenseTaskArguments);
        }

        /// <summary>
        /// All task kinds share this path. The Arguments collection must be non-null; a null
        /// Computers or ComputerGroups list just adds no targets of that kind.
        /// </summary>
        private static Entities.Db.System.Task CreateTask(RemoteTaskArguments remoteTaskArguments)
        {
            // Targets is dereferenced at once, so it must be non-null as well as the arguments
            // object.
            Contract.NotNull(new { remoteTaskArguments });

            var operation = remoteTaskArguments.Operation;
            var computers = remoteTaskArguments.Targets.Computers;
            var computerGroups = remoteTaskArguments.Targets.ComputerGroups;
            var arguments = remoteTaskArguments.Arguments;

            Entities.Db.System.Task task = null;

            try
            {
                Environment.Tools.Log(operation, LogEntryType.Debug, TaskManager.CreatingTask, operation.OperationName);

                // The insert, the argument storage, the reload and the target linking all run
                // inside one executor call. The id returned by the insert is what ties the
                // argument values and target rows to the task.
                Environment.DalService.SystemDbExecutor.Execute(db =>
                                                                    {
                                                                        long taskId = db.AddItemWithIdentity(() => new Entities.Db.System.Task
                                                                                                                       {
                                                                                                                           Name = operation.OperationName,
                                                                                                                           OperationId = operation.OperationId,
                                                                                                                           EnterpriseUserId = Environment.GetUserId()
                                                                                                                       });

                                                                        arguments.ForEach(a =>
                                                                                              {
                                                                                                  // This writes the new task id into the caller's own
                                                                                                  // argument objects.
                                                                                                  a.TaskId = taskId;
                                                                                                  Environment.DalService.AddOperationArgumentValue(a);
                                                                                              });

                                                                        // The task is reloaded by id so the returned
                                                                        // instance reflects what the database stored.
                                                                        task = Environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.FirstOrDefault<Entities.Db.System.Task>(t => t.TaskId == taskId));

                                                                        // The links use the reloaded task, so they must come
                                                                        // after the reload.
                                                                        computers?.ForEach(c => Environment.DalService.AddTaskComputer(task, c));
                                                                        computerGroups?.ForEach(cg => Environment.DalService.AddTaskComputerGroup(task, cg));
                                                                    });

                Environment.Tools.Log(operation, LogEntryType.Debug, TaskManager.TaskCreated, operation.OperationName);
            }
            catch (FaultException<UniqueConstraintError> ex)
            {
                throw Extensions.BuildAndLogServerErrorException(Environment, TaskManager.TaskCreationFailed, ex.Message);
            }

            // Null is returned only if the reload found no row for the new id.
            return task;
        }


        /// <summary>
        /// Contract.NotNull throws for a null task. contextInitializer is not used here; it is
        /// handed unchanged to RunJob.
        /// </summary>
        public static Job CreateJob(Entities.Db.System.Task task, Action<HostJobExecutionContext> contextInitializer)
        {
            Contract.NotNull(new { task });
            
            Environment.Tools.Log(task, LogEntryType.Debug, TaskManager.CreatingJob, task);

            // The job is saved as active and queued with an unknown result before it is handed to
            // the job dispatcher.
            var id = Environment.DalService.SystemDbExecutor.Execute(c => c.AddItemWithIdentity(() => new Job
                                                                                             {
                                                                                                 TaskId = task.TaskId,
                                                                                                 IsActive = JobActiveness.Active,
                                                                                                 State = JobState.Created,
                                                                                                 Result = JobResult.Unknown,
                                                                                                 Time = DateTime.Now,
                                                                                                 EnterpriseUserId = Environment.GetUserId()
                                                                                             }));


            // The job is read back by its new identity, so the returned object carries the values
            // that were stored.
            var job = Environment.DalService.SystemDbExecutor.Execute(c => c.FirstOrDefault<Job>(j => j.JobId == id));

            Environment.Tools.Log(task, LogEntryType.Debug, TaskManager.JobCreated, task);

            // The job starts before this method returns. RunJob accepts it because it was just
            // stored as Created; RunJob throws if the job is in any other state.
            JobDispatcher.RunJob(job.JobId, contextInitializer);
            
            // The returned object was loaded before RunJob ran, and RunJob loads the job again by
            // id.
            return job;
        }

        #endregion

        #region Properities

        /// <summary>
        /// Resolved from the service dispatcher on every access.
        /// </summary>
        private static IServerEnvironment Environment
        {
            get { return ServiceDispatcher.GetService<IServerEnvironment>(); }
        }

        /// <summary>
        /// Resolved on every access, so CreateJob uses whichever JobDispatcher the service
        /// dispatcher holds at that moment.
        /// </summary>
        private static JobDispatcher JobDispatcher
        {
            get { return ServiceDispatcher.GetService<JobDispatcher>(); }
        }
        #endregion

    }

}
