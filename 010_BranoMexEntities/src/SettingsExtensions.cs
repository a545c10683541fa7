/*
 * Extension methods that deserialize, clone and merge settings objects. DeserializeSettings turns
 * XML into an object, returns a default instance for blank input, and hands
 * FixNullListDeserializedIssue to the deserializer so that lists written as xsi:nil end up null.
 * CloneSettings round-trips an object through the same path. The FillParentSettings overloads
 * inherit from a parent by taking the parent's value wherever the child's value is null, using
 * reflection over attribute-filtered properties. FillByOriginalSettings copies the other way,
 * writing the original's non-null values over the parent.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Xml;
using BranoMex.Entities.Communication.ComputerSettings;
using BranoMex.Entities.Communication.ComputerSettings.BBSettings;
using BranoMex.Entities.Db.System;
using BranoMex.Entities;
using BranoMex.Common.Extensions;

namespace BranoMex.Entities
{
	public static class SettingsExtensions
	{
		/// <summary>
		/// Acts only when the tag occurs exactly once and that element has an attribute whose
		/// qualified name is literally "xsi:nil", whatever its value. In that case it reads the
		/// section named by getPropertyName and sets its setPropertyName property to null. Zero or
		/// several matches leave the object unchanged.
		/// </summary>
		private static void SetNullValueForSubproperty(XmlNodeList nodeList, object dataEntry, string getPropertyName, string setPropertyName)
		{
			if (nodeList.Count != 1)
				return;

			var attributes = nodeList[0].Attributes;
			var nodeListAttribute = attributes?["xsi:nil"];
			if (nodeListAttribute == null)
				return;

			dataEntry.GetValueByPropertyName(getPropertyName)
				.SetValueByPropertyName(setPropertyName, null);
		}

		/// <summary>
		/// Gets nullable list, because serializer skip 'nill' value
		/// </summary>
		public static void FixNullListDeserializedIssue(this object dataEntry, string serializedDataEntry)
		{
			var document = new XmlDocument();
			document.LoadXml(serializedDataEntry);

			// Tags are matched anywhere in the document, not under a particular parent. Tag and
			// property names differ in some cases: Scan maps to ScheduledScans.ScheduledScans and
			// RuleTemplateList maps to RuleTemplateSettings.RuleEntries.
			SetNullValueForSubproperty(document.GetElementsByTagName("Scan"), dataEntry, "ScheduledScans", "ScheduledScans");
			SetNullValueForSubproperty(document.GetElementsByTagName("ExcludeMonitoringList"), dataEntry, "ExclusionSettings", "ExcludeMonitoringList");
			SetNullValueForSubproperty(document.GetElementsByTagName("ExcludeScanningList"), dataEntry, "ExclusionSettings", "ExcludeScanningList");
			SetNullValueForSubproperty(document.GetElementsByTagName("HostEntries"), dataEntry, "SurfProtection", "HostEntries");
			SetNullValueForSubproperty(document.GetElementsByTagName("WhiteList"), dataEntry, "FileGuard", "WhiteList");
			SetNullValueForSubproperty(document.GetElementsByTagName("EmailEventsList"), dataEntry, "Enotification", "EmailEventsList");
			SetNullValueForSubproperty(document.GetElementsByTagName("RuleTemplateList"), dataEntry, "RuleTemplateSettings", "RuleEntries");
		}

		#region DataEntry
		/// <summary>
		/// Null, empty or whitespace-only XML gives new T() with its constructor defaults instead
		/// of a parse error. Otherwise FixNullListDeserializedIssue is passed to Deserialize as a
		/// callback.
		/// </summary>
		public static T DeserializeSettings<T>(this string xml) where T : new()
		{
			return string.IsNullOrWhiteSpace(xml)
				? new T()
				: xml.Deserialize<T>(FixNullListDeserializedIssue);
		}

		/// <summary>
		/// Makes a deep copy by serializing and deserializing, so the copy receives the same
		/// xsi:nil handling as stored XML.
		/// </summary>
		public static T CloneSettings<T>(this T settings) where T : new()
		{
			var serialized = settings.Serialize();
			return serialized.DeserializeSettings<T>();
		}
		public static SettingsDataEntryInternal GetSettingsDataEntryInternal(this ComputerGroupSettings computerGroupSettings)
		{
			var result = computerGroupSettings.Data.DeserializeSettings<SettingsDataEntryInternal>();
			return result;
		}

		/// <summary>
		/// Parses Data, which fills in defaults for missing sections, and then serializes it again.
		/// </summary>
		public static string RecreateSettingsXML(this ComputerGroupSettings computerGroupSettings)
		{
			var parentSettings = computerGroupSettings.GetSettingsDataEntryInternal();
			var result = parentSettings.Serialize();
			return result;
		}


		/// <summary>
		/// Fills gaps in dataEntry from parentDataEntry two levels deep. For each section that has
		/// Browsable(true) or a Description attribute, it checks the section's filtered properties.
		/// Where a value is null, it copies the parent's value at the dotted path; for example, a
		/// null SurfProtection.HostEntries takes the parent's HostEntries.
		/// </summary>
		public static void FillParentSettings(this SettingsDataEntryInternal dataEntry, SettingsDataEntryInternal parentDataEntry)
		{
			var generalType = typeof(SettingsDataEntryInternal);
			var generalProperties = generalType.GetProperties();

			foreach (var generalProperty in generalProperties)
			{
				var browsable = generalProperty.GetCustomAttributes(false).OfType<BrowsableAttribute>().FirstOrDefault();
				var description = generalProperty.GetCustomAttributes(false).OfType<DescriptionAttribute>().FirstOrDefault();

				if ((browsable == null || !browsable.Browsable) && description == null)
					continue;


				var firstLevelChild = generalProperty.GetValue(dataEntry, null);
				var firstLevelType = firstLevelChild.GetType();

				foreach (var classProperty in firstLevelType.GetProperties())
				{
					browsable = classProperty.GetCustomAttributes(false).OfType<BrowsableAttribute>().FirstOrDefault();
					description = generalProperty.GetCustomAttributes(false).OfType<DescriptionAttribute>().FirstOrDefault();

					if ((browsable == null || !browsable.Browsable) && description == null)
						continue;

					var sourceValue = classProperty.GetValue(firstLevelChild, null);

					// Only null values are inherited. A non-null value, even an empty list, is
					// kept over the parent's value.
					if (sourceValue != null)
						continue;

					var propertyName = $"{generalProperty.Name}.{classProperty.Name}";
					var targetValue = (parentDataEntry).GetValueByComplexPropertyName(propertyName);
					classProperty.SetValue(firstLevelChild, targetValue, null);
				}
			}
		}

		/// <summary>
		/// Reads each filtered section of originalDataEntry and writes every non-null second-level
		/// value into parentDataEntry at the same dotted path. A null in the original therefore
		/// keeps the parent's value.
		/// </summary>
		public static void FillByOriginalSettings<T>(this T parentDataEntry, T originalDataEntry) where T : class
		{
			var generalType = typeof(T);
			var generalProperties = generalType.GetProperties();

			foreach (var generalProperty in generalProperties)
			{
				var firstLevelAttributes = generalProperty.GetCustomAttributes(false);
				var browsable = firstLevelAttributes.OfType<BrowsableAttribute>().FirstOrDefault();
				var description = firstLevelAttributes.OfType<DescriptionAttribute>().FirstOrDefault();

				if ((browsable == null || !browsable.Browsable) && description == null)
					continue;


				var firstLevelChild = generalProperty.GetValue(originalDataEntry, null);
				var firstLevelType = firstLevelChild.GetType();

				foreach (var classProperty in firstLevelType.GetProperties())
				{
					var secondLevelAttributes = classProperty.GetCustomAttributes(false);
					browsable = secondLevelAttributes.OfType<BrowsableAttribute>().FirstOrDefault();
					description = secondLevelAttributes.OfType<DescriptionAttribute>().FirstOrDefault();

					if ((browsable == null || !browsable.Browsable) && description == null)
						continue;

					var sourceValue = classProperty.GetValue(firstLevelChild, null);

					if (sourceValue == null)
						continue;

					var propertyName = $"{generalProperty.Name}.{classProperty.Name}";
					parentDataEntry.SetValueByComplexPropertyName(propertyName, sourceValue);
				}
			}
		}

		/// <summary>
		/// One-level version: each filtered top-level property of dataEntry that is null takes the
		/// parent's value for the property of the same name.
		/// </summary>
		public static void FillParentSettings(this UserGroupSettings dataEntry, UserGroupSettings parentDataEntry)
		{
			var generalType = typeof(UserGroupSettings);
			var generalProperties = generalType.GetProperties();

			foreach (var generalProperty in generalProperties)
			{
				var browsable = generalProperty.GetCustomAttributes(false).OfType<BrowsableAttribute>().FirstOrDefault();
				var description = generalProperty.GetCustomAttributes(false).OfType<DescriptionAttribute>().FirstOrDefault();

				if ((browsable == null || !browsable.Browsable) && description == null)
					continue;


				var sourcesValue = generalProperty.GetValue(dataEntry, null);

				if (sourcesValue == null)
				{
					var targetValue = (parentDataEntry).GetValueByComplexPropertyName($"{generalProperty.Name}");
					generalProperty.SetValue(dataEntry, targetValue);
				}
			}
		}

        /// <summary>
        /// An entry with no Allowed value takes Allowed from the first parent entry with an equal
        /// FullName. If no parent entry matches, Allowed stays null. Each lookup scans the whole
        /// parent list.
        /// </summary>
        public static void FillParentSettings(this List<PolicyEntry> policyEntries, 
            List<PolicyEntry> parentPolicyEntries)
        {            
            foreach (var policyEntry in policyEntries)
            {
                if (policyEntry.Allowed.HasValue)                
                    continue;
               
                var parentPolicyEntry = parentPolicyEntries.FirstOrDefault(entry =>
                 entry.FullName.Equals(policyEntry.FullName));

                policyEntry.Allowed = parentPolicyEntry?.Allowed;
            }
        }
        #endregion
    }
}
