/*
 * Turns Job fields into localized strings for JobListItem. The display format is fetched once, in
 * the constructor. Names and computer counts go through the context's proxy executor on every
 * call. State, result and activeness map enum values onto localized texts without a proxy call.
 */
using FenlaVio.Context;
using FenlaVio.Localization;
using BranoMex.Entities.Db.System;

namespace FenlaVio.Screens
{
	/// <summary>
	/// Localizes the elements of the job list item.
	/// </summary>
	internal sealed class JobListItemLocalizator
	{
		#region Properties

		/// <summary>
		/// A composite format whose placeholders {0} to {3} receive activeness, name, computer
		/// count and group count, in the order JobListItem passes them.
		/// </summary>
		public string Format { get; }

		#endregion

		#region Private Fields

		private readonly IGuiContext _context;

		#endregion

		#region Ctor


		public JobListItemLocalizator( IGuiContext context )
		{
			_context = context;
			Format = context.Tools.GetString(JobListScreen.JobListItemDisplayFormat);
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Each call goes through the proxy executor; none of the results is cached.
		/// </summary>
		public int GetJobComputerCount(Job job)
		{
			return _context.Proxy.Executor.Execute(
				a => a.GetJobComputerCount(job)
				);
		}

		public int GetJobComputerGroupCount(Job job)
		{
			return _context.Proxy.Executor.Execute(
				a => a.GetJobComputerGroupCount(job)
				);
		}

		public string GetJobName(Job job)
		{
			return _context.Proxy.Executor.Execute(
				a => a.GetJobName(job)
				);
		}

		/// <summary>
		/// Any state other than Created or Running shows as Finished.
		/// </summary>
		public string GetJobState(Job job)
		{
			switch (job.State)
			{
				case JobState.Created:
					return _context.Tools.GetString(JobListScreen.Created);
				case JobState.Running:
					return _context.Tools.GetString(JobListScreen.Running);
				default:
					return _context.Tools.GetString(JobListScreen.Finished);
			}
		}

		public string GetJobActiveness(Job job)
		{
			// Any value other than Active shows as Inactive.
			return job.IsActive == JobActiveness.Active ? _context.Tools.GetString(JobListScreen.Active) : _context.Tools.GetString(JobListScreen.Inactive);
		}

		/// <summary>
		/// Results other than Aborted, Completed and Failed show as Unknown. HostJobListItem falls
		/// back to the state text instead.
		/// </summary>
		public string GetJobResult(Job job)
		{
			switch (job.Result)
			{
				case JobResult.Aborted:
					return _context.Tools.GetString(JobListScreen.Aborted);
				case JobResult.Completed:
					return _context.Tools.GetString(JobListScreen.Completed);
				case JobResult.Failed:
					return _context.Tools.GetString(JobListScreen.Failed);
				default:
					return _context.Tools.GetString(JobListScreen.Unknown);
			}
		}

		#endregion
	}
}
