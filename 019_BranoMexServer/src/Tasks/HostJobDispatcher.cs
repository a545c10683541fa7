/*
 * Starts jobs by fanning each one out into one host job per target computer, tracks the running
 * executors so they can be aborted or queried for progress, and closes the job when all host jobs
 * are done. StartJob resolves the task's computers (direct ones plus group members) and creates a
 * host job row for each, then starts an executor per row and registers it in a map keyed by host
 * job id. A shared countdown event starts at the number of computers, and a queued thread waits on
 * it before CloseJob sets the final job state and sends the notification report. Cleanup methods
 * close or delete host jobs left unfinished in the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BranoMex.Common.Extensions;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Log;
using BranoMex.Server.Localization;
using BranoMex.Server.NotificationManagement;
using Job = BranoMex.Entities.Db.System.Job;
using Operation = BranoMex.Entities.Db.System.Operation;

namespace BranoMex.Server.Tasks
{
    internal sealed class HostJobDispatcher
    {
        /// <summary>
        /// Running executors keyed by HostJobId; every read and write goes through _locker because
        /// StartJob, the removal threads, abort and progress queries run on different threads.
        /// </summary>
        private readonly Dictionary<long, HostJobExecutor> _map;
        private readonly ReaderWriterLockSlim _locker;
        private readonly IServerEnvironment _environment;

        public HostJobDispatcher()
        {
            _map = new Dictionary<long, HostJobExecutor>();
            _locker = new ReaderWriterLockSlim();
            _environment = ServiceDispatcher.GetService<IServerEnvironment>();
        }

        private List<HostJobInfo> BuildHostJobs(Job job, Task task)
        {
            // Direct task computers come first; group members are appended only when their
            // ComputerId is not already in the list, and since the list grows inside the loop this
            // also drops repeats across groups. Example: task computer A plus a group holding A
            // and B gives A, B. Repeats within the direct list itself are not filtered.
            var computers = GetTaskComputers(task);
            var computerGroups = GetTaskComputerGroups(task);
            foreach (var computerGroup in computerGroups)
            {
                var computerGroupComputers = _environment.DalService.GetComputers(computerGroup);
                computers.AddRange(computerGroupComputers.Where(c => computers.All(e => e.ComputerId != c.ComputerId)));
            }
            // Every computer yields an entry, even when its host job row could not be created;
            // such entries carry a null HostJob.
            return new List<HostJobInfo>(computers.Select(computer => CreateHostJob(job, computer)));
        }

        /// <summary>
        /// Start job and create HostJob for all task's computers
        /// </summary>
        public void StartJob(Job job, Action<HostJobExecutionContext> contextInitializer)
        {
            var task = job.GetTask(_environment);
            var operation = task.GetOperation(_environment);
            var hostJobInfos = BuildHostJobs(job, task);
            var hostJobCount = hostJobInfos.Count;
            // The count equals all computers, including failed ones, so each entry must signal
            // once. With zero computers the event starts already set and CloseJob runs at once.
            var countDownEvent = new CountdownEvent(hostJobCount);

            for (var i = 0; i < hostJobCount; i++)
            {
                var hostJobInfo = hostJobInfos[i];
                if (hostJobInfo.HostJob == null)
                {
                    // A host job that failed to be created never runs, so its share of the count
                    // is released here; otherwise CloseJob would wait forever.
                    countDownEvent.Signal();
                    continue;
                }

                var context = new HostJobExecutionContext(hostJobInfo.HostJob, operation, job, hostJobInfo.Computer);
                if (contextInitializer != null)
                {
                    // Runs before the executor is built, so anything the initializer sets on the
                    // context is visible from the executor's start.
                    contextInitializer(context);
                }
                var eventStop = new ManualResetEvent(false);
                var executor = new HostJobExecutor(_environment, hostJobInfo.HostJob, context);
                _locker.EnterWriteLock();
                try
                {
                    // Dictionary.Add throws on a duplicate HostJobId; ids come from freshly
                    // created rows.
                    _map.Add(hostJobInfo.HostJob.HostJobId, executor);
                }
                finally
                {
                    _locker.ExitWriteLock();
                }

                // start HostJob
                executor.Start(countDownEvent);

                // Remove host job from tack list after finish 
                context.Environment.Tools.QueueThread(delegate (Object state)
                {
                    // Blocks a pool thread until the event passed as state is set, and only then
                    // removes the executor from the map under the write lock.
                    WaitHandle.WaitAll(new WaitHandle[] { (ManualResetEvent)state });
                    _locker.EnterWriteLock();
                    try
                    {
                        _map.Remove(hostJobInfo.HostJob.HostJobId);
                    }
                    finally
                    {
                        _locker.ExitWriteLock();
                    }
                }, eventStop);
            }

            var closeJobCommand = new CloseJobCommand { Job = job, Operation = operation };
            // CloseJob blocks on the countdown, so it runs on a queued thread and StartJob returns
            // without waiting for the host jobs.
            _environment.Tools.QueueThread(delegate (Object state)
            {
                CloseJob((CloseJobCommand)state, countDownEvent);
            }, closeJobCommand);
        }

        /// <summary>
        /// Unknown or already removed ids are ignored.
        /// </summary>
        public void AbortHostJob(long id)
        {
            var executor = GetExecutor(id);
            if (executor != null)
            {
                executor.Stop();
            }
        }

        public void AbortJob(Job job)
        {
            _locker.EnterReadLock();
            List<HostJobExecutor> executors;
            try
            {
                // The matching executors are copied to a list under the read lock and stopped
                // after it is released, so Stop never runs while this lock is held.
                executors = _map.Where(entry => entry.Value.Context.HostJob.JobId == job.JobId).Select(c => c.Value).ToList();
            }
            finally
            {
                _locker.ExitReadLock();
            }
            foreach (var executor in executors)
            {
                executor.Stop();
            }
        }

        private void CloseJob(CloseJobCommand command, CountdownEvent countdownEvent)
        {
            // Waits until every host job has signaled the countdown; a null event skips the wait.
            countdownEvent?.Wait();

            var job = command.Job;

            try
            {
                _environment.Tools.Log(job, LogEntryType.Trace, JobManager.ClosingJob, job);
                // A job that AbortJob marked Aborted stays Aborted; any other is marked Completed
                // whatever the host job results were. A failure here is logged and the report is skipped.
                var stored = _environment.DalService.SystemDbExecutor.Execute(dm => dm.FirstOrDefault<Job>(item => item.JobId == job.JobId));
                job.SetState(JobState.Closed, stored.Result == JobResult.Aborted ? JobResult.Aborted : JobResult.Completed, _environment);
                SendReport(command);
            }
            catch (Exception e)
            {
                _environment.Tools.LogException(job, e, JobManager.ClosingJobError, job, e.Message);
            }
        }

        /// <summary>
        /// Reads the host job from the database; an unknown id returns an empty progress object.
        /// </summary>
        public HostJobProgress GetHostJobProgress(long hostJobId)
        {
            var progress = new HostJobProgress();
            var hostJob = _environment.DalService.SystemDbExecutor.Execute(dm => dm.FirstOrDefault<HostJob>(item => item.HostJobId == hostJobId));
            if (hostJob == null)
            {
                return progress;
            }
            progress.HostJob = hostJob;
            progress.Computer = hostJob.GetComputer(_environment);
            progress.State = hostJob.State;
            progress.Result = hostJob.Result;
            var stepNumber = -1;
            var executor = GetExecutor(hostJobId);
            if (executor != null)
            {
                var executionContext = executor.Context;
                var data = executionContext.Data;
                // Live progress comes from the executor's shared Data map: "Location" becomes the
                // message and "StepProgress" defaults to -1 when absent.
                var location = data.GetData("Location", (string)null);
                var step = executor.GetCurrentOperationStep(hostJob);
                if (step != null)
                {
                    progress.StepName = OperationStepContainer.GetOperationStepNameExpression(step).GetName();
                    // FindIndex gives a zero-based position, or -1 when the current step is not in
                    // the executor's list.
                    stepNumber = executor.Steps.FindIndex(c => c.OperationStepId == step.OperationStepId);
                }
                progress.StepProgress = data.GetData("StepProgress", -1);
                if (!string.IsNullOrEmpty(location))
                {
                    progress.Message = string.Format("{0}", location);
                }
                progress.StepNumber = stepNumber;
                progress.StepCount = executor.Steps.Count;
            }
            else
            {
                // With no executor registered the host job is treated as finished: for an
                // operation with 5 steps this reports step 4 of 5 at 100 percent. With no steps
                // StepNumber becomes -1.
                var job = hostJob.GetJob(_environment);
                var task = job.GetTask(_environment);
                var operation = task.GetOperation(_environment);
                var steps = OperationStepContainer.GetOperationSteps(operation);

                progress.StepProgress = 100;
                progress.StepNumber = steps.Count - 1;
                progress.StepCount = steps.Count;
            }
            return progress;
        }

        private HostJobExecutor GetExecutor(long id)
        {
            _locker.EnterReadLock();
            bool contains;
            HostJobExecutor executor;
            try
            {
                contains = _map.TryGetValue(id, out executor);
            }
            finally
            {
                _locker.ExitReadLock();
            }
            return contains ? executor : null;
        }

        public void CleanUpHungHostJobs(Job job)
        {
            // Loads every host job of the job, closed ones included; the helper skips those
            // already closed.
            var hostJobs = _environment.DalService.SystemDbExecutor.Execute(dm => dm.GetItemList<HostJob>(hj => hj.JobId == job.JobId));
            CleanUpHostJobs(_environment, hostJobs);
        }

        internal void CleanUpHostJobs(IServerEnvironment environment)
        {
            // Used for a global sweep: every host job not yet closed, across all jobs.
            var hostJobs = environment.DalService.SystemDbExecutor.Execute(dm => dm.GetItemList<HostJob>(hj => hj.State != JobState.Closed));
            CleanUpHostJobs(environment, hostJobs);
        }

        private static void CleanUpHostJobs(IServerEnvironment environment, IEnumerable<HostJob> hostJobs)
        {
            foreach (var hostJob in hostJobs)
            {
                if (hostJob.State == JobState.Closed)
                {
                    continue;
                }
                var computer = hostJob.GetComputer(environment);
                // A host job whose computer no longer exists is deleted outright; the others are
                // kept and marked Closed with result Aborted.
                if (computer == null)
                {
                    environment.Tools.Log(hostJob, LogEntryType.Warn, JobManager.CleaningUpHungHostJob, "already deleted computer");
                    environment.DalService.SystemDbExecutor.Execute(cdm => cdm.Delete<HostJob>(hj => hj.HostJobId == hostJob.HostJobId));
                }
                else
                {
                    environment.Tools.Log(hostJob, LogEntryType.Warn, JobManager.CleaningUpHungHostJob, computer);
                    hostJob.SetState(JobState.Closed, JobResult.Aborted, environment, new object());
                }
            }
        }

        private HostJobInfo CreateHostJob(Job job, Computer computer)
        {
            HostJob hostJob = null;
            try
            {
                // The row starts in state Created with result Completed; the created id is then
                // read back to load the full entity.
                var id = _environment.DalService.SystemDbExecutor.Execute(dbManager =>
                    dbManager.Create(new HostJob { JobId = job.JobId, State = JobState.Created, Result = JobResult.Completed, ComputerId = computer.ComputerId })
                );
                hostJob = _environment.DalService.SystemDbExecutor.Execute(dbManager =>
                    dbManager.FirstOrDefault<HostJob>(item => item.HostJobId == id));
            }
            catch (Exception e)
            {
                // Any failure, logged under the message for a computer already registered for this
                // job, leaves hostJob null, and StartJob then skips that computer.
                _environment.Tools.LogException(job, e, JobManager.ComputerAlreadyRegisteredForThisJob, computer);
            }
            return new HostJobInfo { Computer = computer, HostJob = hostJob };
        }

        private List<Computer> GetTaskComputers(Task task)
        {
            // Joins the task's TaskComputer links to Computer rows in memory; links whose computer
            // row is missing are dropped by the inner join.
            Func<IDbManager, List<Computer>> predicate = dbManager => dbManager.GetItemList<TaskComputer>(tc => tc.TaskId == task.TaskId).Join(
                dbManager.GetItemList<Computer>(), tc => tc.ComputerId, c => c.ComputerId, (tc, c) => c).ToList();
            return _environment.DalService.SystemDbExecutor.Execute(predicate);
        }

        private List<ComputerGroup> GetTaskComputerGroups(Task task)
        {
            // Same inner join for computer group links; groups without a matching row are dropped.
            Func<IDbManager, List<ComputerGroup>> predicate = dbManager => dbManager.GetItemList<TaskComputerGroup>(tc => tc.TaskId == task.TaskId)
                .Join(dbManager.GetItemList<ComputerGroup>(), tc => tc.ComputerGroupId, cg => cg.ComputerGroupId, (tc, cg) => cg).ToList();
            return _environment.DalService.SystemDbExecutor.Execute(predicate);
        }

        #region Build & send report

        private void SendReport(CloseJobCommand command)
        {
            try
            {
                // Immediate notifications are sent only for Scan, Deploy and ChangeLicense
                // operations; other operations close without a report.
                if (command.Operation.OperationId == Operation.Scan.OperationId ||
                    command.Operation.OperationId == Operation.Deploy.OperationId ||
                    command.Operation.OperationId == Operation.ChangeLicense.OperationId)
                {
                    ServiceDispatcher.GetService<NotificationManagement.NotificationProvider>().SendImmediateJobNotifications(command.Job,command.Operation.OperationId);
                }
            }
            catch (Exception e)
            {
                // Report errors are logged here so they never reach CloseJob's handler after the
                // job state is already set.
                _environment.Tools.LogException(command.Job, e, JobManager.ReportBuildingError, e.Message);
            }
        }

        #endregion Build & send report

        /// <summary>
        /// Pairs a target computer with its created host job, or with null when creation failed.
        /// </summary>
        private class HostJobInfo
        {
            public Computer Computer;
            public HostJob HostJob;
        }

        /// <summary>
        /// State object handed to the queued close thread, carrying the job and the operation
        /// resolved in StartJob.
        /// </summary>
        private class CloseJobCommand
        {
            public Job Job;
            public Operation Operation;
        }
    }
}
