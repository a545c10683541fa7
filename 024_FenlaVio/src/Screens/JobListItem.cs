/*
 * Wraps one Job for the job list screen and turns it into display strings through a shared
 * JobListItemLocalizator. No text is cached; every property read recomputes it.
 */
using System;
using BranoMex.Entities.Db.System;
using FenlaVio.Localization;
using BranoMex.Entities;

namespace FenlaVio.Screens
{
	/// <summary>
	/// Job list item for job list screen.
	/// </summary>
	internal sealed class JobListItem
	{
		#region Properties

		public Job Job { get; }
		public DateTime Time => Job.Time;
		/// <summary>
		/// Gives the same text as ToString. Each read fills the localized format with activeness,
		/// name, computer count and group count. The last three are fetched through the proxy
		/// executor every time.
		/// </summary>
		public string Description => string.Format(_localizator.Format,
			_localizator.GetJobActiveness(Job), 
			_localizator.GetJobName(Job),
			_localizator.GetJobComputerCount(Job),
			_localizator.GetJobComputerGroupCount(Job)
		);
		/// <summary>
		/// Both are mapped on each read from the job's enums.
		/// </summary>
		public string State => _localizator.GetJobState( Job );
		public string Result => _localizator.GetJobResult(Job);

		#endregion

		#region Private Fields

		private readonly JobListItemLocalizator _localizator;

		#endregion

		#region Ctor

		public JobListItem( JobListItemLocalizator localizator, Job job )
		{
			_localizator = localizator;
			Job = job;
		}
		#endregion

		#region Public Methods

		public override string ToString()
		{
			return string.Format(_localizator.Format,
				_localizator.GetJobActiveness(Job),
				_localizator.GetJobName(Job),
				_localizator.GetJobComputerCount(Job),
				_localizator.GetJobComputerGroupCount(Job)
			);
		}

		#endregion
	}
}
