using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	/// <summary>
	/// The surf protection group. A null HostEntries list means unset, which differs from an empty list.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class SurfProtectionSettings : BaseGroupSettings
	{
		/// <summary>
		/// The localization types below are qualified because the bare name SurfProtectionSettings
		/// is this class.
		/// </summary>
		private bool? _surfProtectionActive;
		private List<SurfHost> _hostEntries;
		private int? _malwareHosts;
		private int? _phishingHosts;
		private int? _pupHosts;
		private int? _privacyRisks;

		/// <summary>
		/// The five properties named as slaves keep their values whether this switch is on, off or
		/// null.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "ActivateSurfProtection")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "ActivateSurfProtectionDescription")]
		[SlaveProperties(nameof(HostEntries), nameof(MalwareHosts), nameof(PhishingHosts), nameof(PupHosts), nameof(PrivacyRisks))]
		public bool? SurfProtectionActive
		{
			get { return _surfProtectionActive; }
			set
			{
				_surfProtectionActive = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Adding or removing hosts in place does not set IsChanged; assign a new list to mark the
		/// group changed.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "HostEntries")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "HostEntriesDescription")]
		[XmlArray(ElementName = "HostEntries", IsNullable = true)]
		[EditorControl(EditorType.SurfHosts)]
		public List<SurfHost> HostEntries
		{
			get { return _hostEntries; }
			set
			{
				_hostEntries = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// MalwareHosts and PupHosts use a combo box, while PhishingHosts and PrivacyRisks have no
		/// editor attribute; all four accept any int or null.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "MalwareHosts")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "MalwareHostsDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? MalwareHosts
		{
			get { return _malwareHosts; }
			set
			{
				_malwareHosts = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "PhishingHosts")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "PhishingHostsDescription")]
		public int? PhishingHosts
		{
			get { return _phishingHosts; }
			set
			{
				_phishingHosts = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "PupHosts")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "PupHostsDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? PupHosts
		{
			get { return _pupHosts; }
			set
			{
				_pupHosts = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "PrivacyRisks")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "PrivacyRisksDescription")]
		public int? PrivacyRisks
		{
			get { return _privacyRisks; }
			set
			{
				_privacyRisks = value;
				IsChanged = true;
			}
		}
	}
}
