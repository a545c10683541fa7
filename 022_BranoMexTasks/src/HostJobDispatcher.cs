/*
 * Runs a job across the computers its task targets, with one host job per computer, and tracks the
 * running executors by host job id. StartJob builds host job rows through BuildHostJobs and
 * CreateHostJob, starts a HostJobExecutor for each, and shares one CountdownEvent among them.
 * Queued threads wait on that event, then drop the executors from the map and, through CloseJob,
 * close the job and send a report. Abort and progress calls look executors up in the map under a
 * reader-writer lock, and progress falls back to database data once an executor is gone. The
 * cleanup methods close or delete host jobs left open.
 */
namespace BranoMex.Tasks
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Threading;
    using BranoMex.Common;
    using BranoMex.Common.Extensions;
    using BranoMex.Contracts.Server;
    using BranoMex.Contracts.Server.Dal;
    using BranoMex.Contracts.Server.Services;
    using BranoMex.Entities;
    using BranoMex.Entities.Db.System;
    using BranoMex.Log;
    using BranoMex.Tasks.Localization;
    using Computer = BranoMex.Entities.Db.System.Computer;
    using Operation = BranoMex.Entities.Db.System.Operation;
    using Task = BranoMex.Entities.Db.System.Task;

    internal sealed class HostJobDispatcher
    {
        private readonly IServerEnvironment _environment;
        /// <summary>
        /// Guards _map, which StartJob and its queued threads write and the abort and progress
        /// calls read.
        /// </summary>
        private readonly ReaderWriterLockSlim _locker;
        /// <summary>
        /// Running executors keyed by HostJobId. An entry stays until the whole job's countdown
        /// reaches zero, not just until its own host job ends.
        /// </summary>
        private readonly Dictionary<long, HostJobExecutor> _map;

        public HostJobDispatcher()
        {
            _map = new Dictionary<long, HostJobExecutor>();
            _locker = new ReaderWriterLockSlim();

            _environment = ServiceDispatcher.GetService<IServerEnvironment>();
        }

        #region private Substructures

        private sealed class HostJobInfo
        {
            public Computer Computer;
            public HostJob HostJob;
        }

        private sealed class CloseJobCommand
        {
            public Job Job;
            public Operation Operation;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Directly assigned computers come first, then the members of each assigned group. A
        /// computer reached both ways gets a second CreateHostJob call, and if that insert throws,
        /// its entry carries a null HostJob.
        /// </summary>
        private List<HostJobInfo> BuildHostJobs(Job job, Task task)
        {
            var hostJobs = new List<HostJobInfo>();

            Action<List<HostJobInfo>, IEnumerable<Computer>> hostJobCreator =
                (hostJobList, computerList) => hostJobList.AddRange(computerList.ToList().Select(computer=>CreateHostJob(job, computer)));

            hostJobCreator(hostJobs, GetTaskComputers(task));

            foreach (var computerGroup in GetTaskComputerGroups(task))
                hostJobCreator(hostJobs, _environment.DalService.GetComputers(computerGroup));

            return hostJobs;
        }

        public void StartJob(Job job, Action<HostJobExecutionContext> contextInitializer)
        {
            var task = job.GetTask(_environment);
            var operation = task.GetOperation(_environment);

            var hostJobs = BuildHostJobs(job, task);
            var hostJobsCount = hostJobs.Count;
            // With no target computers the count is zero and the event is already set, so CloseJob
            // proceeds as soon as it is queued.
            var countDownEvent = new CountdownEvent(hostJobsCount);

            for (var i = 0; i < hostJobsCount; i++)
            {
                var item = hostJobs[i];

                // A failed creation has no executor, so its slot is signalled here; otherwise the
                // waits below would never finish.
                if (item.HostJob == null)
                {
                    countDownEvent.Signal();
                    continue;
                }

                var context = new HostJobExecutionContext(item.HostJob, operation, job, item.Computer);
                // contextInitializer may be null; when it is given, it runs before the executor is
                // built.
                if (contextInitializer != null)
                    contextInitializer(context);

                var manualWaitHanldle = new ManualResetEvent(false);

                var executor = new HostJobExecutor(_environment, item.HostJob, context);
                _locker.EnterWriteLock();
                try
                {
                    // Dictionary.Add throws on a duplicate HostJobId.
                    _map.Add(item.HostJob.HostJobId, executor);
                }
                finally
                {
                    _locker.ExitWriteLock();
                }
                // The executor receives the shared countdown, and the slots not signalled above
                // are only released through it.
                executor.Start(countDownEvent);

                // Removal waits for the whole job, not for this host job. A finished executor
                // therefore stays visible to GetHostJobProgress and AbortJob until every host job
                // of the job is done.
                context.Environment.ApplicationTools.QueueThread(state =>
                                                                     {
                                                                         countDownEvent.Wait();
                                                                         ((ManualResetEvent) state).Dispose();
                                                                         _locker.EnterWriteLock();
                                                                         try
                                                                         {
                                                                             _map.Remove(item.HostJob.HostJobId);
                                                                         }
                                                                         finally
                                                                         {
                                                                             _locker.ExitWriteLock();
                                                                         }
                                                                     }, manualWaitHanldle);
            }

            var closeCommand = new CloseJobCommand {Job = job, Operation = operation};

            // Closing runs on its own queued thread, so StartJob returns without waiting for any
            // host job.
            _environment.ApplicationTools.QueueThread(state => CloseJob((CloseJobCommand) state, countDownEvent), closeCommand);
        }

        /// <summary>
        /// Ids that are unknown or already removed are ignored.
        /// </summary>
        public void AbortHostJob(long id)
        {
            var executor = GetExecutor(id);
            if (executor != null)
                executor.Stop();
        }

        public void AbortJob(Job job)
        {
            List<HostJobExecutor> executors;
            _locker.EnterReadLock();
            try
            {
                // Matches executors by the JobId in each one's context. The lock is held only
                // while copying the list, and Stop is called after it is released.
                executors = _map.Where(entry => entry.Value.Context.HostJob.JobId == job.JobId).Select(e => e.Value).ToList();
            }
            finally
            {
                _locker.ExitReadLock();
            }

            foreach (var item in executors)
                item.Stop();
        }

        /// <summary>
        /// A null countdown means the job closes at once. Exceptions are logged and not rethrown,
        /// because this runs on a queued thread.
        /// </summary>
        private void CloseJob(CloseJobCommand command, CountdownEvent countdownEvent)
        {
            if (countdownEvent != null)
                countdownEvent.Wait();

            var job = command.Job;
            try
            {
                _environment.Log(job, LogEntryType.Debug, JobManager.ClosingJob, job);
                // Closes with the result stored so far: Success from RunJob, or Aborted from AbortJob.
                var result = _environment.DalService.SystemDbExecutor.Execute(e => e.GetItem<Job>(j => j.JobId == job.JobId)).Result;
                // The job is closed with the Result read back from the database rather than one
                // computed here, and only then is the report sent.
                job.SetState(JobState.Closed, result, _environment);

                SendReport(command);
            }
            catch (Exception ex)
            {
                _environment.LogException(job, ex, JobManager.ClosingJobError, job, ex.Message);
            }
        }

        /// <summary>
        /// An unknown id yields an empty HostJobProgress. While an executor is mapped, step data
        /// comes from its context; otherwise the host job is reported as being on its last step at
        /// 100 percent.
        /// </summary>
        public HostJobProgress GetHostJobProgress(long hostJobId)
        {
            var result = new HostJobProgress();

            var hostJob = _environment.DalService.SystemDbExecutor.Execute(e => e.GetItem<HostJob>(item => item.HostJobId == hostJobId));
            if (hostJob == null)
                return result;

            result.HostJob = hostJob;
            result.Computer = hostJob.GetComputer(_environment);
            result.State = hostJob.State;
            result.Result = hostJob.Result;
            var stepNumber = -1;

            var hostJobExecutor = GetExecutor(hostJobId);
            if (hostJobExecutor != null)
            {
                var dataMap = hostJobExecutor.Context.Data;

                // "Location" and "StepProgress" come from the executor's context data, with null
                // and -1 as their defaults.
                var message = dataMap.GetData<string>("Location", null);

                var step = hostJobExecutor.GetCurrentOperationStep(hostJob);
                if (step != null)
                {
                    result.StepName = OperationStepContainer.GetOperationStepNameExpression(step).GetName();
                    // FindIndex gives -1 if the current step is not in the executor's list, and
                    // stepNumber stays -1 when there is no current step at all.
                    stepNumber = hostJobExecutor.Steps.FindIndex(e => e.OperationStepId == step.OperationStepId);
                }

                result.StepProgress = dataMap.GetData("StepProgress", -1);
                if (!string.IsNullOrEmpty(message))
                    result.Message = string.Format("{0}", message);

                result.StepNumber = stepNumber;
                result.StepCount = hostJobExecutor.Steps.Count;
            }
            else
            {
                var job = hostJob.GetJob(_environment);
                var task = job.GetTask(_environment);
                var operation = task.GetOperation(_environment);

                // Example: an operation with 4 steps gives StepNumber 3 and StepCount 4; with no
                // steps, StepNumber becomes -1.
                var steps = OperationStepContainer.GetOperationSteps(operation);
                var stepCount = steps.Count;
                result.StepProgress = 100;
                result.StepNumber = stepCount - 1;
                result.StepCount = stepCount;
            }

            return result;
        }

        private HostJobExecutor GetExecutor(long id)
        {
            HostJobExecutor result;

            _locker.EnterReadLock();
            try
            {
                // On a miss TryGetValue leaves result at its default, so null is returned for
                // unknown ids.
                result = _map.TryGetValue(id, out result) ? result : null;
            }
            finally
            {
                _locker.ExitReadLock();
            }

            return result;
        }

        /// <summary>
        /// Loads every host job of the job, closed ones included; the shared helper skips the
        /// closed ones.
        /// </summary>
        public void CleanUpHungHostJobs(Job job)
        {
            var hostJobs =
                _environment.DalService.SystemDbExecutor
                    .Execute(e => e.GetItemList<HostJob>(hj => hj.JobId == job.JobId)).ToList();
            CleanUpHostJobs(_environment, hostJobs);
        }

        /// <summary>
        /// Covers every unclosed host job in the database, whatever job it belongs to.
        /// </summary>
        internal void CleanUpHostJobs(IServerEnvironment environment)
        {
            var hostJobs =
                environment.DalService.SystemDbExecutor
                    .Execute(e => e.GetItemList<HostJob>(hj => hj.State != JobState.Closed)).ToList();
            CleanUpHostJobs(environment, hostJobs);
        }

        /// <summary>
        /// Rows whose computer no longer exists are deleted outright. The rest are logged with
        /// their computer and closed with an Error result.
        /// </summary>
        private static void CleanUpHostJobs(IServerEnvironment environment, IEnumerable<HostJob> hostJobs)
        {
            foreach (var hostJob in hostJobs)
            {
                var hostJobState = hostJob.State;
                if (hostJobState == JobState.Closed)
                    continue;

                var computer = hostJob.GetComputer(environment);
                if (computer == null)
                {
                    environment.Log(hostJob, LogEntryType.Warning, JobManager.CleaningUpHungHostJob,
                                    "already deleted computer");
                    
                    environment.DalService.SystemDbExecutor
                        .Execute(e => e.Delete<HostJob>(hj => hj.HostJobId == hostJob.HostJobId));
                }
                else
                {
                    environment.Log(hostJob, LogEntryType.Warning, JobManager.CleaningUpHungHostJob, computer);

                    hostJob.SetState(JobState.Closed, JobResult.Error, environment, new object());
                }
            }
        }

        /// <summary>
        /// Inserts a Scheduled row with Result Unknown and CurrentStepId -1, then reads it back by
        /// the returned identity to get the stored entity. On any exception the error is logged and
        /// the info holds the computer with a null HostJob, which StartJob skips.
        /// </summary>
        private HostJobInfo CreateHostJob(Job job, Computer computer)
        {
            HostJob hostJob = null;

            try
            {
                var id =
                    _environment.DalService.SystemDbExecutor.Execute(
                        dbManager =>
                        dbManager.AddItemWithIdentity<HostJob>(
                            () =>
                            new HostJob
                                {
                                    ComputerId = computer.ComputerId,
                                    JobId = job.JobId,
                                    State = JobState.Scheduled,
                                    Result = JobResult.Unknown,
                                    CurrentStepId = -1,
                                    Time = DateTime.Now,
                                    EnterpriseUserId = _environment.GetUserId()
                                }));

                hostJob = _environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.GetItem<HostJob>(item => item.HostJobId == id));
            }
            catch (Exception ex)
            {
                _environment.LogException(job, ex, JobManager.ComputerAlreadyRegisteredForThisJob, computer);
            }

            var hostJobInfo = new HostJobInfo {Computer = computer, HostJob = hostJob};
            return hostJobInfo;
        }

        private IEnumerable<Computer> GetTaskComputers(Task task)
        {
            // The join keeps one Computer for each TaskComputer link of this task.
            Expression<Func<TaskComputer, bool>> condition = tc => tc.TaskId == task.TaskId;
            
            var data =
                _environment.DalService.SystemDbExecutor.Execute(
                    dbManager =>
                    dbManager.GetItemList(condition).Join(
                        dbManager.GetItemList<Computer>(), tc => tc.ComputerId, c => c.ComputerId, (tc, c) => c));

            return data;
        }

        private IEnumerable<ComputerGroup> GetTaskComputerGroups(Task task)
        {
            // The join keeps one ComputerGroup for each TaskComputerGroup link of this task;
            // BuildHostJobs expands each group into its computers.
            Expression<Func<TaskComputerGroup, bool>> condition = tc => tc.TaskId == task.TaskId;
            
            var data =
                _environment.DalService.SystemDbExecutor.Execute(
                    dbManager =>
                    dbManager.GetItemList(condition).Join(
                        dbManager.GetItemList<ComputerGroup>(), tc => tc.ComputerGroupId, cg => cg.ComputerGroupId, (tc, cg) => cg));

            return data;
        }

        private void SendReport(CloseJobCommand command)
        {
            try
            {
                // Only the Scan, Deploy and ChangeLicense operations trigger immediate
                // notifications; every other operation closes without a report.
                if (command.Operation.OperationId == Operation.Scan.OperationId || 
                    command.Operation.OperationId == Operation.Deploy.OperationId ||
                    command.Operation.OperationId == Operation.ChangeLicense.OperationId)
                    _environment.NotificationProvider.SendImmediateNotifications(command.Job, command.Operation.OperationId);
            }
            catch (Exception ex)
            {
                // Logged here so a failed notification is recorded under its own message and does
                // not reach CloseJob's handler.
                _environment.LogException(command.Job, ex, JobManager.ReportBuildingError, ex.Message);
            }
        }

        #endregion
    }
}
