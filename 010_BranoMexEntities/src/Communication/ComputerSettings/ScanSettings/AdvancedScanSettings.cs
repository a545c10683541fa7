/*
 * Holds six scan options as private fields behind properties; every setter stores the value and
 * sets IsChanged to true even when it equals the old value, so any assignment marks the settings
 * as changed.
 */
using System;

namespace BranoMex.Entities.Communication.ComputerSettings.ScanSettings
{
	/// <summary>
	/// What a scheduled scan does around its run: update first, run silently, catch up a missed
	/// run, its priority and what happens on completion.
	/// </summary>
	[Serializable]
	public class AdvancedScanSettings : BaseGroupSettings
	{
		private bool _updateBeforeScan;
		private bool _scanSilently;
		private bool _runMissedScan;
		private bool _detectPUPs;
		/// <summary>
		/// Starts at the enum's 0 value.
		/// </summary>
		private ScanPerformanceMode _performanceMode;
		private ScanComletionSettings _completionSettings;

		public bool UpdateBeforeScan
		{
			get { return _updateBeforeScan; }
			set
			{
				_updateBeforeScan = value;
				IsChanged = true;
			}
		}

		public bool ScanSilently
		{
			get { return _scanSilently; }
			set
			{
				_scanSilently = value;
				IsChanged = true;
			}
		}

		public bool RunMissedScan
		{
			get { return _runMissedScan; }
			set
			{
				_runMissedScan = value;
				IsChanged = true;
			}
		}

		public bool DetectPUPs
		{
			get { return _detectPUPs; }
			set
			{
				_detectPUPs = value;
				IsChanged = true;
			}
		}

		public ScanPerformanceMode PerformanceMode
		{
			get { return _performanceMode; }
			set
			{
				_performanceMode = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// The setter keeps the reference it is given, so changing members of the held object later
		/// does not pass through here and does not set IsChanged.
		/// </summary>
		public ScanComletionSettings CompletionSettings
		{
			get { return _completionSettings; }
			set
			{
				_completionSettings = value;
				IsChanged = true;
			}
		}
	}
}
