/*
 * Holds the scheduled scans and the game-mode switch; both setters store the value and set
 * IsChanged to true on every assignment, whether or not the value differs.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// The list of scheduled scans. The list is stored under the element name Scan, and a null list
	/// (written as nil) means unset.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class ScheduledScansSettings : BaseGroupSettings
	{
		private List<ScheduledScanSettings> _scheduledScans;
		/// <summary>
		/// Three states: null, false and true; null is the start value.
		/// </summary>
		private bool? _disableScansGameMode;

		[DisplayNameLocalized(typeof(ScheduleScanSettings), "ScheduledScans")]
		[DescriptionLocalized(typeof(ScheduleScanSettings), "ScheduledScansDescription")]
		[XmlArray(ElementName = "Scan", IsNullable = true)]
		[EditorControl(EditorType.ScanSchedule)]
		public List<ScheduledScanSettings> ScheduledScans
		{
			// The setter keeps the list reference itself, so adding or removing scans in the held
			// list does not set IsChanged; only assigning a list does.
			get { return _scheduledScans; }
			set
			{
				_scheduledScans = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(ScheduleScanSettings), "DisableScansGameMode")]
		[DescriptionLocalized(typeof(ScheduleScanSettings), "DisableScansGameModeDescription")]
		public bool? DisableScansGameMode
		{
			get { return _disableScansGameMode; }
			set
			{
				_disableScansGameMode = value;
				IsChanged = true;
			}
		}
	}
}
