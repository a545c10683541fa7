/*
 * Holds two nullable lists of WhiteEntry items, one for excluding from scanning and one for
 * excluding from monitoring. It also defines ComputerSettingsConverter, the type converter
 * attached to this and the other settings groups. Each list setter stores the new list and raises
 * IsChanged. Adding or removing items in a list already held does not pass through the setter, so
 * it does not raise IsChanged. The converter exposes a settings object's own properties for
 * expansion and turns the listed group types into their base string form; it returns an empty
 * string for anything else.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;
using BranoMex.Common;
using BranoMex.Common.Attributes;
using BranoMex.Common.Extensions;
using BranoMex.Entities.Localization;

namespace BranoMex.Entities.Communication.ComputerSettings
{
	[TypeConverter(typeof(ComputerSettingsConverter))]
	public class ExclusionSettings : BaseGroupSettings
	{
		/// <summary>
		/// Both lists start as null. Because XmlArray sets IsNullable, a null list is written as a
		/// nil element instead of being left out.
		/// </summary>
		private List<WhiteEntry> _excludeMonitoringEntries = null;
		private List<WhiteEntry> _excludeScanningEntries = null;

		[DisplayNameLocalized(typeof(FileGuardSettings), "ExcludeScanning")]
		[DescriptionLocalized(typeof(FileGuardSettings), "ExcludeScanningDescription")]
		[XmlArray(ElementName = "ExcludeScanningList", IsNullable = true)]
		[EditorControl(EditorType.WhiteListScannning)]
		public List<WhiteEntry> ExcludeScanningList
		{
			get { return _excludeScanningEntries; }
			set
			{
				_excludeScanningEntries = value; 
				IsChanged = true;
			}
		}
		
		[DisplayNameLocalized(typeof(FileGuardSettings), "ExcludeMonitoring")]
		[DescriptionLocalized(typeof(FileGuardSettings), "ExcludeMonitoringDescription")]
		[XmlArray(ElementName = "ExcludeMonitoringList", IsNullable = true)]
		[EditorControl(EditorType.WhiteListMonitoring)]
		public List<WhiteEntry> ExcludeMonitoringList
		{
			get { return _excludeMonitoringEntries; }
			set
			{
				_excludeMonitoringEntries = value;
				IsChanged = true;
			}
		}
	}

	public class ComputerSettingsConverter : ExpandableObjectConverter
	{
		/// <summary>
		/// Returns the value's own property descriptors, filtered by the caller's attributes, so an
		/// expanded group shows its properties.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] filter)
		{
			return TypeDescriptor.GetProperties(value, filter);
		}

		public override bool GetPropertiesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
		{
			if (t == typeof(string))
				return true;
			else
				return base.CanConvertFrom(context, t);
		}

		public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo info, object value)
		{
			return base.ConvertFrom(context, info, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destType)
		{
			if (destType != typeof(string))
				return base.ConvertTo(context, culture, value, destType);

			// Base TypeConverter turns a value into a string through ToString, and only these
			// groups reach it. A type that carries SkipClassConvertAttribute directly gets an
			// empty string instead. An inherited attribute does not count, because IsDefined is
			// called with false.
			if ((value is GeneralSettings) ||
				(value is PrivacySettings) ||
				(value is FileGuardSettings2) ||
				(value is BBSettings.BehaviorBlockerSettings) ||
				(value is SurfProtectionSettings) ||
				(value is UpdateSettingsInternal) ||
				(value is Notifications) ||
				(value is ExclusionSettings) ||
				(value is ScannerSettings) ||
				(value is ScheduledScansSettings) ||
				(value is EmailNotificationInternal) ||
				(value is PasswordSettings) ||
				(value is ResellerSettingsInternal) ||
				(value is RuleTemplateSettings) ||
				(value is UI.SurfProtectionSettingsUI))
			{
				if (value.GetType().IsDefined(typeof(Common.Attributes.SkipClassConvertAttribute), false))
					return string.Empty;
				else
					return base.ConvertTo(context, culture, value, destType);
				    
			}
			else
			{
				// Any other value, for example a WhiteEntry, converts to an empty string.
				return string.Empty;
			}
		}
	}


}
