/*
 * Shows one host job as a row in a list, with a display title and a localized result text. The
 * constructor sets the title to a localized "no data" text. It derives Result from the job's
 * result or, failing that, from its state. Activate hooks OnProgressChanged, plus an optional
 * handler from the caller, to a HostJobWatcher and starts it. Each progress event then rebuilds
 * the title and Result. Desactivate stops the watcher, unhooks both handlers and restores the
 * default title.
 */
using System;
using System.Linq;
using System.Text;
using BranoMex.Entities;
using BranoMex.Entities.Db.System;
using FenlaVio.Context;
using BranoMex.Client;
using FenlaVio.Localization;

namespace FenlaVio.Screens
{
	/// <summary>
	/// Job list item for host list screen.
	/// </summary>
	internal sealed class HostJobListItem
	{
		#region Properties

		public HostJob Job { get; }
		/// <summary>
		/// Read through the watcher's HostJob rather than through Job.
		/// </summary>
		public DateTime Time => Watcher.HostJob.Time;
		/// <summary>
		/// Set by the constructor and refreshed on every progress event, but it can also be set
		/// from outside.
		/// </summary>
		public string Result { get; set; }
		public HostJobWatcher Watcher { get; }

		#endregion

		#region Private Fields

		/// <summary>
		/// ToString returns this localized "no data" text until the first progress event, and again
		/// after Desactivate.
		/// </summary>
		private readonly string _defaultTitle;

		private readonly IGuiContext _guiContext;

		private string _title;

		/// <summary>
		/// Kept so that Desactivate can unsubscribe the same delegate; null when Activate got no
		/// handler.
		/// </summary>
		private EventHandler<ProgressChangedEventArgs> _onProgressChanged;

		#endregion

		#region Ctor

		public HostJobListItem( HostJob hostJob, IGuiContext guiContext)
		{
			Watcher = new HostJobWatcher( guiContext, hostJob );
			Job = hostJob;
			_defaultTitle = guiContext.Tools.GetString( Localization.JobViewScreen.NoDataToBeDisplayed );
			_title = _defaultTitle;

			_guiContext = guiContext;

			Result = GetResult( hostJob );
		}

		/// <summary>
		/// Gives the localized text for Aborted, Completed or Failed. Any other result falls back
		/// to the state text from GetJobState.
		/// </summary>
		private string GetResult( HostJob hostJob )
		{
			switch ( hostJob.Result )
			{
				case JobResult.Aborted:
					return _guiContext.Tools.GetString( JobListScreen.Aborted );
				case JobResult.Completed:
					return _guiContext.Tools.GetString( JobListScreen.Completed );
				case JobResult.Failed:
					return _guiContext.Tools.GetString( JobListScreen.Failed );
				default:
					return GetJobState( hostJob );
			}
		}

		private void OnProgressChanged( object sender, ProgressChangedEventArgs args )
		{
			StringBuilder sb = new StringBuilder();
			// StepNumber is shown plus one, so StepNumber 0 of StepCount 3 on computer PC1 reads
			// "PC1 [1/3]".
			sb.AppendFormat("{0} [{1}/{2}]", args.Progress.Computer, args.Progress.StepNumber + 1, args.Progress.StepCount);

			// An unfinished job gets step name, a dot, percentage and message, e.g. "PC1 [1/3]
			// Copy. (40%) - ok". A finished one gets only the result after the counter.
			if ( args.Progress.State != JobState.Finished )
			{
				if (!string.IsNullOrEmpty(args.Progress.StepName))
				{
					sb.AppendFormat(" {0}", args.Progress.StepName);
				}
				sb.Append(".");

				// A percentage of 0 is left out rather than shown as "(0%)".
				if (args.Progress.StepProgress > 0)
				{
					sb.AppendFormat(" ({0}%)", args.Progress.StepProgress);
				}

				if (!string.IsNullOrEmpty(args.Progress.Message))
				{
					sb.AppendFormat(" - {0}", args.Progress.Message);
				}
			}
			else
			{
				sb.AppendFormat(" {0}", args.Progress.Result);
			}

			_title = sb.ToString();
			// Result is recomputed from the HostJob carried by the event, not from Job.
			Result = GetResult( args.Progress.HostJob );
		}

		#endregion

		#region Public Methods

		public override string ToString()
		{
			return _title;
		}

		/// <summary>
		/// The item's own handler is subscribed before the caller's handler, which is added only
		/// when not null. Watching starts after both are hooked.
		/// </summary>
		public void Activate( EventHandler<ProgressChangedEventArgs> handler )
		{
			_onProgressChanged = handler;
			Watcher.ProgressChanged += OnProgressChanged;
			if ( _onProgressChanged != null )
			{
				Watcher.ProgressChanged += _onProgressChanged;
			}
			Watcher.StartWatch();
		}

		public void Desactivate()
		{
			Watcher.StopWatch();

			if ( _onProgressChanged != null )
			{
				Watcher.ProgressChanged -= _onProgressChanged;
			}
			_onProgressChanged = null;
			Watcher.ProgressChanged -= OnProgressChanged;

			// Progress text from the watched session is discarded, so the row reads "no data"
			// again.
			_title = _defaultTitle;
		}

		public string GetJobState( HostJob hostJob )
		{
			switch (hostJob.State)
			{
				case JobState.Created:
					return _guiContext.Tools.GetString(JobListScreen.Created);
				case JobState.Running:
					return _guiContext.Tools.GetString(JobListScreen.Running);
				default:
					return _guiContext.Tools.GetString(JobListScreen.Finished);
			}
		}

		/// <summary>
		/// Matches Comparison&lt;HostJobListItem&gt;, so it can be passed to List.Sort. The order
		/// comes from Extensions.Compare on the two watchers. A null item throws when its Watcher
		/// is read.
		/// </summary>
		public static int Compare(HostJobListItem x, HostJobListItem y)
		{
			return Extensions.Compare( x.Watcher, y.Watcher );
		}

		#endregion
	}

}
