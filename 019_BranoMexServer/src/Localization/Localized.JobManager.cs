/*
 * Holds the message texts for running jobs: start, failure and completion, per-step progress, job
 * lookup and state changes, report building, closing, and cleaning up hung jobs. Unlike the
 * task-level files, none of these texts opens with the HostJob[{0}] prefix, and the first argument
 * fills {0} wherever it appears. Each entry's Section is tied by nameof to this class name, so
 * renaming the class changes the Section of every entry.
 */
using BranoMex.Common;
using BranoMex.Localization;

namespace BranoMex.Server.Localization
{
	public static class JobManager
	{
		public static readonly LocalString JobStarted = new LocalString
		{
			Key = "JobStarted",
			DefaultValue = "{0} on '{1}' started",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// Three slots; {2} holds the error text placed after "due to error:".
		/// </summary>
		public static readonly LocalString JobFailed = new LocalString
		{
			Key = "JobFailed",
			DefaultValue = "{0} on '{1}' failed due to error: {2}",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// JobFailedDetails, UnableToConnect and UnableToConnectComputerDoesntRespond have no
		/// placeholders, so they can be shown without arguments.
		/// </summary>
		public static readonly LocalString JobFailedDetails = new LocalString
		{
			Key = "JobFailedDetails",
			DefaultValue = "The credentials may be incorrect. Please recheck your login and password.",
			Section = nameof(JobManager)
		};

		public static readonly LocalString UnableToConnect = new LocalString
		{
			Key = "UnableToConnect",
			DefaultValue = "Unable to establish a connection with the computer. Check the requirements needed to perform the action on your operating system.",
			Section = nameof(JobManager)
		};

		public static readonly LocalString UnableToConnectComputerDoesntRespond = new LocalString
		{
			Key = "UnableToConnectComputerDoesntRespond",
			DefaultValue = "Unable to establish a connection because the remote computer doesn't respond.",
			Section = nameof(JobManager)
		};

		public static readonly LocalString JobCompleted = new LocalString
		{
			Key = "JobCompleted",
			DefaultValue = "{0} on '{1}' completed",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// The four step texts share the "{0}: step {1}" shape and differ only in the final word:
		/// started, finished, skipped or pre-validation failed.
		/// </summary>
		public static readonly LocalString OperationStepStarted = new LocalString
		{
			Key = "OperationStepStarted",
			DefaultValue = "{0}: step {1} started",
			Section = nameof(JobManager)
		};

		public static readonly LocalString OperationStepFinished = new LocalString
		{
			Key = "OperationStepFinished",
			DefaultValue = "{0}: step {1} finished",
			Section = nameof(JobManager)
		};

		public static readonly LocalString OperationStepSkipped = new LocalString
		{
			Key = "OperationStepSkipped",
			DefaultValue = "{0}: step {1} skipped",
			Section = nameof(JobManager)
		};

		public static readonly LocalString OperationPreValidationFailed = new LocalString
		{
			Key = "OperationPreValidationFailed",
			DefaultValue = "{0}: step {1} pre-validation failed",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// {0} is placed inside quotes after "Job id".
		/// </summary>
		public static readonly LocalString JobNotFound = new LocalString
		{
			Key = "JobNotFound",
			DefaultValue = "Job id '{0}' was not found",
			Section = nameof(JobManager)
		};

		public static readonly LocalString JobHasAlreadyBeenStarted = new LocalString
		{
			Key = "JobHasAlreadyBeenStarted",
			DefaultValue = "{0} has already been started",
			Section = nameof(JobManager)
		};

		public static readonly LocalString JobIsNotRunning = new LocalString
		{
			Key = "JobIsNotRunning",
			DefaultValue = "{0} is not running",
			Section = nameof(JobManager)
		};	

		/// <summary>
		/// One slot, shown inside square brackets after the text.
		/// </summary>
		public static readonly LocalString CannotSetCreatedStateToCreatedJob = new LocalString
		{
			Key = "CannotSetCreatedStateToCreatedJob",
			DefaultValue = "Unable to set CREATED state to already created job [{0}]",
			Section = nameof(JobManager)
		};
		
		public static readonly LocalString CannotChangeJobState = new LocalString
		{
			Key = "CannotChangeJobState",
			DefaultValue = "Unable to change {0} state from {1} to {1}",
			Section = nameof(JobManager)
		};

		public static readonly LocalString ComputerAlreadyRegisteredForThisJob = new LocalString
		{
			Key = "ComputerAlreadyRegisteredForThisJob",
			DefaultValue = "{0} is already registered for this  job",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// One slot, {0}, which holds the error placed after "error:".
		/// </summary>
		public static readonly LocalString ReportBuildingError = new LocalString
		{
			Key = "ReportBuildingError",
			DefaultValue = "Job report building error: {0}",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// ClosingJob and ClosingJobError both name the item in {0}; only the error form adds a
		/// second slot, {1}.
		/// </summary>
		public static readonly LocalString ClosingJob = new LocalString
		{
			Key = "ClosingJob",
			DefaultValue = "Closing {0} ...",
			Section = nameof(JobManager)
		};

		public static readonly LocalString ClosingJobError = new LocalString
		{
			Key = "ClosingJobError",
			DefaultValue = "Closing {0} error: {1}",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// Two slots; the message in {1} follows "the following message:".
		/// </summary>
		public static readonly LocalString HostJobFailed = new LocalString
		{
			Key = "HostJobFailed",
			DefaultValue = "{0} failed with the following message: {1}",
			Section = nameof(JobManager)
		};

		/// <summary>
		/// CleaningUpHungJob and CleaningUpHungHostJob each take one slot; the second reads
		/// "Cleaning up jobs on {0}".
		/// </summary>
		public static readonly LocalString CleaningUpHungJob = new LocalString
		{
			Key = "CleaningUpHungJob",
			DefaultValue = "Cleaning up {0}",
			Section = nameof(JobManager)
		};

		public static readonly LocalString CleaningUpHungHostJob = new LocalString
		{
			Key = "CleaningUpHungHostJob",
			DefaultValue = "Cleaning up jobs on {0}",
			Section = nameof(JobManager)
		};
	}
}
