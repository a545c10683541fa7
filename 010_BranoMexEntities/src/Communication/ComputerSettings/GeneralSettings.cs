using System.Collections.Generic;
using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// The general group; each nullable value means unset when it is null.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class GeneralSettings : BaseGroupSettings
	{
		/// <summary>
		/// Null means unset; setting any property, even to null or to its current value, sets
		/// IsChanged. The names and types match those in AdvancedSettingsUI one for one.
		/// </summary>
		private bool? _enableRealTime;
		private bool? _enableCaptchaProtection;
		private bool? _activeSelfProtection;
		private bool? _activeExplorerIntegration;
		private bool? _activeWSCIntegration;
		/// <summary>
		/// Any int or null is accepted; nothing here limits it to the values the combo box offers.
		/// </summary>
		private int? _quarantianeRescanType;
		private bool? _activeMemoryUsage;
		private string _language;

		/// <summary>
		/// Localization.GeneralSettings is written in full because the bare name GeneralSettings
		/// resolves to this class.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "EnableRealTime")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "EnableRealTimeDescription")]
		public bool? EnableRealTime
		{
			get { return _enableRealTime; }
			set
			{
				_enableRealTime = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "EnableCaptchaProtection")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "EnableCaptchaProtectionDescription")]
		public bool? EnableCaptchaProtection
		{
			get { return _enableCaptchaProtection; }
			set
			{
				_enableCaptchaProtection = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveSelfProtection")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveSelfProtectionDescription")]
		public bool? ActiveSelfProtection
		{
			get { return _activeSelfProtection; }
			set
			{
				_activeSelfProtection = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveExplorerIntegration")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveExplorerIntegrationDescription")]
		public bool? ActiveExplorerIntegration
		{
			get { return _activeExplorerIntegration; }
			set
			{
				_activeExplorerIntegration = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveWSCIntegration")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveWSCIntegrationDescription")]
		public bool? ActiveWSCIntegration
		{
			get { return _activeWSCIntegration; }
			set
			{
				_activeWSCIntegration = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "QuarantianeRescanType")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "QuarantianeRescanTypeDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? QuarantianeRescanType
		{
			get { return _quarantianeRescanType; }
			set
			{
				_quarantianeRescanType = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "ActiveMemoryUsage")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "ActiveMemoryUsageDescription")]
		public bool? ActiveMemoryUsage
		{
			get { return _activeMemoryUsage; }
			set
			{
				_activeMemoryUsage = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Language is a free string; nothing here checks it against the combo box choices.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.GeneralSettings), "Language")]
		[DescriptionLocalized(typeof(Localization.GeneralSettings), "LanguageDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public string Language
		{
			get { return _language; }
			set
			{
				_language = value;
				IsChanged = true;
			}
		}
	}
}
