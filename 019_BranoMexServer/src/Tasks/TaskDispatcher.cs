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
        public static Entities.Db.System.Task CreateScanTask(ScanTaskArguments scanTaskArguments)
        {
            return CreateTask(scanTaskArguments);
        }

        public static Entities.Db.System.Task CreateDeployTask(DeployTaskArguments deployTaskArguments)
        {
            return CreateTask(deployTaskArguments);
        }

        /// <summary>
        /// Scan and deploy tasks share this path. The Targets, Arguments, Computers and
        /// ComputerGroups collections must be non-null, because only the argument object itself is
        /// checked.
        /// </summary>
        private static Entities.Db.System.Task CreateTask(RemoteTaskArguments remoteTaskArguments)
        {
            Contract.NotNull(new { remoteTaskArguments });

            var operation = remoteTaskArguments.Operation;
            var computers = remoteTaskArguments.Targets.Computers;
            var computerGroups = remoteTaskArguments.Targets.ComputerGroups;
            var arguments = remoteTaskArguments.Arguments;

            Entities.Db.System.Task task = null;

            try
            {
                Environment.Tools.Log(operation, LogEntryType.Debug, TaskManager.CreatingTask, operation.OperationName);

                Environment.DalService.SystemDbExecutor.Execute(db =>
                                                                    {
                                                                        // The operation, arguments, computers and groups are
                                                                        // all attached inside the same Create callback, so
                                                                        // they are set while the task entity is being
                                                                        // created.
                                                                        task = db.Create<Entities.Db.System.Task>(t =>
                                                                                                                      {
                                                                                                                          t.Operation = operation;

                                                                                                                          arguments.ForEach(
                                                                                                                              a =>
                                                                                                                              t.Arguments.Add(
                                                                                                                                  a));

                                                                                                                          computers.ForEach(
                                                                                                                              c =>
                                                                                                                              t.Computers.Add(
                                                                                                                                  c));
                                                                                                                          computerGroups.ForEach(
                                                                                                                              cg =>
                                                                                                                              t.ComputerGroups.Add(
                                                                                                                                  cg));
                                                                                                                      });

                                                                        // The id is copied to a local so the query lambda
                                                                        // below captures a value instead of the task
                                                                        // variable it is about to overwrite.
                                                                        long id = task.TaskId;

                                                                        // The task is reloaded by id so the returned
                                                                        // instance reflects what the database stored, not
                                                                        // the object built in the callback.
                                                                        task = Environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.FirstOrDefault<Entities.Db.System.Task>(t => t.TaskId == id));
                                                                    });

                Environment.Tools.Log(operation, LogEntryType.Debug, TaskManager.TaskCreated, operation.OperationName);
            }
            catch (FaultException<UniqueConstraintError> ex)
            {
                throw Extensions.BuildAndLogServerErrorException(Environment, TaskManager.TaskCreationFailed, ex.Message);
            }

            // task is null here only if the executor never ran the callback.
            return task;
        }


        public static Job CreateJob(Entities.Db.System.Task task, Action<HostJobExecutionContext> contextInitializer)
        {
            Contract.NotNull(new { task });
            
            Environment.Tools.Log(task, LogEntryType.Debug, TaskManager.CreatingJob, task);

            // The job receives the task's argument collection at creation.
            var id = Environment.DalService.SystemDbExecutor.Execute(c => c.Create<Job>(j =>
                                                                                             {
                                                                                                 j.Task = task;
                                                                                                 j.Arguments = task.Arguments;
                                                                                             }).JobId);


            // The job is reloaded by id so RunJob and the caller see the persisted entity.
            var job = Environment.DalService.SystemDbExecutor.Execute(c => c.FirstOrDefault<Job>(j => j.JobId == id));

            Environment.Tools.Log(task, LogEntryType.Debug, TaskManager.JobCreated, task);

            // The job is started as soon as it is created, so it must still be Queued here. Errors
            // from RunJob propagate after the job already exists in the database.
            JobDispatcher.RunJob(job.JobId, contextInitializer);
            
            return job;
        }

        #endregion

        #region Properities

        private static IServerEnvironment Environment
        {
            get { return ServiceDispatcher.GetService<IServerEnvironment>(); }
        }

        private static JobDispatcher JobDispatcher
        {
            get { return ServiceDispatcher.GetService<JobDispatcher>(); }
        }
        #endregion

    }

}
