/*
 * Holds one group's settings in two copies. OriginalDataEntry keeps only the group's own values,
 * with null meaning unset. DataEntry is the working copy, and FillParentSettings fills its nulls
 * from the parent group. FillParentSettings walks two levels of reflected properties and copies
 * each null inner value from the parent at the path "Outer.Inner". InheritedSettings,
 * SetNewOriginalSetting and ResetSetting resolve a path through the GetProperty extension and read
 * or write only OriginalDataEntry, never DataEntry.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using BranoMex.Common.Extensions;
using BranoMex.Entities;

namespace BranoMex.GroupsHierarchy
{
    public class ComputerGroupItem
    {
        public ComputerGroupItem(long groupId, long parentGroupId, SettingsDataEntryInternal originalDataEntry, SettingsDataEntryInternal dataEntry)
        {
            OriginalDataEntry = originalDataEntry;
            DataEntry = dataEntry;
            GroupId = groupId;
            ParentGroupId = parentGroupId;
        }

        public long GroupId { get; private set; }

        public long ParentGroupId { get; private set; }

        /// <summary>
        /// Containes null settings
        /// </summary>
        public SettingsDataEntryInternal OriginalDataEntry { get; set; }

        /// <summary>
        /// Containes parent inherited settings
        /// </summary>
        public SettingsDataEntryInternal DataEntry { get; set; }

        /// <summary>
        /// Fills empty values in dataEntry
        /// with corresponding values from parentDataEntry
        /// </summary>
        public static void FillParentSettings(SettingsDataEntryInternal dataEntry, SettingsDataEntryInternal parentDataEntry)
        {
            // Iterate through data entry properties
            foreach (var propertyInfo in typeof(SettingsDataEntryInternal).GetProperties())
            {
                var attributes = propertyInfo.GetCustomAttributes(false);

                var browsableAttribute = attributes.OfType<BrowsableAttribute>().FirstOrDefault();
                var descr = attributes.OfType<DescriptionAttribute>().FirstOrDefault();
                
                // Skip non-browsable properties
                if (browsableAttribute != null && browsableAttribute.Browsable || descr != null)
                {
                    // This value is an object whose own properties are the settings. The inner
                    // loop edits that object in place, so dataEntry changes without any write to
                    // the outer property.
                    var value = propertyInfo.GetValue(dataEntry, null);

                    // Iterate through cluster/software properties
                    foreach (var subPropertyInfo in value.GetType().GetProperties())
                    {
                        attributes = subPropertyInfo.GetCustomAttributes(false);
                        browsableAttribute = attributes.OfType<BrowsableAttribute>().FirstOrDefault();
                        descr = propertyInfo.GetCustomAttributes(false).OfType<DescriptionAttribute>().FirstOrDefault();

                        if (browsableAttribute != null && browsableAttribute.Browsable || descr != null)
                        {
                            if (subPropertyInfo.GetValue(value, null) == null)
                            {
                                // For an outer property Network with an inner property Port, this
                                // builds "Network.Port", which is the path looked up on the
                                // parent.
                                var rootPropertyName = string.Format(@"{0}.{1}", propertyInfo.Name, subPropertyInfo.Name);

                                PropertyInfo prop;
                                var obj = parentDataEntry.GetProperty(rootPropertyName, out prop);

                                // The parent's value is copied even when it is also null, so a
                                // chain of unset groups stays null.
                                var inheritedValue = prop.GetValue(obj, null);

                                subPropertyInfo.SetValue(value, inheritedValue, null);                               
                            }
                        }
                    }
                }
            }
        }

        public bool InheritedSettings(string propertyName)
        {
            PropertyInfo prop;

            var obj = OriginalDataEntry.GetProperty(propertyName, out prop);

            // True means this group has no own value at the path and takes its effective value
            // from the parent.
            return prop.GetValue(obj, null) == null;
        }

        public void SetNewOriginalSetting(string propertyName, object newValue)
        {
            PropertyInfo prop;
            var obj = OriginalDataEntry.GetProperty(propertyName, out prop);

            // For a Nullable<T> property the value is converted to T first, so a boxed long 5
            // stored into an int? becomes int 5. Non-nullable properties receive newValue exactly
            // as passed.
            if (prop.PropertyType.IsGenericType && prop.PropertyType.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                var finalType = Nullable.GetUnderlyingType(prop.PropertyType);
                if (newValue != null && newValue.GetType() != finalType)
                {
                    if (!(newValue is IConvertible))
                    {
                        throw new NotImplementedException();
                    }
                    newValue = Convert.ChangeType(newValue, finalType);
                }
            }

            prop.SetValue(obj, newValue, null);
        }

        public void ResetSetting(string propertyName)
        {
            PropertyInfo prop;
            var obj = OriginalDataEntry.GetProperty(propertyName, out prop);

            // Back at null, InheritedSettings reports true for this path, but DataEntry keeps its
            // old value until FillParentSettings runs again.
            prop.SetValue(obj, null, null);
        }
    }
}
