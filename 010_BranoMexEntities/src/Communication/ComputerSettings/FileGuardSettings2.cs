/*
 * Holds the file guard group: an on/off switch, three integer choices edited through combo boxes,
 * and an option to scan only the file extensions given in one string. WhiteEntry, defined here
 * too, is a whitelist item with a type, a value, permissions and a managed flag, plus the Guid it
 * inherits from SettingEntry. Every setter stores the value and raises IsChanged, even when the
 * value is unchanged.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Xml.Serialization;
using BranoMex.Entities.Localization;
using BranoMex.Common;
using BranoMex.Common.Attributes;
using BranoMex.Common.Extensions;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class FileGuardSettings2 : BaseGroupSettings
	{
		/// <summary>
		/// All fields start as null, and null is distinct from false or zero.
		/// </summary>
		private bool? _fileGuardActive;
		private int? _scanProtectionType;
		private int? _alertActionsType;
		private int? _pup;
		private bool? _onlyScanSpecificExt;
		private string _scanSpecificExt;

		[DisplayNameLocalized(typeof(FileGuardSettings), "FileGuardActive")]
		[DescriptionLocalized(typeof(FileGuardSettings), "FileGuardActiveDescription")]
		[SlaveProperties(nameof(ScanProtectionType), nameof(AlertActionsType), nameof(Pup), nameof(OnlyScanFilesSpecificExt), nameof(ScanFilesSpecificExt), "ExcludeMonitoring")]
		public bool? FileGuardActive
		{
			get { return _fileGuardActive; }
			set
			{
				_fileGuardActive = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(FileGuardSettings), "ScanProtectionType")]
		[DescriptionLocalized(typeof(FileGuardSettings), "ScanProtectionTypeDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? ScanProtectionType
		{
			get { return _scanProtectionType; }
			set
			{
				_scanProtectionType = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(FileGuardSettings), "AlertActionsType")]
		[DescriptionLocalized(typeof(FileGuardSettings), "AlertActionsTypeDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? AlertActionsType
		{
			get { return _alertActionsType; }
			set
			{
				_alertActionsType = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(FileGuardSettings), "Pup")]
		[DescriptionLocalized(typeof(FileGuardSettings), "PupDescription")]
		[EditorControl(EditorType.ComboEdit)]
		public int? Pup
		{
			get { return _pup; }
			set
			{
				_pup = value;
				IsChanged = true;
			}
		}

		[DisplayNameLocalized(typeof(FileGuardSettings), "OnlyScanFilesSpecificExt")]
		[DescriptionLocalized(typeof(FileGuardSettings), "OnlyScanFilesSpecificExtDescription")]
		[SlaveProperties(nameof(ScanFilesSpecificExt))]
		public bool? OnlyScanFilesSpecificExt
		{
			get { return _onlyScanSpecificExt; }
			set
			{
				_onlyScanSpecificExt = value;
				IsChanged = true;
			}
		}

		/// <summary>
		/// Because IsNullable is set, a null extension string is written as a nil element instead
		/// of being omitted from the XML.
		/// </summary>
		[XmlElement(IsNullable = true)]
		[DisplayNameLocalized(typeof(FileGuardSettings), "ScanFilesSpecificExt")]
		[DescriptionLocalized(typeof(FileGuardSettings), "ScanFilesSpecificExtDescription")]
		[EditorControl(EditorType.ScanFileExt)]
		public string ScanFilesSpecificExt
		{
			get { return _scanSpecificExt; }
			set
			{
				_scanSpecificExt = value;
				IsChanged = true;
			}
		}
	}

	/// <summary>
	/// The Guid comes from SettingEntry and is generated on first read if unset. IsManaged
	/// implements IManaged.
	/// </summary>
	public class WhiteEntry : SettingEntry, BranoMex.Entities.Communication.ComputerSettings.IManaged
	{
		public WhiteEntryType EntryType { get; set; }
		public string EntryValue { get; set; }
		public WhiteEntryPermissionType Permissions { get; set; }

		public bool IsManaged { get; set; }
	}
}
