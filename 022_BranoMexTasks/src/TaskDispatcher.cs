#region Using directives

using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ServiceModel;
using BranoMex.Common;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Entities.Operation;
using BranoMex.Entities.Errors;
using BranoMex.Entities.Tasks;
using BranoMex.Interop;
using BranoMex.Tasks.Localization;

using SysJob=BranoMex.Entities.Db.System.Job;
using SysTask=BranoMex.Entities.Db.System.Task;
using BranoMex.Contracts.Server.Dal;

#endregion

namespace BranoMex.Tasks {
   /// <summary>
   /// Provides services to create and manage remote operation tasks.
   /// </summary>
   [ServiceId(ServiceId.TaskDispatcher)]
   [Dependency(ServiceId.JobDispatcher)]
   [Dependency(ServiceId.Database)]
   public sealed partial class TaskDispatcher : ServerService {

      #region Instance constructors

      public TaskDispatcher(ServerTools tools) : base(tools) {}

      #endregion

      #region Public static methods

      /// <summary>
      /// Creates a new scan task.
      /// </summary>
      /// <param name="scanTaskArguments">The request object containing scan information.</param>
      /// <returns>Task</returns>
      /// <exception cref="FaultException{UniqueConstraintError}">If a request is duplicated.</exception>
      /// <exception cref="FaultException">If something went wrong.</exception>
      /// <exception cref="ArgumentNullException">If <paramref name="scanTaskArguments"/> is null.</exception>
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability","CA1506:AvoidExcessiveClassCoupling",
         Justification="Process is complex.")]
      public static SysTask CreateScanTask(ScanTaskArguments scanTaskArguments) {
         return CreateTask(scanTaskArguments);
      }

      /// <summary>
      /// Creates a new deploy task.
      /// </summary>
      /// <param name="deployTaskArguments">The request object containing deploy information.</param>
      /// <returns>Task</returns>
      /// <exception cref="FaultException{UniqueConstraintError}">If a request is duplicated.</exception>
      /// <exception cref="FaultException">If something went wrong.</exception>
      /// <exception cref="ArgumentNullException">If <paramref name="deployTaskArguments"/> is null.</exception>
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability","CA1506:AvoidExcessiveClassCoupling",
         Justification="Process is complex.")]
      public static SysTask CreateDeployTask(DeployTaskArguments deployTaskArguments) {
         return CreateTask(deployTaskArguments);
      }

      /// <summary>
      /// Creates a new update task.
      /// </summary>
      /// <returns>Task</returns>
      /// <exception cref="FaultException{UniqueConstraintError}">If a request is duplicated.</exception>
      /// <exception cref="FaultException">If something went wrong.</exception>
      /// <exception cref="ArgumentNullException">If <paramref name="updateTaskArguments"/> is null.</exception>
      [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability","CA1506:AvoidExcessiveClassCoupling",
         Justification="Process is complex.")]
      public static SysTask CreateUpdateTask(UpdateTaskArguments updateTaskArguments) {
         return CreateTask(updateTaskArguments);
      }
      
      /// <summary>
      /// Creates a new change license task.
      /// </summary>
      /// <param name="changeLicenseTaskArguments">The list of Computers and the new license for them.</param>
      /// <returns>Task</returns>
      /// <exception cref="FaultException{UniqueConstraintError}">If a request is duplicated.</exception>
      /// <exception cref="FaultException">If something went wrong.</exception>
      /// <exception cref="ArgumentNullException">If <paramref name="changeLicenseTaskArguments"/> is null.</exception>
      public static SysTask CreateChangeLicenseTask(ChangeLicenseTaskArguments changeLicenseTaskArguments) {
         return CreateTask(changeLicenseTaskArguments);
      }

      /// <summary>
      /// Shared by all the Create*Task methods; the task, its arguments and its computer and group
      /// targets are written inside one executor call.
      /// </summary>
      private static SysTask CreateTask(RemoteTaskArguments remoteTaskArguments) {
         // Prevents to attempt to get a task with null parameters.
         Contract.NotNull(new { remoteTaskArguments });
         
         // Obtains the operation to which the task refers.
         Operation operation=remoteTaskArguments.Operation;

         // Targets may list computers, groups or both; a null list just adds no targets of that
         // kind.
         List<Computer> computers=remoteTaskArguments.Targets.Computers;
         List<ComputerGroup> computerGroups=remoteTaskArguments.Targets.ComputerGroups;
         List<OperationArgumentValue> arguments=remoteTaskArguments.Arguments;

         SysTask task=null;

         try {
            Environment.Log(operation,LogEntryType.Information,TaskManager.CreatingTask,operation.OperationName);
            
            // Creates the new task.
            Environment.DalService.SystemDbExecutor.Execute(db=> {
               long taskId=db.AddItemWithIdentity<SysTask>(() => new SysTask {
                  Name=operation.OperationName,
                  OperationId=operation.OperationId,
                  EnterpriseUserId=Environment.GetUserId()
               });

               // Adds the task arguments to the database.
               foreach (OperationArgumentValue arg in arguments) {
                  // Each argument gets the new task id before it is stored, so every argument row
                  // points at this task.
                  OperationArgumentValue argument=arg;
                  argument.TaskId=taskId;
                  Environment.DalService.AddOperationArgumentValue(argument);
               }

               // Reads the task back by its new identity so the caller gets the row as stored,
               // with database-assigned values.
               task=Environment.DalService.SystemDbExecutor.Execute(ddb=>ddb.GetItem<SysTask>(t=>t.TaskId==taskId));

               if (computers!=null) {
                  foreach (Computer computer in computers) {
                     Environment.DalService.AddTaskComputer(task,computer);
                  }
               }

               if (computerGroups!=null) {
                  foreach (ComputerGroup group in computerGroups) {
                     Environment.DalService.AddTaskComputerGroup(task,group);
                  }
               }
            });

            Environment.Log(operation,LogEntryType.Information,TaskManager.TaskCreated,operation.OperationName);
         } catch (FaultException<UniqueConstraintError> e) {
            throw Environment.BuildAndLogServerErrorException(TaskManager.TaskCreationFailed,e.Message);
         }

         return task;
      }

      /// <summary>
      /// Creates job for a given task.
      /// </summary>
      /// <param name="task">The task for which to create a job for.</param>
      /// <param name="contextInitializer">Custom action to initialize context containing additional Data.</param>
      public static SysJob CreateJob(SysTask task,Action<HostJobExecutionContext> contextInitializer) {
         // The job row is saved as active and queued with an undefined result before it is handed
         // to the job dispatcher.
         Contract.NotNull(new { task });

         #region Try to add new job to database

         Environment.Log(task,LogEntryType.Information,TaskManager.CreatingJob,task);
            
         // Then creates the job for that task.
         long id=Environment.DalService.SystemDbExecutor.Execute(e=> e.AddItemWithIdentity<SysJob>(()=>
            new SysJob {
               TaskId=task.TaskId,
               IsActive=JobActiveness.Active,
               State=JobState.Queued,
               Result=JobResult.Undefined,
               Time=DateTime.Now,
               EnterpriseUserId=Environment.GetUserId()
            }
         ));

         // Reads the job back by its identity, then starts it by id with the caller's context
         // initializer.
         var job=Environment.DalService.SystemDbExecutor.Execute(e=>e.GetItem<SysJob>(j=> j.JobId==id));

         Environment.Log(task,LogEntryType.Information,TaskManager.JobCreated,task);

         #endregion

         JobDispatcher.RunJob(job.JobId,contextInitializer);

         return job;
      }

      public static void ExecuteRemoveInfectionsTask(RemoveInfectionsArguments arguments) {
         Environment.ApplicationTools.Execute(()=> {
            CleanComputerInfections(arguments.Infections,arguments.RemovalType);
         });
      }

      public static void ExecuteRemoveInfectionsTask(RemoveAllInfectionsArguments removeAllInfectionsArguments) {
         Environment.ApplicationTools.Execute(()=> {
            // Only the most recent infection records are used; when moving to quarantine, already
            // cleaned ones are skipped as well.
            var infOptions=InfectionListOptions.MostRecentOnly;
            if (removeAllInfectionsArguments.RemovalType==InfectionRemoval.MoveToQuarantine) {
               infOptions|=InfectionListOptions.OnlyNotCleaned;
            }
            List<Infection> infections=Environment.DalService.GetInfections(infOptions);
            CleanComputerInfections(infections,removeAllInfectionsArguments.RemovalType);
         });
      }

      public static void ExecuteRemoveInfectionsTask(RemoveInfectionGroupsArguments removeInfectionGroupsArguments) {
         Environment.ApplicationTools.Execute(()=> {
            var infOptions=InfectionListOptions.MostRecentOnly;
            if (removeInfectionGroupsArguments.RemovalType==InfectionRemoval.MoveToQuarantine) {
               infOptions|=InfectionListOptions.OnlyNotCleaned;
            }
            List<Infection> infections=Environment.DalService.GetInfections(infOptions);
            // Keeps only infections whose name matches one of the requested groups; an empty group
            // list removes every infection.
            infections.RemoveAll(i=>!removeInfectionGroupsArguments.InfectionGroups.Exists(ig=>ig.Name==i.Name));
            CleanComputerInfections(infections,removeInfectionGroupsArguments.RemovalType);
         });
      }

      public static void ExecuteCleanInfectedComputerTask(CleanComputersArguments cleanComputersArguments) {
         Environment.ApplicationTools.Execute(()=> {
            var infOptions=InfectionListOptions.MostRecentOnly;
            if (cleanComputersArguments.RemovalType==InfectionRemoval.MoveToQuarantine) {
               infOptions|=InfectionListOptions.OnlyNotCleaned;
            }

            var faults=new System.Text.StringBuilder();
            // A server fault on one computer is collected so the other computers are still
            // cleaned, and all messages are thrown together at the end.
            foreach (Computer computer in cleanComputersArguments.Computers) {
               try {
                  List<Infection> infections=Environment.DalService.GetInfections(computer,infOptions);
                  CleanComputerInfections(infections,cleanComputersArguments.RemovalType);
               } catch (FaultException<ServerError> e) {
                  faults.AppendLine(e.Message);
               }
            }
            if (faults.Length>0) {
               throw Environment.ApplicationTools.BuildServerError(TaskManager.SimpleFormat,faults.ToString());
            }
         });
      }

      #endregion

      #region Dependency Resolution

      /// <summary>
      /// Resolved on every access from the service dispatcher rather than cached in a field.
      /// </summary>
      private static IServerEnvironment Environment {
         get { return ServiceDispatcher.GetService<IServerEnvironment>(); }
      }

      private static JobDispatcher JobDispatcher {
         get { return ServiceDispatcher.GetService<JobDispatcher>(); }
      }

      #endregion
   }
}
