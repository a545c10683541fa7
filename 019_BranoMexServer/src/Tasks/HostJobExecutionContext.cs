/*
 * Holds everything one host job needs while it runs: the host job row, its job, operation and
 * target computer, the server environment and tools, and a Data map shared between the executor
 * and progress queries, which read "Location" and "StepProgress" from it. One context is built per
 * host job in StartJob, where an optional initializer may fill the settable properties, which stay
 * null until set. HostChangeStateSyncRoot is a lock object private to this host job.
 */
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using System;

namespace BranoMex.Server.Tasks
{
    public sealed class HostJobExecutionContext
    {
        private readonly HostJob _hostJob;
        private readonly Computer _computer;
        private readonly Operation _operation;
        private readonly IServerEnvironment _environment;
        private readonly Job _job;
        /// <summary>
        /// Key-value bag written while the host job runs and read by
        /// HostJobDispatcher.GetHostJobProgress.
        /// </summary>
        private readonly Map _data;
        private readonly object _hostChangeStateSyncRoot;
        private readonly ServerTools _tools;

        public HostJobExecutionContext(HostJob hostJob, Operation operation, Job job, Computer computer)
        {
            _environment = ServiceDispatcher.GetService<IServerEnvironment>();
            _tools = _environment.Tools;
            _hostChangeStateSyncRoot = new Object();
            _hostJob = hostJob;
            _computer = computer;
            _operation = operation;
            _job = job;
            _data = new Map();
        }

        public Object HostChangeStateSyncRoot { get { return _hostChangeStateSyncRoot; } }

        public HostJob HostJob
        {
            get { return _hostJob; }
        }

        public Map Data
        {
            get { return _data; }
        }

        public IServerEnvironment Environment
        {
            get { return _environment; }
        }

        public Computer Computer
        {
            get { return _computer; }
        }

        public Job Job
        {
            get { return _job; }
        }

        public Operation Operation
        {
            get { return _operation; }
        }

        public Identification ServerIdentification { get; set; }

        public Identification NetworkIdentification { get; set; }

        public Func<bool> SkipStepPredicate { get; set; }

        public IApplicationTools Tools { get { return _tools; } }

        public object ScanFinishedHandleObject { get; set; }
    }
}
