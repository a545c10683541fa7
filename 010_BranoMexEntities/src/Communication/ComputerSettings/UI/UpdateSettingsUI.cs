using System;
using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings.UI
{
	/// <summary>
	/// The update options the console edits: the automatic update schedule, shown as one Frequency
	/// text, the feed and the game mode option. The proxy options are in AdvancedSettingsUI.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class UpdateSettingsUI : BaseGroupSettings
	{
		/// <summary>
		/// The six schedule fields are hidden from the grid and are edited only through Frequency.
		/// </summary>
		private bool? _enableAutomaticUpdates;
		private int? _runAtType;
		private DateTime? _runAtTime;
		private int? _intervalHour;
		private int? _intervalMin;
		private DateTime? _intervalStart;
		private DateTime? _intervalEnd;
		private int? _updateFeedType;
		private bool? _disableUpdateGameMode;

		[DisplayNameLocalized(typeof(Localization.AutomaticUpdatesSettings), "EnableAutomaticUpdates")]
		[DescriptionLocalized(typeof(Localization.AutomaticUpdatesSettings), "EnableAutomaticUpdatesDescription")]
		[SlaveProperties(nameof(Frequency))]
		public bool? EnableAutomaticUpdates
		{
			get { return _enableAutomaticUpdates; }
			set
			{
				_enableAutomaticUpdates = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public int? RunAtType
		{
			get { return _runAtType; }
			set
			{
				_runAtType = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public DateTime? RunAtTime
		{
			get { return _runAtTime; }
			set
			{
				_runAtTime = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public int? IntervalHour
		{
			get { return _intervalHour; }
			set
			{
				_intervalHour = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public int? IntervalMin
		{
			get { return _intervalMin; }
			set
			{
				_intervalMin = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public DateTime? IntervalStart
		{
			get { return _intervalStart; }
			set
			{
				_intervalStart = value;
				IsChanged = true;
			}
		}

		[Browsable(false)]
		public DateTime? IntervalEnd
		{
			get { return _intervalEnd; }
			set
			{
				_intervalEnd = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "UpdateFeedType")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "UpdateFeedTypeDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? UpdateFeedType
		{
			get { return _updateFeedType; }
			set
			{
				_updateFeedType = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.UpdateSettings), "DisableUpdateGameMode")]
		[DescriptionLocalized(typeof(Localization.UpdateSettings), "DisableUpdateGameModeDescription")]
		public bool? DisableUpdateGameMode
		{
			get { return _disableUpdateGameMode; }
			set
			{
				_disableUpdateGameMode = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// The schedule as text, in the layout UpdateSettings2.Frequency writes and parses, e.g.
		/// "Once a day at 3:00 PM" or "Every 2h between 8:00 AM and 6:00 PM". Reading fills missing
		/// schedule parts with defaults, as UpdateSettings2 does.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.AutomaticUpdatesSettings), "Frequency")]
		[DescriptionLocalized(typeof(Localization.AutomaticUpdatesSettings), "FrequencyDescription")]
		[EditorControl(EditorType.UpdateSchedule)]
		public string Frequency
		{
			// Reading also writes the six schedule fields back, with the defaults UpdateSettings2
			// filled in. So merely showing Frequency sets IsChanged.
			get
			{
				var schedule = GetSchedule();
				var frequency = schedule.Frequency;
				SetSchedule(schedule);
				return frequency;
			}
			set
			{
				// Parsing starts from the current fields, and whatever the parse leaves untouched
				// is written back as it was.
				var schedule = GetSchedule();
				schedule.Frequency = value;
				SetSchedule(schedule);
			}
		}

		/// <summary>
		/// A throwaway UpdateSettings2 holds the text layout and its parsing, so getter and setter
		/// share one implementation.
		/// </summary>
		private UpdateSettings2 GetSchedule()
		{
			return new UpdateSettings2
			{
				RunAtType = RunAtType, RunAtTime = RunAtTime, IntervalHour = IntervalHour, IntervalMin = IntervalMin,
				IntervalStart = IntervalStart, IntervalEnd = IntervalEnd
			};
		}

		/// <summary>
		/// Each assignment goes through a setter, so IsChanged is set even when no value differs.
		/// </summary>
		private void SetSchedule(UpdateSettings2 schedule)
		{
			RunAtType = schedule.RunAtType;
			RunAtTime = schedule.RunAtTime;
			IntervalHour = schedule.IntervalHour;
			IntervalMin = schedule.IntervalMin;
			IntervalStart = schedule.IntervalStart;
			IntervalEnd = schedule.IntervalEnd;
		}

	}
}
