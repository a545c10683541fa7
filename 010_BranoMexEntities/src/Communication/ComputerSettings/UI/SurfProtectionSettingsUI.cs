using System.Collections.Generic;
using System.ComponentModel;
using BranoMex.Common.Attributes;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings.UI
{
	/// <summary>
	/// The surf protection options the console edits; phishing and privacy risk hosts are not shown.
	/// </summary>
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class SurfProtectionSettingsUI : BaseGroupSettings
	{
		private bool? _surfProtectionActive;
		private List<SurfHost> _hostEntries;
		private int? _malwareHosts;
		private int? _pupHosts;

		/// <summary>
		/// Any assignment marks the group changed, even one of the value already held. Every setter
		/// below does the same.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "ActivateSurfProtection")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "ActivateSurfProtectionDescription")]
		[SlaveProperties(nameof(HostEntries), nameof(MalwareHosts), nameof(PupHosts))]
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
		/// Only assigning a list marks the group changed. Adding to or removing from the returned
		/// list does not.
		/// </summary>
		[DisplayNameLocalized(typeof(Localization.SurfProtectionSettings), "HostEntries")]
		[DescriptionLocalized(typeof(Localization.SurfProtectionSettings), "HostEntriesDescription")]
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
	}
}
