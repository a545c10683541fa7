/*
 * Starts, aborts and reports on jobs stored in the system database, and hands their host-level
 * work to a HostJobDispatcher. On start it creates that dispatcher, then marks each job still
 * flagged active as Finished and Aborted after cleaning up its host jobs. RunJob and AbortJob
 * share one lock, so a job's state check and state change cannot interleave with another start or
 * abort on this service. TaskDispatcher calls RunJob right after it creates a job.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BranoMex.Contracts.Dal;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Server.Localization;
using BranoMex.Entities.Errors;
using BranoMex.Log;

namespace BranoMex.Server.Tasks
{
    [ServiceId(ServiceId.JobDispatcher)]
    [Dependency(ServiceId.ConfigurationManager)]
    public sealed class JobDispatcher : ServerService
    {
        #region Fields

        /// <summary>
        /// Created in OnStart; the other members use it, so they rely on the service having
        /// started.
        /// </summary>
        private HostJobDispatcher _hostJobDispatcher;
        private readonly object _syncRoot = new object();

        #endregion

        #region Constructors

        public JobDispatcher(ServerTools tools)
            : base(tools)
        {

        }

        #endregion

        #region Methods

        protected override void OnStart()
        {
            base.OnStart();
            
            _hostJobDispatcher = new HostJobDispatcher();
            // Runs after the dispatcher is created, because cleanup goes through it.
            CleanUpHungJobs();
        }

        private void CleanUpHungJobs()
        {
            // Each active job gets a warning, has its host jobs cleaned up and is marked Finished
            // and Aborted. After the loop, host jobs are cleaned up across the environment.
            foreach (var job in GetActiveJobs().ToList())
            {
                Tools.Log(job, LogEntryType.Warn, JobManager.CleaningUpHungJob, job);

                _hostJobDispatcher.CleanUpHungHostJobs(job);

                Extensions.SetState(job, JobState.Finished, JobResult.Aborted, Environment);
            }

            _hostJobDispatcher.CleanUpHostJobs(Environment);
        }

        /// <summary>
        /// Loads a job by id and throws a server error when it is missing, so callers never receive
        /// null.
        /// </summary>
        private static Job GetJob(long jobId)
        {
            var job = Environment.DalService.SystemDbExecutor.Execute(c => c.FirstOrDefault<Job>(j => j.JobId == jobId));

            if (job == null)
            {
                throw Extensions.BuildServerErrorException(Environment, JobManager.JobNotFound, jobId);
            }

            return job;
        }

        /// <summary>
        /// Only a job in state Created can start, so a second call for the same id finds it Running
        /// and throws. The state is saved as Running before the host dispatcher starts the job.
        /// </summary>
        internal void RunJob(long jobId, Action<HostJobExecutionContext> contextInitializer)
        {
            lock (_syncRoot)
            {
                var job = GetJob(jobId);

                if (job.State != JobState.Created)
                {
                    throw Extensions.BuildAndLogServerErrorException(Environment, job, JobManager.JobHasAlreadyBeenStarted, job);
                }

                Extensions.SetState(job, JobState.Running, JobResult.Unknown, Environment);
                _hostJobDispatcher.StartJob(job, contextInitializer);
            }
        }

        /// <summary>
        /// Only a Running job can be aborted. It is marked Finished and Aborted before its host
        /// jobs are told to stop, so a repeated abort for the same id throws.
        /// </summary>
        public void AbortJob(long jobId)
        {
            lock (_syncRoot)
            {
                var job = GetJob(jobId);

                if (job.State != JobState.Running)
                {
                    throw Extensions.BuildAndLogServerErrorException(Environment, job, JobManager.JobIsNotRunning, job);
                }

                Extensions.SetState(job, JobState.Finished, JobResult.Aborted, Environment);

                _hostJobDispatcher.AbortJob(job);
            }
        }

        /// <summary>
        /// Not taken under the lock; only the host job's id is passed on.
        /// </summary>
        public void AbortHostJob(HostJob hostJob)
        {
            _hostJobDispatcher.AbortHostJob(hostJob.HostJobId);
        }

        /// <summary>
        /// A ServerError fault is logged and an empty progress is returned; other exceptions
        /// propagate.
        /// </summary>
        public HostJobProgress GetHostJobProgress(HostJob hostJob)
        {
            var progress = new HostJobProgress();

            try
            {
                progress = _hostJobDispatcher.GetHostJobProgress(hostJob.HostJobId);
            }
            catch (FaultException<ServerError> ex)
            {
                Environment.Tools.LogException(ex);
            }

            return progress;
        }

        /// <summary>
        /// Counts distinct jobs that have at least one Running host job, not the host jobs
        /// themselves. Running host jobs of jobs 5, 5 and 7 give a count of 2.
        /// </summary>
        public static int GetActiveJobCount()
        {
            return Environment.DalService.SystemDbExecutor.Execute(dbManager => dbManager.GetItemList<HostJob>(j => j.State == JobState.Running)
                                                                                          .GroupBy(c => c.JobId)
                                                                                          .Count());
        }

        public void AbortJobs()
        {
            // ToList takes a snapshot first, because AbortJob changes the IsActive state that the
            // query filters on. Jobs that are not Running are skipped, because AbortJob would
            // throw for them.
            foreach (var job in GetActiveJobs().ToList())
            {
                if (job.State != JobState.Running)
                {
                    continue;
                }

                AbortJob(job.JobId);
            }
        }

        private static IEnumerable<Job> GetActiveJobs()
        {
            return Environment.DalService.SystemDbExecutor.Execute(c => c.GetItemList<Job>(j => j.IsActive == JobActiveness.Active));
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
        #endregion
    }
}
