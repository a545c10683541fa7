/*
 * Holds everything one host-job run needs: the host job, its parent job, operation, target
 * computer, server environment and a per-run Map for data. The environment is resolved from
 * ServiceDispatcher when the context is built, and each context gets its own lock object for
 * host-job state changes. The identification, skip-predicate and handle properties are settable,
 * so the caller fills them in after construction.
 */
using System;
using BranoMex.Common;
using BranoMex.Contracts;
using BranoMex.Contracts.Server.Services;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;

namespace BranoMex.Tasks
{
	public sealed class HostJobExecutionContext
	{
		private readonly HostJob _hostJob;
		private readonly Computer _computer;
		private readonly Operation _operation;
		private readonly IServerEnvironment _environment;
		private readonly Job _job;
		private readonly Map _data;
		/// <summary>
		/// A new object per context, passed to HostJob.SetState, so state changes for this run are
		/// serialised between the executing thread and Stop.
		/// </summary>
		private readonly object _hostChangeStateSyncRoot;
		private readonly IApplicationTools _tools;

		public HostJobExecutionContext(HostJob hostJob, Operation operation, Job job, Computer computer)
		{
			_environment = ServiceDispatcher.GetService<IServerEnvironment>();
			_tools = _environment.ApplicationTools;
			_hostChangeStateSyncRoot = new object();
			_hostJob = hostJob;
			_computer = computer;
			_operation = operation;
			_job = job;
			// Starts empty for each run and is shared with every step that receives this context.
			_data = new Map();
		}

		public object HostChangeStateSyncRoot
		{
			get
			{
				return _hostChangeStateSyncRoot;
			}
		}

		public HostJob HostJob
		{
			get
			{
				return _hostJob;
			}
		}

		public Map Data
		{
			get
			{
				return _data;
			}
		}

		public IServerEnvironment Environment
		{
			get
			{
				return _environment;
			}
		}

		public Computer Computer
		{
			get
			{
				return _computer;
			}
		}

		public Job Job
		{
			get
			{
				return _job;
			}
		}

		public Operation Operation
		{
			get
			{
				return _operation;
			}
		}

		public Identification ServerIdentification { get; set; }

		public Identification NetworkIdentification { get; set; }

		public Func<bool> SkipStepPredicate { get; set; }


		public IApplicationTools Tools
		{
			get
			{
				return _tools;
			}
		}

		/// <summary>
		/// Holds an arbitrary object; nothing in this class reads it.
		/// </summary>
		public object ScanFinishedHandleObject{ get; set; }
	}
}
