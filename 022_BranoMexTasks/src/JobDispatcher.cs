/*
 * Manages the lifecycle of server jobs, reading and updating their state in the system database
 * and passing execution to a host-level dispatcher. On start it creates that dispatcher and marks
 * every job still flagged active as Finished/Aborted, cleaning up its host jobs first. Running and
 * aborting a job share one lock: each reloads the job, checks its current state, records the new
 * state, then calls the host dispatcher. Progress queries log server faults and return an empty
 * result instead of throwing.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Dal;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using BranoMex.Entities.Errors;
using BranoMex.Log;
using BranoMex.Tasks.Localization;

#endregion

namespace BranoMex.Tasks
{

    [ServiceId( ServiceId.Task )]
    [Dependency( ServiceId.Synchronization )]
    public sealed class JobDispatcher : ServerService
    {
        #region Fields

        /// <summary>
        /// Serializes RunJob and AbortJob so their reload, check and update of a job's state cannot
        /// interleave. AbortJobs takes it once per job through AbortJob.
        /// </summary>
        private readonly object _syncRoot = new object( );
        private HostJobDispatcher _hostJobDispatcher;

        #endregion

        #region .Ctor

        public JobDispatcher( ServerTools tools )
            : base( tools )
        { }

        #endregion

        #region Initialization

        protected override void OnStart( )
        {
            base.OnStart( );

            // Must exist before CleanUpHungJobs, which calls into it.
            _hostJobDispatcher = new HostJobDispatcher( );

            CleanUpHungJobs( );
        }

        #endregion

        #region Methods

        private void CleanUpHungJobs( )
        {
            var jobs = GetActiveJobs( ).ToList( );

            // When Server restarts, Clean Up all active jobs
            foreach( Job job in jobs )
            {
                Environment.Log( job, LogEntryType.Warning, JobManager.CleaningUpHungJob, job );
                _hostJobDispatcher.CleanUpHungHostJobs( job );
                job.SetState( JobState.Finished, JobResult.Aborted, Environment );
            }

            // Clean up any running host jobs
            _hostJobDispatcher.CleanUpHostJobs( Environment );
        }

        private static Job GetJob( long jobId )
        {
            // A missing id becomes a server error, so callers never receive null.
            Job job = Environment.DalService.SystemDbExecutor.Execute( e => e.GetItem<Job>( j => j.JobId == jobId ) );
            if( job == null )
                throw Environment.BuildServerErrorException( JobManager.JobNotFound, jobId );
            return job;
        }

        internal void RunJob( long jobId, Action<HostJobExecutionContext> contextInitializer )
        {
            lock( _syncRoot )
            {
                //Obtener el Job
                Job job = GetJob( jobId );

                // Verify that the job is not already started
                if( job.State != JobState.Queued )
                    throw Environment.BuildAndLogServerErrorException( job, JobManager.JobHasAlreadyBeenStarted, job );

                // The state is written before host jobs start, so a second RunJob for the same id
                // sees Running and throws.
                job.SetState( JobState.Running, JobResult.Success, Environment );

                _hostJobDispatcher.StartJob( job, contextInitializer );
            }
        }

        public void AbortJob( long jobId )
        {
            lock( _syncRoot )
            {
                Job job = GetJob( jobId );

                if( job.State != JobState.Running )
                    throw Environment.BuildAndLogServerErrorException( job, JobManager.JobIsNotRunning, job );

                // The job is recorded as Finished/Aborted before its host jobs are told to abort.
                job.SetState( JobState.Finished, JobResult.Aborted, Environment );

                _hostJobDispatcher.AbortJob( job );
            }
        }

        public void AbortHostJob( HostJob hostJob )
        {
            _hostJobDispatcher.AbortHostJob( hostJob.HostJobId );
        }

        public HostJobProgress GetHostJobProgress( HostJob hostJob )
        {
            // Returned unchanged if the host dispatcher throws FaultException<ServerError>. Any
            // other exception propagates.
            HostJobProgress progress = new HostJobProgress( );
            try
            {
                progress = _hostJobDispatcher.GetHostJobProgress( hostJob.HostJobId );
            }
            catch( FaultException<ServerError> e )
            { Environment.ApplicationTools.LogException( e ); }
            return progress;
        }

        public static int GetActiveJobCount( )
        {
            // Counts distinct JobIds among running host jobs. For example, running host jobs
            // belonging to jobs 5, 5 and 8 give 2.
            return
                Environment.DalService.SystemDbExecutor.Execute(
                    dbManager =>
                    dbManager.GetItemList<HostJob>( j => j.State == JobState.Running )
                             .GroupBy( @_ => @_.JobId )
                             .Count( ) );
        }

        public void AbortJobs( )
        {
            // The list is copied first because AbortJob changes job state while the loop runs. An
            // active job that is not Running is skipped, since AbortJob would throw for it.
            var jobs = GetActiveJobs( ).ToList( );
            foreach( Job job in jobs )
            {
                if( job.State != JobState.Running )
                    continue;
                AbortJob( job.JobId );
            }
        }

        static IEnumerable<Job> GetActiveJobs( )
        {
            var jobs =
                Environment.DalService.SystemDbExecutor.Execute(
                    e => e.GetItemList<Job>( j => j.IsActive == true )
                );
            // Returns a materialized list, so callers iterate a fixed snapshot rather than a
            // deferred query.
            return jobs.ToList();
        }

        #endregion

        private static IServerEnvironment Environment
        {
            get
            {
                // Resolved on every access instead of cached. It is static, so the static helpers
                // can use it too.
                return ServiceDispatcher.GetService<IServerEnvironment>( );
            }
        }
    }
}
