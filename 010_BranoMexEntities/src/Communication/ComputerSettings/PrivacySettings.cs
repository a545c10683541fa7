using System.ComponentModel;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// The privacy group: what the computer submits and how it uses reputation lookups.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class PrivacySettings : BaseGroupSettings
	{
		/// <summary>
		/// Null means unset. These six properties appear again, with the same names and
		/// localization keys, in AdvancedSettingsUI.
		/// </summary>
		private bool? _submitCrashReports;
		private bool? _submitDetectedMalware;
		private bool? _submitHostRules;
		private bool? _lookupReputation;
		private bool? _allowProgramGoodReputation;
		private bool? _quarantineProgramBadReputation;

		/// <summary>
		/// Qualified with Localization because the bare name PrivacySettings is this class.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "SubmitCrashReports")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "SubmitCrashReportsDescription")]
		public bool? SubmitCrashReports
		{
			get { return _submitCrashReports; }
			set
			{
				_submitCrashReports = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "SubmitDetectedMalware")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "SubmitDetectedMalwareDescription")]
		public bool? SubmitDetectedMalware
		{
			get { return _submitDetectedMalware; }
			set
			{
				_submitDetectedMalware = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "SubmitHostRules")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "SubmitHostRulesDescription")]
		public bool? SubmitHostRules
		{
			get { return _submitHostRules; }
			set
			{
				_submitHostRules = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "LookupReputation")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "LookupReputationDescription")]
		public bool? LookupReputation
		{
			get { return _lookupReputation; }
			set
			{
				_lookupReputation = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Stored independently of LookupReputation; nothing here clears this or
		/// QuarantineProgramBadReputation when lookups are turned off.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "AllowProgramGoodReputation")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "AllowProgramGoodReputationDescription")]
		public bool? AllowProgramGoodReputation
		{
			get { return _allowProgramGoodReputation; }
			set
			{
				_allowProgramGoodReputation = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.PrivacySettings), "QuarantineProgramBadReputation")]
		[DescriptionLocalized(typeof(Localization.PrivacySettings), "QuarantineProgramBadReputationDescription")]
		public bool? QuarantineProgramBadReputation
		{
			get { return _quarantineProgramBadReputation; }
			set
			{
				_quarantineProgramBadReputation = value;
				IsChanged = true;
			}
		}
	}
}
