using System;

namespace BranoMex.Contracts.Tasks
{
	/// <summary>
	/// Where a file synchronization keeps its last check time, and for which application it runs.
	/// </summary>
	public interface ISynchronizationSettingsProvider
	{
		void SetLastCheckTime(DateTime time);

		/// <summary>
		/// Persists the values set before.
		/// </summary>
		void Save();

		ApplicationShortName GetApplicationShortName();
	}
}
