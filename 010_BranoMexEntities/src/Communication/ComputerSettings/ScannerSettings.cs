using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;
using BranoMex.Entities.Communication.ComputerSettings.ScanSettings;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// The on-demand scanner group.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class ScannerSettings : BaseGroupSettings
	{
		/// <summary>
		/// DetectPUPs here and DetectPups in CustomScanParameters differ in casing and are separate
		/// values.
		/// </summary>
		private bool? _detectPUPs;
		/// <summary>
		/// Null means unset; an enum property also accepts any int cast to its type.
		/// </summary>
		private ScanPerformanceMode? _scanPerformance;
		private OnScanCompletionMode? _scanCompletionMode;
		private bool? _detectRegistryPoliciesSettings;

		/// <summary>
		/// Qualified with Localization because the bare name ScannerSettings is this class.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.ScannerSettings), "DetectPUPs")]
		[DescriptionLocalized(typeof(Localization.ScannerSettings), "DetectPUPsDescription")]
		public bool? DetectPUPs
		{
			get { return _detectPUPs; }
			set
			{
				_detectPUPs = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.ScannerSettings), "ScanPerformance")]
		[DescriptionLocalized(typeof(Localization.ScannerSettings), "ScanPerformanceDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public ScanPerformanceMode? ScanPerformance
		{
			get { return _scanPerformance; }
			set
			{
				_scanPerformance = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.ScannerSettings), "ScanComletionSettings")]
		[DescriptionLocalized(typeof(Localization.ScannerSettings), "ScanComletionSettingsDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public OnScanCompletionMode? ScanCompletionMode
		{
			get { return _scanCompletionMode; }
			set
			{
				_scanCompletionMode = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// The localization keys are DetectRegistry, not the property name.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.ScannerSettings), "DetectRegistry")]
		[DescriptionLocalized(typeof(Localization.ScannerSettings), "DetectRegistryDescription")]
		public bool? DetectRegistryPoliciesSettings
		{
			get { return _detectRegistryPoliciesSettings; }
			set
			{
				_detectRegistryPoliciesSettings = value;
				IsChanged = true;
			}
		}
	}
}
